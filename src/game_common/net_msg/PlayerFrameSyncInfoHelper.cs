/*
 * Transfers one player's per-frame state between PlayerFrameSyncInfo objects; MsgNotifyFrameSync
 * and MsgRequestFrameSync fill every list entry through Copy. Copy assigns every scalar and
 * replaces the buf_type list. Merge overlays only the fields that differ from their unset marker,
 * which is 0u for most fields and -1 for collide_count, while buf_type is always replaced. Both
 * methods call Clear and foreach on the buf_type lists without a null check, so both lists must
 * exist.
 */
namespace game_common.net_msg {
    public class PlayerFrameSyncInfoHelper {
        /// <summary>
        /// Every field is overwritten, zeros included, so Copy is the way to reset a field that
        /// Merge would skip.
        /// </summary>
        public static void Copy(PlayerFrameSyncInfo dest, PlayerFrameSyncInfo src) {
            dest.frameid = src.frameid;
            dest.playerid = src.playerid;
            dest.posx = src.posx;
            dest.posz = src.posz;
            dest.facex = src.facex;
            dest.facez = src.facez;
            dest.cmd = src.cmd;
            dest.fire = src.fire;
            dest.targetid = src.targetid;
            dest.target_posx = src.target_posx;
            dest.target_posz = src.target_posz;
            dest.target_facex = src.target_facex;
            dest.target_facez = src.target_facez;
            dest.collide_x = src.collide_x;
            dest.collide_z = src.collide_z;
            dest.collide_count = src.collide_count;
            dest.pick_id = src.pick_id;
            dest.hit_accurate = src.hit_accurate;
            dest.hit_type = src.hit_type;
            dest.aim_id = src.aim_id;
            dest.gun_facex = src.gun_facex;
            dest.gun_facez = src.gun_facez;
            dest.gun_face_flag = src.gun_face_flag;
            dest.hit_position = src.hit_position;
            dest.uesgoldammo = src.uesgoldammo;
            dest.int1 = src.int1;
            dest.int2 = src.int2;
            dest.int3 = src.int3;
            dest.int4 = src.int4;
            dest.int5 = src.int5;
            // buf_type[list]
            dest.buf_type.Clear();
            // The uint values are added one by one into dest's own list in the same order, after
            // the Clear above has dropped any earlier entries.
            foreach (uint it in src.buf_type) {
                dest.buf_type.Add(it);
            }
            dest.itemid = src.itemid;
            dest.damage = src.damage;
            dest.snipestate = src.snipestate;
        }

        /// <summary>
        /// Merge overlays src onto dest: a src frame with frameid 12, posx 0 and posz 30 merged
        /// onto a dest with posx 5 and posz 8 leaves dest with frameid 12, posx 5 and posz 30.
        /// </summary>
        public static void Merge(PlayerFrameSyncInfo dest, PlayerFrameSyncInfo src) {
            if (src.frameid != 0u) {
                dest.frameid = src.frameid;
            }
            if (src.playerid != 0u) {
                dest.playerid = src.playerid;
            }
            // Position and facing values equal to 0u count as unset, so a coordinate that is truly
            // zero in src cannot replace a nonzero one in dest.
            if (src.posx != 0u) {
                dest.posx = src.posx;
            }
            if (src.posz != 0u) {
                dest.posz = src.posz;
            }
            if (src.facex != 0u) {
                dest.facex = src.facex;
            }
            if (src.facez != 0u) {
                dest.facez = src.facez;
            }
            if (src.cmd != 0u) {
                dest.cmd = src.cmd;
            }
            // fire is skipped when it is 0u, so Merge can set it but never clear a nonzero fire
            // back to zero.
            if (src.fire != 0u) {
                dest.fire = src.fire;
            }
            if (src.targetid != 0u) {
                dest.targetid = src.targetid;
            }
            if (src.target_posx != 0u) {
                dest.target_posx = src.target_posx;
            }
            if (src.target_posz != 0u) {
                dest.target_posz = src.target_posz;
            }
            if (src.target_facex != 0u) {
                dest.target_facex = src.target_facex;
            }
            if (src.target_facez != 0u) {
                dest.target_facez = src.target_facez;
            }
            if (src.collide_x != 0u) {
                dest.collide_x = src.collide_x;
            }
            if (src.collide_z != 0u) {
                dest.collide_z = src.collide_z;
            }
            // collide_count uses -1, not 0, as its unset marker: a src collide_count of 0 turns a
            // dest value of 3 into 0, while a src value of -1 keeps the 3.
            if (src.collide_count != -1) {
                dest.collide_count = src.collide_count;
            }
            if (src.pick_id != 0u) {
                dest.pick_id = src.pick_id;
            }
            if (src.hit_accurate != 0u) {
                dest.hit_accurate = src.hit_accurate;
            }
            if (src.hit_type != 0u) {
                dest.hit_type = src.hit_type;
            }
            if (src.aim_id != 0u) {
                dest.aim_id = src.aim_id;
            }
            if (src.gun_facex != 0u) {
                dest.gun_facex = src.gun_facex;
            }
            if (src.gun_facez != 0u) {
                dest.gun_facez = src.gun_facez;
            }
            if (src.gun_face_flag != 0u) {
                dest.gun_face_flag = src.gun_face_flag;
            }
            if (src.hit_position != 0u) {
                dest.hit_position = src.hit_position;
            }
            if (src.uesgoldammo != 0u) {
                dest.uesgoldammo = src.uesgoldammo;
            }
            // int1 through int5 follow the same zero-skip rule as the fields above.
            if (src.int1 != 0u) {
                dest.int1 = src.int1;
            }
            if (src.int2 != 0u) {
                dest.int2 = src.int2;
            }
            if (src.int3 != 0u) {
                dest.int3 = src.int3;
            }
            if (src.int4 != 0u) {
                dest.int4 = src.int4;
            }
            if (src.int5 != 0u) {
                dest.int5 = src.int5;
            }
            // buf_type[list]
            dest.buf_type.Clear();
            // buf_type is not overlaid: dest's entries were cleared and are replaced by src's, so
            // an empty src list clears dest's buf_type even during Merge.
            foreach (uint it in src.buf_type) {
                dest.buf_type.Add(it);
            }
            // itemid, damage and snipestate return to the zero-skip rule after the list step.
            if (src.itemid != 0u) {
                dest.itemid = src.itemid;
            }
            if (src.damage != 0u) {
                dest.damage = src.damage;
            }
            if (src.snipestate != 0u) {
                dest.snipestate = src.snipestate;
            }
        }
    };
}
