/*
 * Copy assigns uid and baseid from src; Merge assigns each only when its source value is nonzero,
 * so merging src uid 0, baseid 7 onto dest uid 5 gives uid 5, baseid 7.
 */
namespace game_common.net_msg {
    public class MsgLeaveBaseRangeHelper {
        public static void Copy(MsgLeaveBaseRange dest, MsgLeaveBaseRange src) {
            dest.uid = src.uid;
            dest.baseid = src.baseid;
        }

        public static void Merge(MsgLeaveBaseRange dest, MsgLeaveBaseRange src) {
            if (src.uid != 0u) {
                dest.uid = src.uid;
            }
            if (src.baseid != 0u) {
                dest.baseid = src.baseid;
            }
        }
    };
}
