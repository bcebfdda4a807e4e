/*
 * Copy always takes freeborn from src; Merge takes it only when it is nonzero, so Merge cannot
 * reset freeborn to 0.
 */
namespace game_common.net_msg {
    public class MsgRequestRebornByGoldHelper {
        public static void Copy(MsgRequestRebornByGold dest, MsgRequestRebornByGold src) {
            dest.freeborn = src.freeborn;
        }

        public static void Merge(MsgRequestRebornByGold dest, MsgRequestRebornByGold src) {
            if (src.freeborn != 0) {
                dest.freeborn = src.freeborn;
            }
        }
    };
}
