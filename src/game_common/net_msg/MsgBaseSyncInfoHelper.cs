/*
 * Copies or overlays the four fields of a MsgBaseSyncInfo: Copy overwrites every field, while
 * Merge only takes the fields of src that are nonzero.
 */
namespace game_common.net_msg {
    public class MsgBaseSyncInfoHelper {
        public static void Copy(MsgBaseSyncInfo dest, MsgBaseSyncInfo src) {
            dest.id = src.id;
            dest.maxhp = src.maxhp;
            dest.lefthp = src.lefthp;
            dest.camp = src.camp;
        }

        /// <summary>
        /// Zero counts as unset, so a dest.lefthp of 40 merged with a src.lefthp of 0 stays 40;
        /// only Copy can apply a real zero.
        /// </summary>
        public static void Merge(MsgBaseSyncInfo dest, MsgBaseSyncInfo src) {
            if (src.id != 0) {
                dest.id = src.id;
            }
            if (src.maxhp != 0) {
                dest.maxhp = src.maxhp;
            }
            if (src.lefthp != 0) {
                dest.lefthp = src.lefthp;
            }
            if (src.camp != 0) {
                dest.camp = src.camp;
            }
        }
    };
}
