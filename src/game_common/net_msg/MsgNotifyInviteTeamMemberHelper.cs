/*
 * Copy sets host_id and host_name from src; Merge skips a zero host_id and a host_name equal to
 * string.Empty.
 */
namespace game_common.net_msg {
    public class MsgNotifyInviteTeamMemberHelper {
        public static void Copy(MsgNotifyInviteTeamMember dest, MsgNotifyInviteTeamMember src) {
            dest.host_id = src.host_id;
            dest.host_name = src.host_name;
        }

        public static void Merge(MsgNotifyInviteTeamMember dest, MsgNotifyInviteTeamMember src) {
            if (src.host_id != 0u) {
                dest.host_id = src.host_id;
            }
            // Only an empty host_name counts as unset here.
            if (src.host_name != string.Empty) {
                dest.host_name = src.host_name;
            }
        }
    };
}
