/*
 * Static helpers that transfer TankData values from one object to another. Copy assigns every
 * scalar field and rebuilds the three TimeData lists. Merge rebuilds the lists the same way but
 * treats scalars as a partial update, skipping those that hold a sentinel. List elements are
 * duplicated through TimeDataHelper.Copy into new TimeData objects, so dest never shares element
 * instances with src. Both methods require the lists on dest and src to be non-null.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    public class TankDataHelper
    {
        /// <summary>
        /// Passing the same object as both dest and src empties its three lists, because each Clear
        /// runs before the matching source list is enumerated.
        /// </summary>
        public static void Copy(TankData dest, TankData src)
        {
            dest.type = src.type;
            dest.maxhp = src.maxhp;
            dest.lefthp = src.lefthp;
            dest.damage = src.damage;
            dest.speed_move = src.speed_move;
            dest.reload_cd = src.reload_cd;
            dest.rotation_body = src.rotation_body;
            dest.rotation_turret = src.rotation_turret;
            dest.fighting_value = src.fighting_value;
            dest.level_turret = src.level_turret;
            dest.level_gun = src.level_gun;
            dest.level_armour = src.level_armour;
            dest.level_engine = src.level_engine;
            dest.level_wheel = src.level_wheel;
            dest.type_curcoating = src.type_curcoating;
            dest.type_cursign = src.type_cursign;
            // Clearing first makes dest's list an exact replica of src's rather than an append;
            // for example, a dest with 3 coats and a src with 1 ends with 1.
            dest.time_coats.Clear();
            List<TimeData> coats = src.time_coats;
            foreach(TimeData coat in coats)
            {
                TimeData coatCopy = new TimeData();
                TimeDataHelper.Copy(coatCopy, coat);
                dest.time_coats.Add(coatCopy);
            }
            dest.time_signs.Clear();
            List<TimeData> signs = src.time_signs;
            foreach(TimeData sign in signs)
            {
                TimeData signCopy = new TimeData();
                TimeDataHelper.Copy(signCopy, sign);
                dest.time_signs.Add(signCopy);
            }
            dest.time_equip.Clear();
            List<TimeData> equips = src.time_equip;
            // The same loop as the foreach blocks above, written with an explicit enumerator that
            // the using block disposes.
            using(List<TimeData>.Enumerator enumerator = equips.GetEnumerator())
                while(enumerator.MoveNext())
                {
                    TimeData equip = enumerator.Current;
                    TimeData equipCopy = new TimeData();
                    TimeDataHelper.Copy(equipCopy, equip);
                    dest.time_equip.Add(equipCopy);
                }
            // The remaining scalars are assigned unconditionally, including sentinel values such
            // as -1 or 0.
            dest.score = src.score;
            dest.sumlevel = src.sumlevel;
            dest.sellcoin = src.sellcoin;
            dest.realfighting_value = src.realfighting_value;
            dest.quality = src.quality;
            dest.crit_rate = src.crit_rate;
            dest.miss_rate = src.miss_rate;
            dest.range = src.range;
            dest.expiretime = src.expiretime;
            dest.lefttimes = src.lefttimes;
            dest.boughttimes = src.boughttimes;
        }

        /// <summary>
        /// The sentinels are 0 for type, expiretime, lefttimes and boughttimes, and -1 for all
        /// other scalars. A field equal to its sentinel leaves dest's value untouched, so a
        /// sentinel value can never be merged in. For example, src.maxhp -1 with src.lefthp 40
        /// changes only lefthp.
        /// </summary>
        public static void Merge(TankData dest, TankData src)
        {
            if (src.type!=0)
            {
                dest.type = src.type;
            }
            if (src.maxhp!=-1)
            {
                dest.maxhp = src.maxhp;
            }
            if (src.lefthp!=-1)
            {
                dest.lefthp = src.lefthp;
            }
            if (src.damage!=-1)
            {
                dest.damage = src.damage;
            }
            if (src.speed_move!=-1)
            {
                dest.speed_move = src.speed_move;
            }
            if (src.reload_cd!=-1)
            {
                dest.reload_cd = src.reload_cd;
            }
            if (src.rotation_body!=-1)
            {
                dest.rotation_body = src.rotation_body;
            }
            if (src.rotation_turret!=-1)
            {
                dest.rotation_turret = src.rotation_turret;
            }
            if (src.fighting_value!=-1)
            {
                dest.fighting_value = src.fighting_value;
            }
            if (src.level_turret!=-1)
            {
                dest.level_turret = src.level_turret;
            }
            if (src.level_gun!=-1)
            {
                dest.level_gun = src.level_gun;
            }
            if (src.level_armour!=-1)
            {
                dest.level_armour = src.level_armour;
            }
            if (src.level_engine!=-1)
            {
                dest.level_engine = src.level_engine;
            }
            if (src.level_wheel!=-1)
            {
                dest.level_wheel = src.level_wheel;
            }
            if (src.type_curcoating!=-1)
            {
                dest.type_curcoating = src.type_curcoating;
            }
            if (src.type_cursign!=-1)
            {
                dest.type_cursign = src.type_cursign;
            }
            // The lists are not conditional: they are always replaced, so an empty src list clears
            // dest's list even in a merge.
            dest.time_coats.Clear();
            List<TimeData> coats = src.time_coats;
            foreach(TimeData coat in coats)
            {
                TimeData coatCopy = new TimeData();
                TimeDataHelper.Copy(coatCopy, coat);
                dest.time_coats.Add(coatCopy);
            }
            dest.time_signs.Clear();
            List<TimeData> signs = src.time_signs;
            foreach(TimeData sign in signs)
            {
                TimeData signCopy = new TimeData();
                TimeDataHelper.Copy(signCopy, sign);
                dest.time_signs.Add(signCopy);
            }
            dest.time_equip.Clear();
            List<TimeData> equips = src.time_equip;
            using(List<TimeData>.Enumerator enumerator = equips.GetEnumerator())
                while(enumerator.MoveNext())
                {
                    TimeData equip = enumerator.Current;
                    TimeData equipCopy = new TimeData();
                    TimeDataHelper.Copy(equipCopy, equip);
                    dest.time_equip.Add(equipCopy);
                }
            if (src.score!=-1)
            {
                dest.score = src.score;
            }
            if (src.sumlevel!=-1)
            {
                dest.sumlevel = src.sumlevel;
            }
            if (src.sellcoin!=-1)
            {
                dest.sellcoin = src.sellcoin;
            }
            if (src.realfighting_value!=-1)
            {
                dest.realfighting_value = src.realfighting_value;
            }
            if (src.quality!=-1)
            {
                dest.quality = src.quality;
            }
            if (src.crit_rate!=-1)
            {
                dest.crit_rate = src.crit_rate;
            }
            if (src.miss_rate!=-1)
            {
                dest.miss_rate = src.miss_rate;
            }
            if (src.range!=-1)
            {
                dest.range = src.range;
            }
            // These three fields use 0 rather than -1 as "unset", unlike the fields above.
            if (src.expiretime!=0)
            {
                dest.expiretime = src.expiretime;
            }
            if (src.lefttimes!=0)
            {
                dest.lefttimes = src.lefttimes;
            }
            if (src.boughttimes!=0)
            {
                dest.boughttimes = src.boughttimes;
            }
        }
    }
}
