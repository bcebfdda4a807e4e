/*
 * Copy and Merge behave identically: dest.rank_list is cleared and refilled with src's values in
 * order, so merging an empty src list also empties dest.
 */
namespace game_common.net_msg {
    public class MsgNotifyRankListHelper {
        public static void Copy(MsgNotifyRankList dest, MsgNotifyRankList src) {
            // rank_list[list]
            dest.rank_list.Clear();
            foreach (uint it in src.rank_list) {
                dest.rank_list.Add(it);
            }
        }

        public static void Merge(MsgNotifyRankList dest, MsgNotifyRankList src) {
            // rank_list[list]
            dest.rank_list.Clear();
            foreach (uint it in src.rank_list) {
                dest.rank_list.Add(it);
            }
        }
    };
}
