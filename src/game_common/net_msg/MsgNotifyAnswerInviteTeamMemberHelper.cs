/*
 * Copy sets guest_id and answer from src; Merge sets each only when it is nonzero in src, so a
 * zero answer leaves the answer already in dest in place.
 */
namespace game_common.net_msg {
    public class MsgNotifyAnswerInviteTeamMemberHelper {
        public static void Copy(MsgNotifyAnswerInviteTeamMember dest, MsgNotifyAnswerInviteTeamMember src) {
            dest.guest_id = src.guest_id;
            dest.answer = src.answer;
        }

        public static void Merge(MsgNotifyAnswerInviteTeamMember dest, MsgNotifyAnswerInviteTeamMember src) {
            if (src.guest_id != 0u) {
                dest.guest_id = src.guest_id;
            }
            if (src.answer != 0u) {
                dest.answer = src.answer;
            }
        }
    };
}
