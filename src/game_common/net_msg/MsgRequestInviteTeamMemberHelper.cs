/*
 * Copy always sets guest_id from src; Merge sets it only when src.guest_id is nonzero, and
 * otherwise dest keeps its current guest_id.
 */
namespace game_common.net_msg {
    public class MsgRequestInviteTeamMemberHelper {
        public static void Copy(MsgRequestInviteTeamMember dest, MsgRequestInviteTeamMember src) {
            dest.guest_id = src.guest_id;
        }

        public static void Merge(MsgRequestInviteTeamMember dest, MsgRequestInviteTeamMember src) {
            if (src.guest_id != 0u) {
                dest.guest_id = src.guest_id;
            }
        }
    };
}
