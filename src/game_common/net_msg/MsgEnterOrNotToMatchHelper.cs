/*
 * Transfers the enrollid, playerid, answer and context fields between MsgEnterOrNotToMatch
 * objects, either wholesale through Copy or selectively through Merge.
 */
namespace game_common.net_msg {
    public class MsgEnterOrNotToMatchHelper {
        public static void Copy(MsgEnterOrNotToMatch dest, MsgEnterOrNotToMatch src) {
            dest.enrollid = src.enrollid;
            dest.playerid = src.playerid;
            dest.answer = src.answer;
            dest.context = src.context;
        }

        /// <summary>
        /// A zero source field is skipped, so an answer of 0u in src never overrides a nonzero
        /// answer already held by dest.
        /// </summary>
        public static void Merge(MsgEnterOrNotToMatch dest, MsgEnterOrNotToMatch src) {
            if (src.enrollid != 0u) {
                dest.enrollid = src.enrollid;
            }
            if (src.playerid != 0u) {
                dest.playerid = src.playerid;
            }
            if (src.answer != 0u) {
                dest.answer = src.answer;
            }
            if (src.context != 0u) {
                dest.context = src.context;
            }
        }
    };
}
