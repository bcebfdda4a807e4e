/*
 * Copy and Merge both replace dest.team_id with the entries of src; they differ only in how
 * teamtype is taken.
 */
namespace game_common.net_msg {
    public class MsgNotifyInviteListHelper {
        public static void Copy(MsgNotifyInviteList dest, MsgNotifyInviteList src) {
            // team_id[list]
            dest.team_id.Clear();
            foreach (uint it in src.team_id) {
                dest.team_id.Add(it);
            }
            dest.teamtype = src.teamtype;
        }

        public static void Merge(MsgNotifyInviteList dest, MsgNotifyInviteList src) {
            // team_id[list]
            dest.team_id.Clear();
            foreach (uint it in src.team_id) {
                dest.team_id.Add(it);
            }
            // Merge keeps dest.teamtype when src.teamtype is 0u, while the team_id list above is
            // replaced even when src's list is empty.
            if (src.teamtype != 0u) {
                dest.teamtype = src.teamtype;
            }
        }
    };
}
