/*
 * Copy always takes failreason from src; Merge takes it only when it is not string.Empty and
 * otherwise keeps dest's existing reason.
 */
namespace game_common.net_msg {
    public class MsgResponseQuitTeamHelper {
        public static void Copy(MsgResponseQuitTeam dest, MsgResponseQuitTeam src) {
            dest.failreason = src.failreason;
        }

        public static void Merge(MsgResponseQuitTeam dest, MsgResponseQuitTeam src) {
            if (src.failreason != string.Empty) {
                dest.failreason = src.failreason;
            }
        }
    };
}
