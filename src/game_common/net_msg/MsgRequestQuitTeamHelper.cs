/*
 * Copy and Merge have empty bodies, so both leave dest unchanged.
 */
namespace game_common.net_msg {
    public class MsgRequestQuitTeamHelper {
        public static void Copy(MsgRequestQuitTeam dest, MsgRequestQuitTeam src) {
        }

        public static void Merge(MsgRequestQuitTeam dest, MsgRequestQuitTeam src) {
        }
    };
}
