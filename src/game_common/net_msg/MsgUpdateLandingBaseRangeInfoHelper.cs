/*
 * Rebuilds the three int lists of a MsgUpdateLandingBaseRangeInfo, cur_tanknum, max_tanknum and
 * progressbar, from src; Copy and Merge contain the same steps and give the same result.
 */
namespace game_common.net_msg {
    public class MsgUpdateLandingBaseRangeInfoHelper {
        public static void Copy(MsgUpdateLandingBaseRangeInfo dest, MsgUpdateLandingBaseRangeInfo src) {
            // cur_tanknum[list]
            dest.cur_tanknum.Clear();
            // Each list is cleared before it is refilled, so dest ends with exactly src's entries,
            // not a union of old and new.
            foreach (int it in src.cur_tanknum) {
                dest.cur_tanknum.Add(it);
            }
            // max_tanknum[list]
            dest.max_tanknum.Clear();
            foreach (int it in src.max_tanknum) {
                dest.max_tanknum.Add(it);
            }
            // progressbar[list]
            dest.progressbar.Clear();
            foreach (int it in src.progressbar) {
                dest.progressbar.Add(it);
            }
        }

        /// <summary>
        /// Merge does not skip empty lists or zero entries: src lists of lengths 2, 2 and 0 leave
        /// dest with lengths 2, 2 and 0. The three lists are copied independently, and their
        /// lengths are never checked against each other.
        /// </summary>
        public static void Merge(MsgUpdateLandingBaseRangeInfo dest, MsgUpdateLandingBaseRangeInfo src) {
            // cur_tanknum[list]
            dest.cur_tanknum.Clear();
            foreach (int it in src.cur_tanknum) {
                dest.cur_tanknum.Add(it);
            }
            // max_tanknum[list]
            dest.max_tanknum.Clear();
            foreach (int it in src.max_tanknum) {
                dest.max_tanknum.Add(it);
            }
            // progressbar[list]
            dest.progressbar.Clear();
            foreach (int it in src.progressbar) {
                dest.progressbar.Add(it);
            }
        }
    };
}
