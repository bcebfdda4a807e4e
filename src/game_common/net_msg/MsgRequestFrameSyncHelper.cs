/*
 * Copy and Merge both rebuild dest.data as a list of new PlayerFrameSyncInfo objects filled from
 * src through PlayerFrameSyncInfoHelper.Copy.
 */
namespace game_common.net_msg {
    public class MsgRequestFrameSyncHelper {
        public static void Copy(MsgRequestFrameSync dest, MsgRequestFrameSync src) {
            // data[list]
            dest.data.Clear();
            foreach (PlayerFrameSyncInfo it in src.data) {
                PlayerFrameSyncInfo item = new PlayerFrameSyncInfo();
                PlayerFrameSyncInfoHelper.Copy(item, it);
                dest.data.Add(item);
            }
        }

        public static void Merge(MsgRequestFrameSync dest, MsgRequestFrameSync src) {
            // data[list]
            dest.data.Clear();
            // Even in Merge each entry is copied, not merged, and the old dest entries are dropped
            // first, so merging never combines frames by position.
            foreach (PlayerFrameSyncInfo it in src.data) {
                PlayerFrameSyncInfo item = new PlayerFrameSyncInfo();
                PlayerFrameSyncInfoHelper.Copy(item, it);
                dest.data.Add(item);
            }
        }
    };
}
