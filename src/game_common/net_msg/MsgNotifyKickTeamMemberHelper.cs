/*
 * Copy and Merge do nothing; both bodies are empty, so dest stays unchanged.
 */
namespace game_common.net_msg {
    public class MsgNotifyKickTeamMemberHelper {
        public static void Copy(MsgNotifyKickTeamMember dest, MsgNotifyKickTeamMember src) {
        }

        public static void Merge(MsgNotifyKickTeamMember dest, MsgNotifyKickTeamMember src) {
        }
    };
}
