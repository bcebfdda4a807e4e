/*
 * Copy always sets uid from src; Merge sets it only when src.uid is nonzero and otherwise keeps
 * dest's uid.
 */
namespace game_common.net_msg {
    public class MsgEnterBaseRangeHelper {
        public static void Copy(MsgEnterBaseRange dest, MsgEnterBaseRange src) {
            dest.uid = src.uid;
        }

        public static void Merge(MsgEnterBaseRange dest, MsgEnterBaseRange src) {
            if (src.uid != 0u) {
                dest.uid = src.uid;
            }
        }
    };
}
