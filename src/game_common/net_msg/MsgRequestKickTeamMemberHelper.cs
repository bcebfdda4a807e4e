/*
 * Copy always takes team_id from src; Merge takes it only when it is nonzero, so a src team_id of
 * 0u changes nothing.
 */
namespace game_common.net_msg {
    public class MsgRequestKickTeamMemberHelper {
        public static void Copy(MsgRequestKickTeamMember dest, MsgRequestKickTeamMember src) {
            dest.team_id = src.team_id;
        }

        public static void Merge(MsgRequestKickTeamMember dest, MsgRequestKickTeamMember src) {
            if (src.team_id != 0u) {
                dest.team_id = src.team_id;
            }
        }
    };
}
