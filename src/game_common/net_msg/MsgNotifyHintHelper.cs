/*
 * Transfers the six fields of a MsgNotifyHint, from hit_id through score; Copy assigns all of them
 * and Merge only the nonzero ones.
 */
namespace game_common.net_msg {
    public class MsgNotifyHintHelper {
        public static void Copy(MsgNotifyHint dest, MsgNotifyHint src) {
            dest.hit_id = src.hit_id;
            dest.target_id = src.target_id;
            dest.destroyed = src.destroyed;
            dest.revenge = src.revenge;
            dest.last_shot = src.last_shot;
            dest.score = src.score;
        }

        /// <summary>
        /// All six fields are tested against 0u, so values such as destroyed or revenge can be
        /// raised by Merge but never lowered from nonzero back to 0.
        /// </summary>
        public static void Merge(MsgNotifyHint dest, MsgNotifyHint src) {
            if (src.hit_id != 0u) {
                dest.hit_id = src.hit_id;
            }
            if (src.target_id != 0u) {
                dest.target_id = src.target_id;
            }
            if (src.destroyed != 0u) {
                dest.destroyed = src.destroyed;
            }
            if (src.revenge != 0u) {
                dest.revenge = src.revenge;
            }
            if (src.last_shot != 0u) {
                dest.last_shot = src.last_shot;
            }
            if (src.score != 0u) {
                dest.score = src.score;
            }
        }
    };
}
