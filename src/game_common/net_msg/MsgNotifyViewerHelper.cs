/*
 * Copy and Merge both replace dest.view_names with the names in src, then take add_name and
 * remove_name, unconditionally in Copy and selectively in Merge.
 */
namespace game_common.net_msg {
    public class MsgNotifyViewerHelper {
        public static void Copy(MsgNotifyViewer dest, MsgNotifyViewer src) {
            // view_names[list]
            dest.view_names.Clear();
            foreach (string it in src.view_names) {
                dest.view_names.Add(it);
            }
            dest.add_name = src.add_name;
            dest.remove_name = src.remove_name;
        }

        public static void Merge(MsgNotifyViewer dest, MsgNotifyViewer src) {
            // view_names[list]
            dest.view_names.Clear();
            foreach (string it in src.view_names) {
                dest.view_names.Add(it);
            }
            // An empty add_name or remove_name in src leaves dest's current value in place; only
            // Copy can reset them to empty.
            if (src.add_name != string.Empty) {
                dest.add_name = src.add_name;
            }
            if (src.remove_name != string.Empty) {
                dest.remove_name = src.remove_name;
            }
        }
    };
}
