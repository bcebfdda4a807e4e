/*
 * Transfers host_id, answer, teamtype and result between MsgRequestAnswerInviteTeamMember objects,
 * all at once through Copy or field by field through Merge.
 */
namespace game_common.net_msg {
    public class MsgRequestAnswerInviteTeamMemberHelper {
        public static void Copy(MsgRequestAnswerInviteTeamMember dest, MsgRequestAnswerInviteTeamMember src) {
            dest.host_id = src.host_id;
            dest.answer = src.answer;
            dest.teamtype = src.teamtype;
            dest.result = src.result;
        }

        /// <summary>
        /// Merge treats 0u as unset: merging a src with answer 2 and result 0 onto a dest with
        /// result 1 gives answer 2, result 1.
        /// </summary>
        public static void Merge(MsgRequestAnswerInviteTeamMember dest, MsgRequestAnswerInviteTeamMember src) {
            if (src.host_id != 0u) {
                dest.host_id = src.host_id;
            }
            if (src.answer != 0u) {
                dest.answer = src.answer;
            }
            if (src.teamtype != 0u) {
                dest.teamtype = src.teamtype;
            }
            if (src.result != 0u) {
                dest.result = src.result;
            }
        }
    };
}
