/*
 * Moves enrollment fields between two MsgEnrollToMatch objects: Copy assigns all five
 * unconditionally, and Merge assigns only those whose source value is nonzero.
 */
namespace game_common.net_msg {
    public class MsgEnrollToMatchHelper {
        public static void Copy(MsgEnrollToMatch dest, MsgEnrollToMatch src) {
            dest.enrollid = src.enrollid;
            dest.playerid = src.playerid;
            dest.action = src.action;
            dest.state = src.state;
            dest.context = src.context;
        }

        /// <summary>
        /// Each field is compared against 0u, so a src.state of 0 with a dest.state of 3 leaves 3;
        /// resetting a field to zero needs Copy.
        /// </summary>
        public static void Merge(MsgEnrollToMatch dest, MsgEnrollToMatch src) {
            if (src.enrollid != 0u) {
                dest.enrollid = src.enrollid;
            }
            if (src.playerid != 0u) {
                dest.playerid = src.playerid;
            }
            if (src.action != 0u) {
                dest.action = src.action;
            }
            if (src.state != 0u) {
                dest.state = src.state;
            }
            if (src.context != 0u) {
                dest.context = src.context;
            }
        }
    };
}
