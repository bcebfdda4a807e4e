/*
 * Transfers the nested PickItemInfo of a MsgNotifyAddPickItem, creating dest.data on demand and
 * passing the field work to PickItemInfoHelper.
 */
namespace game_common.net_msg {
    public class MsgNotifyAddPickItemHelper {
        public static void Copy(MsgNotifyAddPickItem dest, MsgNotifyAddPickItem src) {
            // A null source also nulls dest.data, so Copy mirrors absence too.
            if (src.data == null) {
                dest.data = null;
            } else {
                // An existing dest.data object is reused and overwritten in place rather than
                // replaced.
                if (dest.data == null) {
                    dest.data = new PickItemInfo();
                }
                PickItemInfoHelper.Copy(dest.data, src.data);
            }
        }

        /// <summary>
        /// Merge ignores a null src.data and leaves any existing dest.data untouched.
        /// </summary>
        public static void Merge(MsgNotifyAddPickItem dest, MsgNotifyAddPickItem src) {
            if (src.data != null) {
                if (dest.data == null) {
                    dest.data = new PickItemInfo();
                }
                PickItemInfoHelper.Merge(dest.data, src.data);
            }
        }
    };
}
