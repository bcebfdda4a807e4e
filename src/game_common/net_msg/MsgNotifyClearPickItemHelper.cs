/*
 * Both Copy and Merge replace dest.id with the ids of src, and neither skips an empty list.
 */
namespace game_common.net_msg {
    public class MsgNotifyClearPickItemHelper {
        public static void Copy(MsgNotifyClearPickItem dest, MsgNotifyClearPickItem src) {
            // id[list]
            dest.id.Clear();
            // Because the list was cleared first, merging an empty src list also empties dest.id.
            foreach (uint it in src.id) {
                dest.id.Add(it);
            }
        }

        public static void Merge(MsgNotifyClearPickItem dest, MsgNotifyClearPickItem src) {
            // id[list]
            dest.id.Clear();
            foreach (uint it in src.id) {
                dest.id.Add(it);
            }
        }
    };
}
