/*
 * Copy sets itemid, ret and reason from src; Merge skips a zero itemid, a zero ret and an empty
 * reason.
 */
namespace game_common.net_msg {
    public class MsgUseItemInDungeonHelper {
        public static void Copy(MsgUseItemInDungeon dest, MsgUseItemInDungeon src) {
            dest.itemid = src.itemid;
            dest.ret = src.ret;
            dest.reason = src.reason;
        }

        public static void Merge(MsgUseItemInDungeon dest, MsgUseItemInDungeon src) {
            if (src.itemid != 0u) {
                dest.itemid = src.itemid;
            }
            // Because ret is compared with 0, a src ret of 0 keeps dest's earlier ret, so Merge
            // cannot put a zero ret over a nonzero one.
            if (src.ret != 0) {
                dest.ret = src.ret;
            }
            if (src.reason != string.Empty) {
                dest.reason = src.reason;
            }
        }
    };
}
