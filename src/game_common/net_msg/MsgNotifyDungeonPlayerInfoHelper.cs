/*
 * Transfers the nested DungeonPlayerInfo of a MsgNotifyDungeonPlayerInfo, allocating dest.data
 * when it is missing and passing the field work to DungeonPlayerInfoHelper's Copy or Merge.
 */
namespace game_common.net_msg {
    public class MsgNotifyDungeonPlayerInfoHelper {
        public static void Copy(MsgNotifyDungeonPlayerInfo dest, MsgNotifyDungeonPlayerInfo src) {
            // Copy propagates a null source by nulling dest.data as well.
            if (src.data == null) {
                dest.data = null;
            } else {
                if (dest.data == null) {
                    dest.data = new DungeonPlayerInfo();
                }
                DungeonPlayerInfoHelper.Copy(dest.data, src.data);
            }
        }

        /// <summary>
        /// Merge skips a null src.data and keeps the current dest.data.
        /// </summary>
        public static void Merge(MsgNotifyDungeonPlayerInfo dest, MsgNotifyDungeonPlayerInfo src) {
            if (src.data != null) {
                if (dest.data == null) {
                    dest.data = new DungeonPlayerInfo();
                }
                DungeonPlayerInfoHelper.Merge(dest.data, src.data);
            }
        }
    };
}
