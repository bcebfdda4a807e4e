/*
 * Rebuilds the data and player_update lists of a MsgNotifyFrameSync from src, filling a new entry
 * for each source entry through PlayerFrameSyncInfoHelper.Copy or DungeonPlayerInfoHelper.Copy;
 * Copy and Merge run the same steps.
 */
namespace game_common.net_msg {
    public class MsgNotifyFrameSyncHelper {
        public static void Copy(MsgNotifyFrameSync dest, MsgNotifyFrameSync src) {
            // data[list]
            dest.data.Clear();
            foreach (PlayerFrameSyncInfo it in src.data) {
                // Each dest entry is a newly created object filled from the source entry, not the
                // src instance itself.
                PlayerFrameSyncInfo item = new PlayerFrameSyncInfo();
                PlayerFrameSyncInfoHelper.Copy(item, it);
                dest.data.Add(item);
            }
            // player_update[list]
            dest.player_update.Clear();
            foreach (DungeonPlayerInfo it in src.player_update) {
                DungeonPlayerInfo item = new DungeonPlayerInfo();
                DungeonPlayerInfoHelper.Copy(item, it);
                dest.player_update.Add(item);
            }
        }

        /// <summary>
        /// Unlike the scalar merges, both lists are fully replaced and each item is copied rather
        /// than merged, so a src with two entries leaves dest with exactly two.
        /// </summary>
        public static void Merge(MsgNotifyFrameSync dest, MsgNotifyFrameSync src) {
            // data[list]
            dest.data.Clear();
            foreach (PlayerFrameSyncInfo it in src.data) {
                PlayerFrameSyncInfo item = new PlayerFrameSyncInfo();
                PlayerFrameSyncInfoHelper.Copy(item, it);
                dest.data.Add(item);
            }
            // player_update[list]
            dest.player_update.Clear();
            // An empty src.player_update empties dest.player_update here too.
            foreach (DungeonPlayerInfo it in src.player_update) {
                DungeonPlayerInfo item = new DungeonPlayerInfo();
                DungeonPlayerInfoHelper.Copy(item, it);
                dest.player_update.Add(item);
            }
        }
    };
}
