/*
 * Copy sets skillid, ret and reason from src; Merge skips a zero skillid, a zero ret and an empty
 * reason.
 */
namespace game_common.net_msg {
    public class MsgUseSkillInDungeonHelper {
        public static void Copy(MsgUseSkillInDungeon dest, MsgUseSkillInDungeon src) {
            dest.skillid = src.skillid;
            dest.ret = src.ret;
            dest.reason = src.reason;
        }

        public static void Merge(MsgUseSkillInDungeon dest, MsgUseSkillInDungeon src) {
            if (src.skillid != 0u) {
                dest.skillid = src.skillid;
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
