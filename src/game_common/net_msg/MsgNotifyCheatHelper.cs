/*
 * Copy and Merge both leave dest unchanged; their bodies are empty.
 */
namespace game_common.net_msg {
    public class MsgNotifyCheatHelper {
        public static void Copy(MsgNotifyCheat dest, MsgNotifyCheat src) {
        }

        public static void Merge(MsgNotifyCheat dest, MsgNotifyCheat src) {
        }
    };
}
