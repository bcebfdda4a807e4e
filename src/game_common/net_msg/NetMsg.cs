/*
 * Defines a protocol-buffer message for one dungeon crew entry, plus static helpers that copy or
 * merge dungeon-related network messages field by field. DungeonCrewInfo reads and writes its own
 * wire form through protobuf-net. Each helper's Copy overwrites every field of dest from src and
 * deep-copies nested messages. Merge overwrites a scalar only when the source value differs from
 * that field's sentinel (0, -1 or the empty string). Both methods clear list fields on dest and
 * refill them from src, cloning message elements through their own helper's Copy, so
 * DungeonPlayerInfoHelper depends on TankDataHelper, TimeDataHelper and BufferDataHelper.
 */
namespace game_common.net_msg
{
    /// <summary>
    /// Crew entry for one player: a player id plus a list of CrewSkillStruct entries, serialized by
    /// the Read and Write overrides below as field numbers 1 and 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="DungeonCrewInfo")]
  public class DungeonCrewInfo : global::ProtoBuf.Net.Msg
  {
    
    /// <summary>
    /// Field 1, written as a varint. The DefaultValue of 0 matches Write, which omits the field
    /// when it is 0, so a missing field and a zero id read back the same.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint player_id;
    /// <summary>
    /// Field 2 holds one length-delimited sub-message per skill. The list reference is readonly, so
    /// Read and the helpers fill it in place instead of replacing it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<game_common.net_msg.CrewSkillStruct> skills = new global::System.Collections.Generic.List<game_common.net_msg.CrewSkillStruct>();

    /// <summary>
    /// Tags every new instance with this type's fixed message id, stored in the inherited _MsgId
    /// field.
    /// </summary>
    public DungeonCrewInfo()
    {
      this._MsgId = 3915647728u;}

    /// <summary>
    /// Reads fields until the reader reports no more headers. Values are assigned or appended onto
    /// the existing object, so reading into a reused instance keeps any skills it already held and
    /// adds the new ones after them.
    /// </summary>
    public override void Read (global::ProtoBuf.ProtoReader reader)
    {
      
      for (;;)
      {
        int num = reader.ReadFieldHeader();
        // A header of zero or less marks the end of this message or sub-message and ends the loop.
        if (num <= 0)
          break;
        switch(num)
        {
          case 1:
            // ReadUInt32 pairs with the varint that Write emits for field 1.
            this.player_id = reader.ReadUInt32();
            continue;
          case 2:
            // Remembers field number 2 so the do-while can consume a run of consecutive skill
            // entries without going back through the switch.
            int num2 = reader.FieldNumber;
            do
            {
              // Each skill is a length-delimited sub-item. StartSubItem limits the reader to its
              // bytes, and EndSubItem must follow instance.Read so the reader resumes right after
              // it.
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              game_common.net_msg.CrewSkillStruct instance = new game_common.net_msg.CrewSkillStruct();
              instance.Read(reader);
              this.skills.Add(instance);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            while (reader.TryReadFieldHeader(num2));
            continue;
          default:
            // Unknown field numbers are skipped, so a message carrying extra fields still parses.
            reader.SkipField();
            continue;
        }
      }
    }
  
    /// <summary>
    /// Writes field 1 only when it is non-zero, then one field-2 entry per skill in list order.
    /// Read appends them back in that same order.
    /// </summary>
    public override void Write (global::ProtoBuf.ProtoWriter writer)
    {
      
      if(this.player_id != default(uint))
      {
        // The varint wire type matches the TwosComplement format declared on player_id and the
        // ReadUInt32 call in Read.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
      }
      if (skills != null)
      {
        global::System.Collections.Generic.List<game_common.net_msg.CrewSkillStruct> list = this.skills;
        foreach (global::game_common.net_msg.CrewSkillStruct item in list)
        {
          // WireType.String is the length-delimited type. StartSubItem and EndSubItem wrap
          // item.Write so the length prefix covers exactly that skill's bytes.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
          item.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
  
  }
}
namespace game_common.net_msg
{

    /// <summary>
    /// Field-level copy and merge for BufferData, which has three scalar fields.
    /// </summary>
    public class BufferDataHelper
    {
        /// <summary>
        /// Overwrites all three fields, zeros included. DungeonPlayerInfoHelper calls this to clone
        /// each buff list entry.
        /// </summary>
        public static void Copy(global::game_common.net_msg.BufferData dest, global::game_common.net_msg.BufferData src)
        {
            dest.id = src.id;
            dest.starttime = src.starttime;
            dest.endtime = src.endtime;
        }

        /// <summary>
        /// Takes a source field only when it is non-zero, so a zero in src means "leave dest as
        /// is". For example, dest {id 5, starttime 10, endtime 20} merged with src {id 0, starttime
        /// 0, endtime 30} gives {5, 10, 30}.
        /// </summary>
        public static void Merge(global::game_common.net_msg.BufferData dest, global::game_common.net_msg.BufferData src)
        {
            if (src.id != (int)(0))
            {
                dest.id = src.id;
            }
            if (src.starttime != (uint)(0))
            {
                dest.starttime = src.starttime;
            }
            if (src.endtime != (uint)(0))
            {
                dest.endtime = src.endtime;
            }
        }
    }
}
namespace game_common.net_msg
{
    /// <summary>
    /// Copy and merge for the per-player dungeon state message, the largest one here. Both methods
    /// treat list fields the same way and differ only in how they handle scalars and tankdata.
    /// </summary>
    public class DungeonPlayerInfoHelper
    {
        /// <summary>
        /// Makes dest an independent copy of src. Scalars and strings are assigned, while tankdata
        /// and message list elements are cloned, so later edits to src's nested objects don't reach
        /// dest. dest and src must be different instances: each list is cleared on dest before
        /// src's list is read, so the same instance would end up with empty lists.
        /// </summary>
        public static void Copy(global::game_common.net_msg.DungeonPlayerInfo dest, global::game_common.net_msg.DungeonPlayerInfo src)
        {
            dest.player_id = src.player_id;
            // A null tankdata in src clears dest's as well, keeping Copy an exact mirror of src.
            if (src.tankdata == null)
            {
                dest.tankdata = null;
            }
            else
            {
                // An existing dest.tankdata is reused and overwritten in place, so any other
                // holder of that reference sees the new values.
                if (dest.tankdata == null)
                {
                    dest.tankdata = new global::game_common.net_msg.TankData();
                }
                global::game_common.net_msg.TankDataHelper.Copy(dest.tankdata, src.tankdata);
            }
            // uint list entries are copied by value and need no cloning.
            dest.buf_type.Clear();
            System.Collections.Generic.List<System.UInt32> list_src_buf_type = src.buf_type;
            {
                foreach (System.UInt32 item in list_src_buf_type)
                {
                    dest.buf_type.Add(item);
                }
            }
            // Position and facing are copied even when they hold -1, unlike in Merge.
            dest.pos_x = src.pos_x;
            dest.pos_z = src.pos_z;
            dest.face_x = src.face_x;
            dest.face_z = src.face_z;
            dest.born_place = src.born_place;
            dest.hp = src.hp;
            dest.state = src.state;
            dest.gold = src.gold;
            dest.score = src.score;
            dest.coin = src.coin;
            dest.energy = src.energy;
            // Strings are assigned by reference; they are immutable, so they need no cloning.
            dest.name = src.name;
            dest.destroy_count = src.destroy_count;
            dest.dead_count = src.dead_count;
            dest.add_score = src.add_score;
            dest.add_gold = src.add_gold;
            dest.add_coin = src.add_coin;
            dest.add_energy = src.add_energy;
            dest.fire_count = src.fire_count;
            dest.hit_count = src.hit_count;
            dest.hit_rate = src.hit_rate;
            dest.exp = src.exp;
            dest.controll_id = src.controll_id;
            dest.level = src.level;
            dest.damagesum = src.damagesum;
            dest.hitman_id = src.hitman_id;
            dest.camp = src.camp;
            // bagdata and medal hold TimeData messages, so each element is cloned through
            // TimeDataHelper.Copy into a fresh instance.
            dest.bagdata.Clear();
            System.Collections.Generic.List<game_common.net_msg.TimeData> list_src_bagdata = src.bagdata;
            {
                foreach (game_common.net_msg.TimeData item in list_src_bagdata)
                {
                    global::game_common.net_msg.TimeData tmp = new global::game_common.net_msg.TimeData();
                    game_common.net_msg.TimeDataHelper.Copy(tmp, item);
                    dest.bagdata.Add(tmp);
                }
            }
            dest.guildname = src.guildname;
            dest.medal.Clear();
            System.Collections.Generic.List<game_common.net_msg.TimeData> list_src_medal = src.medal;
            {
                foreach (game_common.net_msg.TimeData item in list_src_medal)
                {
                    global::game_common.net_msg.TimeData tmp = new global::game_common.net_msg.TimeData();
                    game_common.net_msg.TimeDataHelper.Copy(tmp, item);
                    dest.medal.Add(tmp);
                }
            }
            dest.goldammo = src.goldammo;
            dest.repairkit = src.repairkit;
            dest.smokeammo = src.smokeammo;
            dest.head_type = src.head_type;
            dest.rewardtype.Clear();
            System.Collections.Generic.List<System.UInt32> list_src_rewardtype = src.rewardtype;
            {
                foreach (System.UInt32 item in list_src_rewardtype)
                {
                    dest.rewardtype.Add(item);
                }
            }
            dest.viplevel = src.viplevel;
            // Buff entries are cloned with BufferDataHelper.Copy, so zero fields in src entries
            // stay zero in the copies.
            dest.buf_list.Clear();
            System.Collections.Generic.List<game_common.net_msg.BufferData> list_src_buf_list = src.buf_list;
            {
                foreach (game_common.net_msg.BufferData item in list_src_buf_list)
                {
                    global::game_common.net_msg.BufferData tmp = new global::game_common.net_msg.BufferData();
                    game_common.net_msg.BufferDataHelper.Copy(tmp, item);
                    dest.buf_list.Add(tmp);
                }
            }
            dest.skillid = src.skillid;
            dest.skillcd = src.skillcd;
            dest.crewexp = src.crewexp;
            dest.item34num = src.item34num;
            dest.left34time = src.left34time;
            dest.usingcustomhead = src.usingcustomhead;
            dest.robottypeid = src.robottypeid;
            dest.robot_btaale = src.robot_btaale;
        }

        /// <summary>
        /// Applies a partial update. Each scalar is taken from src only when it differs from that
        /// field's sentinel, so fields left at the sentinel in src keep dest's value. Lists are
        /// replaced wholesale rather than merged, and tankdata is merged recursively. Merge cannot
        /// reset a field to its sentinel; Copy does that.
        /// </summary>
        public static void Merge(global::game_common.net_msg.DungeonPlayerInfo dest, global::game_common.net_msg.DungeonPlayerInfo src)
        {
            if (src.player_id != (uint)(0))
            {
                dest.player_id = src.player_id;
            }
            // A null tankdata in src leaves dest's unchanged. Otherwise dest gets a new instance
            // if it has none, and TankDataHelper.Merge applies src's non-sentinel fields onto it.
            if (src.tankdata != null)
            {
                if (dest.tankdata == null)
                {
                    dest.tankdata = new global::game_common.net_msg.TankData();
                }
                global::game_common.net_msg.TankDataHelper.Merge(dest.tankdata, src.tankdata);
            }
            // Unlike the scalars, list fields are always replaced: an empty src list empties
            // dest's list.
            dest.buf_type.Clear();
            System.Collections.Generic.List<System.UInt32> list_src_buf_type = src.buf_type;
            {
                foreach (System.UInt32 item in list_src_buf_type)
                {
                    dest.buf_type.Add(item);
                }
            }
            // Position, facing and several counters use -1 as "not set" rather than 0, so 0 is a
            // real value here. For example, with dest.hp 80, src.hp 0 gives hp 0, while src.hp -1
            // keeps 80.
            if (src.pos_x != (float)(-1))
            {
                dest.pos_x = src.pos_x;
            }
            if (src.pos_z != (float)(-1))
            {
                dest.pos_z = src.pos_z;
            }
            if (src.face_x != (float)(-1))
            {
                dest.face_x = src.face_x;
            }
            if (src.face_z != (float)(-1))
            {
                dest.face_z = src.face_z;
            }
            if (src.born_place != (int)(-1))
            {
                dest.born_place = src.born_place;
            }
            if (src.hp != (int)(-1))
            {
                dest.hp = src.hp;
            }
            if (src.state != (int)(-1))
            {
                dest.state = src.state;
            }
            if (src.gold != (int)(-1))
            {
                dest.gold = src.gold;
            }
            if (src.score != (int)(-1))
            {
                dest.score = src.score;
            }
            if (src.coin != (int)(-1))
            {
                dest.coin = src.coin;
            }
            if (src.energy != (int)(-1))
            {
                dest.energy = src.energy;
            }
            // C# string != compares contents, so only the empty string is skipped. A null name in
            // src is not equal to the empty string, so it is assigned to dest.
            if (src.name != (string)string.Empty)
            {
                dest.name = src.name;
            }
            // The unsigned counters from here on use 0 as the sentinel, so a source count of 0
            // never clears dest.
            if (src.destroy_count != (uint)(0))
            {
                dest.destroy_count = src.destroy_count;
            }
            if (src.dead_count != (uint)(0))
            {
                dest.dead_count = src.dead_count;
            }
            if (src.add_score != (uint)(0))
            {
                dest.add_score = src.add_score;
            }
            if (src.add_gold != (uint)(0))
            {
                dest.add_gold = src.add_gold;
            }
            if (src.add_coin != (uint)(0))
            {
                dest.add_coin = src.add_coin;
            }
            if (src.add_energy != (uint)(0))
            {
                dest.add_energy = src.add_energy;
            }
            if (src.fire_count != (uint)(0))
            {
                dest.fire_count = src.fire_count;
            }
            if (src.hit_count != (uint)(0))
            {
                dest.hit_count = src.hit_count;
            }
            if (src.hit_rate != (uint)(0))
            {
                dest.hit_rate = src.hit_rate;
            }
            if (src.exp != (uint)(0))
            {
                dest.exp = src.exp;
            }
            if (src.controll_id != (uint)(0))
            {
                dest.controll_id = src.controll_id;
            }
            if (src.level != (uint)(0))
            {
                dest.level = src.level;
            }
            if (src.damagesum != (uint)(0))
            {
                dest.damagesum = src.damagesum;
            }
            if (src.hitman_id != (uint)(0))
            {
                dest.hitman_id = src.hitman_id;
            }
            if (src.camp != (uint)(0))
            {
                dest.camp = src.camp;
            }
            // List elements are cloned with TimeDataHelper.Copy, not Merge, so each new entry is
            // an exact copy of its source entry.
            dest.bagdata.Clear();
            System.Collections.Generic.List<game_common.net_msg.TimeData> list_src_bagdata = src.bagdata;
            {
                foreach (game_common.net_msg.TimeData item in list_src_bagdata)
                {
                    global::game_common.net_msg.TimeData tmp = new global::game_common.net_msg.TimeData();
                    game_common.net_msg.TimeDataHelper.Copy(tmp, item);
                    dest.bagdata.Add(tmp);
                }
            }
            // guildname follows the same empty-string rule as name.
            if (src.guildname != (string)string.Empty)
            {
                dest.guildname = src.guildname;
            }
            dest.medal.Clear();
            System.Collections.Generic.List<game_common.net_msg.TimeData> list_src_medal = src.medal;
            {
                foreach (game_common.net_msg.TimeData item in list_src_medal)
                {
                    global::game_common.net_msg.TimeData tmp = new global::game_common.net_msg.TimeData();
                    game_common.net_msg.TimeDataHelper.Copy(tmp, item);
                    dest.medal.Add(tmp);
                }
            }
            // The three item counts use the -1 sentinel again, so a value of 0 is applied.
            if (src.goldammo != (int)(-1))
            {
                dest.goldammo = src.goldammo;
            }
            if (src.repairkit != (int)(-1))
            {
                dest.repairkit = src.repairkit;
            }
            if (src.smokeammo != (int)(-1))
            {
                dest.smokeammo = src.smokeammo;
            }
            if (src.head_type != (uint)(0))
            {
                dest.head_type = src.head_type;
            }
            dest.rewardtype.Clear();
            System.Collections.Generic.List<System.UInt32> list_src_rewardtype = src.rewardtype;
            {
                foreach (System.UInt32 item in list_src_rewardtype)
                {
                    dest.rewardtype.Add(item);
                }
            }
            if (src.viplevel != (uint)(0))
            {
                dest.viplevel = src.viplevel;
            }
            dest.buf_list.Clear();
            System.Collections.Generic.List<game_common.net_msg.BufferData> list_src_buf_list = src.buf_list;
            {
                foreach (game_common.net_msg.BufferData item in list_src_buf_list)
                {
                    global::game_common.net_msg.BufferData tmp = new global::game_common.net_msg.BufferData();
                    game_common.net_msg.BufferDataHelper.Copy(tmp, item);
                    dest.buf_list.Add(tmp);
                }
            }
            // skillid and skillcd also use -1, so a cooldown of 0 replaces dest's value.
            if (src.skillid != (int)(-1))
            {
                dest.skillid = src.skillid;
            }
            if (src.skillcd != (int)(-1))
            {
                dest.skillcd = src.skillcd;
            }
            if (src.crewexp != (uint)(0))
            {
                dest.crewexp = src.crewexp;
            }
            if (src.item34num != (uint)(0))
            {
                dest.item34num = src.item34num;
            }
            if (src.left34time != (uint)(0))
            {
                dest.left34time = src.left34time;
            }
            if (src.usingcustomhead != (string)string.Empty)
            {
                dest.usingcustomhead = src.usingcustomhead;
            }
            if (src.robottypeid != (uint)(0))
            {
                dest.robottypeid = src.robottypeid;
            }
            if (src.robot_btaale != (uint)(0))
            {
                dest.robot_btaale = src.robot_btaale;
            }
        }
    }
}
namespace game_common.net_msg
{
    /// <summary>
    /// Copy and Merge for DungeonCrewInfo. The two differ only in whether a zero player_id is
    /// applied.
    /// </summary>
    public class DungeonCrewInfoHelper
    {
        public static void Copy(global::game_common.net_msg.DungeonCrewInfo dest, global::game_common.net_msg.DungeonCrewInfo src)
        {
            dest.player_id = src.player_id;
            // skills is readonly on DungeonCrewInfo, so it is cleared and refilled in place, and
            // each CrewSkillStruct is cloned with CrewSkillStructHelper.Copy.
            dest.skills.Clear();
            System.Collections.Generic.List<game_common.net_msg.CrewSkillStruct> list_src_skills = src.skills;
            {
                foreach (game_common.net_msg.CrewSkillStruct item in list_src_skills)
                {
                    global::game_common.net_msg.CrewSkillStruct tmp = new global::game_common.net_msg.CrewSkillStruct();
                    game_common.net_msg.CrewSkillStructHelper.Copy(tmp, item);
                    dest.skills.Add(tmp);
                }
            }
        }

        /// <summary>
        /// A player_id of 0 keeps dest's id. Skills are replaced just as in Copy, so a src with no
        /// skills empties dest's list.
        /// </summary>
        public static void Merge(global::game_common.net_msg.DungeonCrewInfo dest, global::game_common.net_msg.DungeonCrewInfo src)
        {
            if (src.player_id != (uint)(0))
            {
                dest.player_id = src.player_id;
            }
            dest.skills.Clear();
            System.Collections.Generic.List<game_common.net_msg.CrewSkillStruct> list_src_skills = src.skills;
            {
                foreach (game_common.net_msg.CrewSkillStruct item in list_src_skills)
                {
                    global::game_common.net_msg.CrewSkillStruct tmp = new global::game_common.net_msg.CrewSkillStruct();
                    game_common.net_msg.CrewSkillStructHelper.Copy(tmp, item);
                    dest.skills.Add(tmp);
                }
            }
        }
    }
}
namespace game_common.net_msg
{
    /// <summary>
    /// Copy and Merge for a pickup item entry. Merge compares every field, position included,
    /// against 0.
    /// </summary>
    public class PickItemInfoHelper
    {
        public static void Copy(global::game_common.net_msg.PickItemInfo dest, global::game_common.net_msg.PickItemInfo src)
        {
            dest.id = src.id;
            dest.type = src.type;
            dest.born_place = src.born_place;
            dest.pos_x = src.pos_x;
            dest.pos_z = src.pos_z;
            dest.count = src.count;
            dest.time = src.time;
        }

        /// <summary>
        /// For example, dest {id 7, count 3} merged with src {id 0, count 5} becomes {id 7, count
        /// 5}. A count that drops to 0 cannot be applied through Merge.
        /// </summary>
        public static void Merge(global::game_common.net_msg.PickItemInfo dest, global::game_common.net_msg.PickItemInfo src)
        {
            if (src.id != (uint)(0))
            {
                dest.id = src.id;
            }
            if (src.type != (uint)(0))
            {
                dest.type = src.type;
            }
            if (src.born_place != (uint)(0))
            {
                dest.born_place = src.born_place;
            }
            if (src.pos_x != (uint)(0))
            {
                dest.pos_x = src.pos_x;
            }
            if (src.pos_z != (uint)(0))
            {
                dest.pos_z = src.pos_z;
            }
            if (src.count != (uint)(0))
            {
                dest.count = src.count;
            }
            if (src.time != (uint)(0))
            {
                dest.time = src.time;
            }
        }
    }
}
namespace game_common.net_msg
{
    /// <summary>
    /// Single-field helper: Copy always assigns playerid, while Merge assigns it only when it is
    /// non-zero.
    /// </summary>
    public class MsgRequestFindDungeonHelper
    {
        public static void Copy(global::game_common.net_msg.MsgRequestFindDungeon dest, global::game_common.net_msg.MsgRequestFindDungeon src)
        {
            dest.playerid = src.playerid;
        }

        public static void Merge(global::game_common.net_msg.MsgRequestFindDungeon dest, global::game_common.net_msg.MsgRequestFindDungeon src)
        {
            if (src.playerid != (uint)(0))
            {
                dest.playerid = src.playerid;
            }
        }
    }
}
namespace game_common.net_msg
{
    /// <summary>
    /// Merge applies playerid and dungeonid independently, each only when it is non-zero.
    /// </summary>
    public class MsgResponseFindDungeonHelper
    {
        public static void Copy(global::game_common.net_msg.MsgResponseFindDungeon dest, global::game_common.net_msg.MsgResponseFindDungeon src)
        {
            dest.playerid = src.playerid;
            dest.dungeonid = src.dungeonid;
        }

        public static void Merge(global::game_common.net_msg.MsgResponseFindDungeon dest, global::game_common.net_msg.MsgResponseFindDungeon src)
        {
            if (src.playerid != (uint)(0))
            {
                dest.playerid = src.playerid;
            }
            if (src.dungeonid != (uint)(0))
            {
                dest.dungeonid = src.dungeonid;
            }
        }
    }
}
namespace game_common.net_msg
{
    /// <summary>
    /// Copy and Merge for the enter-dungeon request. Merge compares all eleven fields with 0.
    /// </summary>
    public class MsgRequestEnterDungeonHelper
    {
        public static void Copy(global::game_common.net_msg.MsgRequestEnterDungeon dest, global::game_common.net_msg.MsgRequestEnterDungeon src)
        {
            dest.changeline = src.changeline;
            dest.rejoin_dungeon_id = src.rejoin_dungeon_id;
            dest.battletype = src.battletype;
            dest.invite_dungeonid = src.invite_dungeonid;
            dest.view_dungeonid = src.view_dungeonid;
            dest.prac_tanktype = src.prac_tanktype;
            dest.quest_id = src.quest_id;
            dest.int1 = src.int1;
            dest.int2 = src.int2;
            dest.match_id = src.match_id;
            dest.golbematch = src.golbematch;
        }

        /// <summary>
        /// For example, a src with only battletype set to 2 changes dest.battletype and leaves the
        /// other ten fields untouched.
        /// </summary>
        public static void Merge(global::game_common.net_msg.MsgRequestEnterDungeon dest, global::game_common.net_msg.MsgRequestEnterDungeon src)
        {
            if (src.changeline != (uint)(0))
            {
                dest.changeline = src.changeline;
            }
            if (src.rejoin_dungeon_id != (uint)(0))
            {
                dest.rejoin_dungeon_id = src.rejoin_dungeon_id;
            }
            if (src.battletype != (uint)(0))
            {
                dest.battletype = src.battletype;
            }
            if (src.invite_dungeonid != (uint)(0))
            {
                dest.invite_dungeonid = src.invite_dungeonid;
            }
            if (src.view_dungeonid != (uint)(0))
            {
                dest.view_dungeonid = src.view_dungeonid;
            }
            if (src.prac_tanktype != (uint)(0))
            {
                dest.prac_tanktype = src.prac_tanktype;
            }
            if (src.quest_id != (uint)(0))
            {
                dest.quest_id = src.quest_id;
            }
            if (src.int1 != (uint)(0))
            {
                dest.int1 = src.int1;
            }
            if (src.int2 != (uint)(0))
            {
                dest.int2 = src.int2;
            }
            if (src.match_id != (uint)(0))
            {
                dest.match_id = src.match_id;
            }
            if (src.golbematch != (uint)(0))
            {
                dest.golbematch = src.golbematch;
            }
        }
    }
}
namespace game_common.net_msg
{
    /// <summary>
    /// Copy and Merge for the globe-match response. Merge skips any of result, waittime and
    /// battletype that is 0, so a zero result in src leaves dest's result unchanged.
    /// </summary>
    public class MsgResponseGlobeMatchHelper
    {
        public static void Copy(global::game_common.net_msg.MsgResponseGlobeMatch dest, global::game_common.net_msg.MsgResponseGlobeMatch src)
        {
            dest.result = src.result;
            dest.waittime = src.waittime;
            dest.battletype = src.battletype;
        }

        public static void Merge(global::game_common.net_msg.MsgResponseGlobeMatch dest, global::game_common.net_msg.MsgResponseGlobeMatch src)
        {
            if (src.result != (uint)(0))
            {
                dest.result = src.result;
            }
            if (src.waittime != (uint)(0))
            {
                dest.waittime = src.waittime;
            }
            if (src.battletype != (uint)(0))
            {
                dest.battletype = src.battletype;
            }
        }
    }
}
namespace game_common.net_msg
{
    /// <summary>
    /// Single-field helper; Merge ignores a zero result.
    /// </summary>
    public class MsgCancelGlobeMatchHelper
    {
        public static void Copy(global::game_common.net_msg.MsgCancelGlobeMatch dest, global::game_common.net_msg.MsgCancelGlobeMatch src)
        {
            dest.result = src.result;
        }

        public static void Merge(global::game_common.net_msg.MsgCancelGlobeMatch dest, global::game_common.net_msg.MsgCancelGlobeMatch src)
        {
            if (src.result != (uint)(0))
            {
                dest.result = src.result;
            }
        }
    }
}
namespace game_common.net_msg
{
    /// <summary>
    /// Copy and Merge for the enter-dungeon response, which mixes numeric fields with the string
    /// fields failreason and ip.
    /// </summary>
    public class MsgResponseEnterDungeonHelper
    {
        public static void Copy(global::game_common.net_msg.MsgResponseEnterDungeon dest, global::game_common.net_msg.MsgResponseEnterDungeon src)
        {
            dest.dungeonid = src.dungeonid;
            dest.failreason = src.failreason;
            dest.framestart = src.framestart;
            dest.frameleft = src.frameleft;
            dest.otherlineid = src.otherlineid;
            dest.ip = src.ip;
            dest.port = src.port;
            dest.sceneid = src.sceneid;
            dest.battletype = src.battletype;
            dest.view_dungeon = src.view_dungeon;
            dest.int1 = src.int1;
            dest.int2 = src.int2;
            dest.match_id = src.match_id;
        }

        /// <summary>
        /// Strings are skipped only when they equal the empty string, and numbers only when they
        /// are 0. For example, a src with ip "" and port 0 keeps dest's address, while a src with a
        /// non-empty ip but port 0 changes only the ip.
        /// </summary>
        public static void Merge(global::game_common.net_msg.MsgResponseEnterDungeon dest, global::game_common.net_msg.MsgResponseEnterDungeon src)
        {
            if (src.dungeonid != (uint)(0))
            {
                dest.dungeonid = src.dungeonid;
            }
            if (src.failreason != (string)string.Empty)
            {
                dest.failreason = src.failreason;
            }
            if (src.framestart != (uint)(0))
            {
                dest.framestart = src.framestart;
            }
            if (src.frameleft != (uint)(0))
            {
                dest.frameleft = src.frameleft;
            }
            if (src.otherlineid != (uint)(0))
            {
                dest.otherlineid = src.otherlineid;
            }
            if (src.ip != (string)string.Empty)
            {
                dest.ip = src.ip;
            }
            if (src.port != (uint)(0))
            {
                dest.port = src.port;
            }
            if (src.sceneid != (uint)(0))
            {
                dest.sceneid = src.sceneid;
            }
            if (src.battletype != (uint)(0))
            {
                dest.battletype = src.battletype;
            }
            if (src.view_dungeon != (uint)(0))
            {
                dest.view_dungeon = src.view_dungeon;
            }
            if (src.int1 != (uint)(0))
            {
                dest.int1 = src.int1;
            }
            if (src.int2 != (uint)(0))
            {
                dest.int2 = src.int2;
            }
            if (src.match_id != (uint)(0))
            {
                dest.match_id = src.match_id;
            }
        }
    }
}
namespace game_common.net_msg
{
    /// <summary>
    /// Copy and Merge for the change-line notice, which carries the enter-response fields from
    /// otherlineid through match_id plus rejoin_key.
    /// </summary>
    public class MsgNotifyChangeLineHelper
    {
        public static void Copy(global::game_common.net_msg.MsgNotifyChangeLine dest, global::game_common.net_msg.MsgNotifyChangeLine src)
        {
            dest.otherlineid = src.otherlineid;
            dest.ip = src.ip;
            dest.port = src.port;
            dest.sceneid = src.sceneid;
            dest.battletype = src.battletype;
            dest.view_dungeon = src.view_dungeon;
            dest.int1 = src.int1;
            dest.int2 = src.int2;
            dest.match_id = src.match_id;
            dest.rejoin_key = src.rejoin_key;
        }

        /// <summary>
        /// Each field is merged independently with the usual 0 or empty-string sentinel, so a
        /// rejoin_key of 0 keeps dest's key.
        /// </summary>
        public static void Merge(global::game_common.net_msg.MsgNotifyChangeLine dest, global::game_common.net_msg.MsgNotifyChangeLine src)
        {
            if (src.otherlineid != (uint)(0))
            {
                dest.otherlineid = src.otherlineid;
            }
            if (src.ip != (string)string.Empty)
            {
                dest.ip = src.ip;
            }
            if (src.port != (uint)(0))
            {
                dest.port = src.port;
            }
            if (src.sceneid != (uint)(0))
            {
                dest.sceneid = src.sceneid;
            }
            if (src.battletype != (uint)(0))
            {
                dest.battletype = src.battletype;
            }
            if (src.view_dungeon != (uint)(0))
            {
                dest.view_dungeon = src.view_dungeon;
            }
            if (src.int1 != (uint)(0))
            {
                dest.int1 = src.int1;
            }
            if (src.int2 != (uint)(0))
            {
                dest.int2 = src.int2;
            }
            if (src.match_id != (uint)(0))
            {
                dest.match_id = src.match_id;
            }
            if (src.rejoin_key != (uint)(0))
            {
                dest.rejoin_key = src.rejoin_key;
            }
        }
    }
}
namespace game_common.net_msg
{
    /// <summary>
    /// Both methods have empty bodies, so calling them leaves dest untouched.
    /// </summary>
    public class MsgRequestLoadOverHelper
    {
        public static void Copy(global::game_common.net_msg.MsgRequestLoadOver dest, global::game_common.net_msg.MsgRequestLoadOver src)
        {
        }

        public static void Merge(global::game_common.net_msg.MsgRequestLoadOver dest, global::game_common.net_msg.MsgRequestLoadOver src)
        {
        }
    }
}
namespace game_common.net_msg
{
    /// <summary>
    /// Merge takes framestart and frameleft separately, each only when it is non-zero.
    /// </summary>
    public class MsgResponseLoadOverHelper
    {
        public static void Copy(global::game_common.net_msg.MsgResponseLoadOver dest, global::game_common.net_msg.MsgResponseLoadOver src)
        {
            dest.framestart = src.framestart;
            dest.frameleft = src.frameleft;
        }

        public static void Merge(global::game_common.net_msg.MsgResponseLoadOver dest, global::game_common.net_msg.MsgResponseLoadOver src)
        {
            if (src.framestart != (uint)(0))
            {
                dest.framestart = src.framestart;
            }
            if (src.frameleft != (uint)(0))
            {
                dest.frameleft = src.frameleft;
            }
        }
    }
}
namespace game_common.net_msg
{
    /// <summary>
    /// Copy and Merge for the dungeon invite notice. Merge skips zero numbers and an empty ip.
    /// </summary>
    public class MsgNotifyInviteEnterDungeonHelper
    {
        public static void Copy(global::game_common.net_msg.MsgNotifyInviteEnterDungeon dest, global::game_common.net_msg.MsgNotifyInviteEnterDungeon src)
        {
            dest.dungeonid = src.dungeonid;
            dest.lineid = src.lineid;
            dest.ip = src.ip;
            dest.port = src.port;
        }

        public static void Merge(global::game_common.net_msg.MsgNotifyInviteEnterDungeon dest, global::game_common.net_msg.MsgNotifyInviteEnterDungeon src)
        {
            if (src.dungeonid != (uint)(0))
            {
                dest.dungeonid = src.dungeonid;
            }
            if (src.lineid != (uint)(0))
            {
                dest.lineid = src.lineid;
            }
            if (src.ip != (string)string.Empty)
            {
                dest.ip = src.ip;
            }
            if (src.port != (uint)(0))
            {
                dest.port = src.port;
            }
        }
    }
}
namespace game_common.net_msg
{
    /// <summary>
    /// Both methods have empty bodies and leave dest unchanged.
    /// </summary>
    public class MsgRequestLeaveDungeonHelper
    {
        public static void Copy(global::game_common.net_msg.MsgRequestLeaveDungeon dest, global::game_common.net_msg.MsgRequestLeaveDungeon src)
        {
        }

        public static void Merge(global::game_common.net_msg.MsgRequestLeaveDungeon dest, global::game_common.net_msg.MsgRequestLeaveDungeon src)
        {
        }
    }
}
namespace game_common.net_msg
{
    /// <summary>
    /// Merge keeps dest's failreason when src's is empty. A null failreason is not equal to the
    /// empty string, so it is assigned.
    /// </summary>
    public class MsgResponseLeaveDungeonHelper
    {
        public static void Copy(global::game_common.net_msg.MsgResponseLeaveDungeon dest, global::game_common.net_msg.MsgResponseLeaveDungeon src)
        {
            dest.failreason = src.failreason;
        }

        public static void Merge(global::game_common.net_msg.MsgResponseLeaveDungeon dest, global::game_common.net_msg.MsgResponseLeaveDungeon src)
        {
            if (src.failreason != (string)string.Empty)
            {
                dest.failreason = src.failreason;
            }
        }
    }
}
namespace game_common.net_msg
{
    /// <summary>
    /// Copy and Merge for the player-add notice. The two methods have identical bodies: all four
    /// fields handled are lists, and lists are always replaced, never merged.
    /// </summary>
    public class MsgNotifyPlayerAddHelper
    {
        public static void Copy(global::game_common.net_msg.MsgNotifyPlayerAdd dest, global::game_common.net_msg.MsgNotifyPlayerAdd src)
        {
            // Each DungeonPlayerInfo is deep-copied with DungeonPlayerInfoHelper.Copy, which in
            // turn clones its tank data, bag, medals and buffs.
            dest.data.Clear();
            System.Collections.Generic.List<game_common.net_msg.DungeonPlayerInfo> list_src_data = src.data;
            {
                foreach (game_common.net_msg.DungeonPlayerInfo item in list_src_data)
                {
                    global::game_common.net_msg.DungeonPlayerInfo tmp = new global::game_common.net_msg.DungeonPlayerInfo();
                    game_common.net_msg.DungeonPlayerInfoHelper.Copy(tmp, item);
                    dest.data.Add(tmp);
                }
            }
            // destroyed_items holds plain uints, copied by value.
            dest.destroyed_items.Clear();
            System.Collections.Generic.List<System.UInt32> list_src_destroyed_items = src.destroyed_items;
            {
                foreach (System.UInt32 item in list_src_destroyed_items)
                {
                    dest.destroyed_items.Add(item);
                }
            }
            dest.pick_items.Clear();
            System.Collections.Generic.List<game_common.net_msg.PickItemInfo> list_src_pick_items = src.pick_items;
            {
                foreach (game_common.net_msg.PickItemInfo item in list_src_pick_items)
                {
                    global::game_common.net_msg.PickItemInfo tmp = new global::game_common.net_msg.PickItemInfo();
                    game_common.net_msg.PickItemInfoHelper.Copy(tmp, item);
                    dest.pick_items.Add(tmp);
                }
            }
            // Crew entries are cloned through DungeonCrewInfoHelper.Copy, so their skill lists are
            // independent of src.
            dest.crewinfos.Clear();
            System.Collections.Generic.List<game_common.net_msg.DungeonCrewInfo> list_src_crewinfos = src.crewinfos;
            {
                foreach (game_common.net_msg.DungeonCrewInfo item in list_src_crewinfos)
                {
                    global::game_common.net_msg.DungeonCrewInfo tmp = new global::game_common.net_msg.DungeonCrewInfo();
                    game_common.net_msg.DungeonCrewInfoHelper.Copy(tmp, item);
                    dest.crewinfos.Add(tmp);
                }
            }
        }

        /// <summary>
        /// Replaces dest's four lists exactly as Copy does. Player entries are cloned with
        /// DungeonPlayerInfoHelper.Copy rather than merged, so a src with an empty data list
        /// empties dest.data.
        /// </summary>
        public static void Merge(global::game_common.net_msg.MsgNotifyPlayerAdd dest, global::game_common.net_msg.MsgNotifyPlayerAdd src)
        {
            dest.data.Clear();
            System.Collections.Generic.List<game_common.net_msg.DungeonPlayerInfo> list_src_data = src.data;
            {
                foreach (game_common.net_msg.DungeonPlayerInfo item in list_src_data)
                {
                    global::game_common.net_msg.DungeonPlayerInfo tmp = new global::game_common.net_msg.DungeonPlayerInfo();
                    game_common.net_msg.DungeonPlayerInfoHelper.Copy(tmp, item);
                    dest.data.Add(tmp);
                }
            }
            dest.destroyed_items.Clear();
            System.Collections.Generic.List<System.UInt32> list_src_destroyed_items = src.destroyed_items;
            {
                foreach (System.UInt32 item in list_src_destroyed_items)
                {
                    dest.destroyed_items.Add(item);
                }
            }
            dest.pick_items.Clear();
            System.Collections.Generic.List<game_common.net_msg.PickItemInfo> list_src_pick_items = src.pick_items;
            {
                foreach (game_common.net_msg.PickItemInfo item in list_src_pick_items)
                {
                    global::game_common.net_msg.PickItemInfo tmp = new global::game_common.net_msg.PickItemInfo();
                    game_common.net_msg.PickItemInfoHelper.Copy(tmp, item);
                    dest.pick_items.Add(tmp);
                }
            }
            dest.crewinfos.Clear();
            System.Collections.Generic.List<game_common.net_msg.DungeonCrewInfo> list_src_crewinfos = src.crewinfos;
            {
                foreach (game_common.net_msg.DungeonCrewInfo item in list_src_crewinfos)
                {
                    global::game_common.net_msg.DungeonCrewInfo tmp = new global::game_common.net_msg.DungeonCrewInfo();
                    game_common.net_msg.DungeonCrewInfoHelper.Copy(tmp, item);
                    dest.crewinfos.Add(tmp);
                }
            }
        }
    }
}
namespace game_common.net_msg
{
    /// <summary>
    /// Single-field helper for the player-leave notice; Merge ignores a playerid of 0.
    /// </summary>
    public class MsgNotifyPlayerLeaveHelper
    {
        public static void Copy(global::game_common.net_msg.MsgNotifyPlayerLeave dest, global::game_common.net_msg.MsgNotifyPlayerLeave src)
        {
            dest.playerid = src.playerid;
        }

        public static void Merge(global::game_common.net_msg.MsgNotifyPlayerLeave dest, global::game_common.net_msg.MsgNotifyPlayerLeave src)
        {
            if (src.playerid != (uint)(0))
            {
                dest.playerid = src.playerid;
            }
        }
    }
}
