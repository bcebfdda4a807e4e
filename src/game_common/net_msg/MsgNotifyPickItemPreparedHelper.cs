/*
 * Both Copy and Merge have empty bodies and leave dest exactly as it was.
 */
namespace game_common.net_msg {
    public class MsgNotifyPickItemPreparedHelper {
        public static void Copy(MsgNotifyPickItemPrepared dest, MsgNotifyPickItemPrepared src) {
        }

        public static void Merge(MsgNotifyPickItemPrepared dest, MsgNotifyPickItemPrepared src) {
        }
    };
}
