/*
 * Copy sets result and guild_point from src; Merge sets each only when it is nonzero in src, so a
 * zero guild_point keeps dest's current value.
 */
namespace game_common.net_msg {
    public class MsgNotifyGameOverHelper {
        public static void Copy(MsgNotifyGameOver dest, MsgNotifyGameOver src) {
            dest.result = src.result;
            dest.guild_point = src.guild_point;
        }

        public static void Merge(MsgNotifyGameOver dest, MsgNotifyGameOver src) {
            if (src.result != 0) {
                dest.result = src.result;
            }
            if (src.guild_point != 0) {
                dest.guild_point = src.guild_point;
            }
        }
    };
}
