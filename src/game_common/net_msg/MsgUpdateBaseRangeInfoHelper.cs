/*
 * Copy and Merge both replace dest.tanknum with the values in src and then take progressbar,
 * unconditionally in Copy and selectively in Merge.
 */
namespace game_common.net_msg {
    public class MsgUpdateBaseRangeInfoHelper {
        public static void Copy(MsgUpdateBaseRangeInfo dest, MsgUpdateBaseRangeInfo src) {
            // tanknum[list]
            dest.tanknum.Clear();
            foreach (int it in src.tanknum) {
                dest.tanknum.Add(it);
            }
            dest.progressbar = src.progressbar;
        }

        public static void Merge(MsgUpdateBaseRangeInfo dest, MsgUpdateBaseRangeInfo src) {
            // tanknum[list]
            dest.tanknum.Clear();
            foreach (int it in src.tanknum) {
                dest.tanknum.Add(it);
            }
            // A progressbar of 0 in src is skipped, so Merge cannot move progress back to zero,
            // yet tanknum is still replaced.
            if (src.progressbar != 0) {
                dest.progressbar = src.progressbar;
            }
        }
    };
}
