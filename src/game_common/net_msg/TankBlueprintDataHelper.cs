/*
 * Static helpers that move tank blueprint values between two TankBlueprintData objects. Copy
 * assigns all ten fields unconditionally. Merge applies a partial update: it takes type only when
 * non-zero and every other field only when it is not -1, so those values in src mean "keep dest's
 * value".
 */
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    public class TankBlueprintDataHelper
    {
        public static void Copy(TankBlueprintData dest, TankBlueprintData src)
        {
            dest.type = src.type;
            dest.level_damage = src.level_damage;
            dest.level_maxhp = src.level_maxhp;
            dest.level_speed_move = src.level_speed_move;
            dest.level_reload_cd = src.level_reload_cd;
            dest.update_damage = src.update_damage;
            dest.update_maxhp = src.update_maxhp;
            dest.update_speed_move = src.update_speed_move;
            dest.update_reload_cd = src.update_reload_cd;
            dest.needcoin = src.needcoin;
        }

        /// <summary>
        /// For example, a src with level_damage -1 and needcoin 500 changes only needcoin (and
        /// type, if non-zero), leaving dest.level_damage as it was. A real value of -1 can never be
        /// merged in.
        /// </summary>
        public static void Merge(TankBlueprintData dest, TankBlueprintData src)
        {
            if (src.type!=0)
            {
                dest.type = src.type;
            }
            if (src.level_damage!=-1)
            {
                dest.level_damage = src.level_damage;
            }
            if (src.level_maxhp!=-1)
            {
                dest.level_maxhp = src.level_maxhp;
            }
            if (src.level_speed_move!=-1)
            {
                dest.level_speed_move = src.level_speed_move;
            }
            if (src.level_reload_cd!=-1)
            {
                dest.level_reload_cd = src.level_reload_cd;
            }
            if (src.update_damage!=-1)
            {
                dest.update_damage = src.update_damage;
            }
            if (src.update_maxhp!=-1)
            {
                dest.update_maxhp = src.update_maxhp;
            }
            if (src.update_speed_move!=-1)
            {
                dest.update_speed_move = src.update_speed_move;
            }
            if (src.update_reload_cd!=-1)
            {
                dest.update_reload_cd = src.update_reload_cd;
            }
            if (src.needcoin!=-1)
            {
                dest.needcoin = src.needcoin;
            }
        }
    }
}
