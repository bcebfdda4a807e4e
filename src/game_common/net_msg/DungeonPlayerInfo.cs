/*
 * Carries one player's dungeon state as a protobuf message, with hand-written Read and Write
 * methods that map each numbered field to a public member. The constructor puts a fixed message id
 * into the inherited _MsgId. Write emits fields in ascending field-number order and skips any
 * field that still holds its absent value: zero for uint fields, -1 for int and float fields, the
 * empty string for strings, and no entries for lists. Read walks field headers until the message
 * ends; it overwrites scalars, appends to lists, fills an existing tankdata in place and skips
 * unknown numbers. Fields that are absent from the stream are never touched, so the result of Read
 * depends on the state of the instance before the call.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace game_common.net_msg {

  #region Messages
  /// <summary>
  /// Field numbers are kept in three places by hand: the ProtoMember attributes, the case labels in
  /// Read and the headers in Write. If one is renumbered without the others, values land in the
  /// wrong member or are skipped as unknown.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DungeonPlayerInfo")]
  public class DungeonPlayerInfo : ProtoBuf.Net.Msg {
    public DungeonPlayerInfo(){
      // Every instance gets the same id in the inherited _MsgId field, including instances created
      // only to be filled by Read.
      this._MsgId = (uint)186253294;
    }

    /// <summary>
    /// uint fields use 0 as their absent value. Write leaves out 0, and Read leaves the member
    /// untouched when the field is missing, so the receiver cannot tell a 0 from a field that was
    /// never set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint player_id;

    /// <summary>
    /// tankdata stays null until it is assigned or field 2 arrives. Write emits it only when it is
    /// non-null, and Read fills an existing object rather than replacing it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tankdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::game_common.net_msg.TankData tankdata;

    /// <summary>
    /// Field numbers jump from 2 to 16 here, and the declaration order does not follow the numbers.
    /// Write emits by number, so where a member sits in the class has no effect on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"destroy_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint destroy_count;

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"dead_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dead_count;

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"add_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint add_score;

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"add_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint add_gold;

    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"add_coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint add_coin;

    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"add_energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint add_energy;

    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"fire_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fire_count;

    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"hit_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hit_count;

    /// <summary>
    /// hit_rate travels as its own value. Nothing in this class derives it from fire_count and
    /// hit_count, so the sender has to fill it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"hit_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hit_rate;

    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint exp;

    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"controll_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint controll_id;

    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level;

    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"damagesum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint damagesum;

    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"hitman_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hitman_id;

    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint camp;

    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"head_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint head_type;

    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"viplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint viplevel;

    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"crewexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint crewexp;

    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"item34num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint item34num;

    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"left34time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint left34time;

    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"robottypeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint robottypeid;

    [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"robot_btaale", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint robot_btaale;

    /// <summary>
    /// buf_type is readonly and created at construction, so it is never null. Write sends each
    /// entry under its own field-3 header, and Read accepts both that layout and a packed block.
    /// </summary>
    [ProtoBuf.ProtoMember(3, Name=@"buf_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public readonly scg::List<uint> buf_type = new scg::List<uint>();

  
    /// <summary>
    /// Float and int fields start at -1, which serves as their absent value. Write skips -1, so a
    /// real -1 cannot be sent, and a receiver that never sees the field keeps its own -1. Unlike
    /// the uint fields, 0 is sent. The DefaultValue attributes repeat these values and must stay in
    /// line with the initializers and with the checks in Write.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(-1f)]
    public float pos_x = -1f;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"pos_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(-1f)]
    public float pos_z = -1f;

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"face_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(-1f)]
    public float face_x = -1f;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"face_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(-1f)]
    public float face_z = -1f;

    /// <summary>
    /// WriteInt32 sends negative values other than -1 as varints, and protobuf's varint encoding
    /// takes ten bytes for any negative number. A born_place of -2 therefore costs more on the wire
    /// than one of 200.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"born_place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int born_place = -1;

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int hp = -1;

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int state = -1;

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int gold = -1;

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int score = -1;

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int coin = -1;

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int energy = -1;

    /// <summary>
    /// Strings use the empty string as their absent value, so an empty name is never sent and the
    /// receiver keeps its own "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name = "";

    /// <summary>
    /// Each bagdata entry is a separate length-delimited field 31 holding one TimeData. The order
    /// of the entries is preserved on the wire and in Read.
    /// </summary>
    [ProtoBuf.ProtoMember(31, Name=@"bagdata", DataFormat = ProtoBuf.DataFormat.Default)]
    public readonly scg::List<game_common.net_msg.TimeData> bagdata = new scg::List<game_common.net_msg.TimeData>();

  
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name="guildname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guildname = "";

    /// <summary>
    /// medal holds the same element type as bagdata. Only the field numbers, 33 versus 31, keep the
    /// two lists apart.
    /// </summary>
    [ProtoBuf.ProtoMember(33, Name=@"medal", DataFormat = ProtoBuf.DataFormat.Default)]
    public readonly scg::List<game_common.net_msg.TimeData> medal = new scg::List<game_common.net_msg.TimeData>();

  
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"goldammo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int goldammo = -1;

    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"repairkit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int repairkit = -1;

    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"smokeammo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int smokeammo = -1;

    /// <summary>
    /// rewardtype follows the same rules as buf_type: it is written unpacked and read in either the
    /// packed or the unpacked layout.
    /// </summary>
    [ProtoBuf.ProtoMember(38, Name=@"rewardtype", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public readonly scg::List<uint> rewardtype = new scg::List<uint>();

    /// <summary>
    /// buf_list entries are nested BufferData messages, each under its own field-40 header.
    /// </summary>
    [ProtoBuf.ProtoMember(40, Name=@"buf_list", DataFormat = ProtoBuf.DataFormat.Default)]
    public readonly scg::List<game_common.net_msg.BufferData> buf_list = new scg::List<game_common.net_msg.BufferData>();

  
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int skillid = -1;

    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"skillcd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int skillcd = -1;

    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name="usingcustomhead", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string usingcustomhead = "";

  /// <summary>
  /// Read fills this instance from the reader's current message. It does not reset members first,
  /// so reading into a used instance mixes old values with new ones.
  /// </summary>
  public override void Read(pb::ProtoReader reader){
      int num;
      // ReadFieldHeader returns the next field number, or 0 at the end of the message or sub-item,
      // which ends the loop. Fields may arrive in any order and more than once; for scalars the
      // last occurrence wins.
      while((num = reader.ReadFieldHeader()) > 0){
          switch(num){
              case 1: 
                  this.player_id = (uint) reader.ReadUInt32();
                  break;
              case 2: 
              {
                  // StartSubItem reads the length prefix and confines the reader to the nested
                  // bytes. The token it returns has to reach EndSubItem so that reading resumes
                  // right after those bytes.
                  var __t = pb::ProtoReader.StartSubItem(reader);
                  // An existing tankdata is reused. A second field 2, or a Read into a filled
                  // instance, therefore merges into it instead of starting fresh.
                  if(this.tankdata == null) this.tankdata = new game_common.net_msg.TankData();
                  this.tankdata.Read(reader);
                  pb::ProtoReader.EndSubItem(__t, reader);
              } break;
              case 3: 
              {
                  // A wire type other than String means the unpacked layout, with one varint per
                  // header. For example, two field-3 headers carrying 5 and 9 add 5 and then 9.
                  if (reader.WireType != pb::WireType.String)
                  {
                    // The loop uses TryReadFieldHeader, which consumes the next header only when
                    // it is field 3 again, so adjacent repeats are read here. A later field 3 that
                    // is not adjacent comes back through the outer switch and is appended as well.
                    int fn = reader.FieldNumber;
                    do
                    {
                      this.buf_type.Add((uint) reader.ReadUInt32());
                    } while (reader.TryReadFieldHeader(fn));
                  } else {
                    // Wire type String means a packed block: a single length prefix followed by
                    // varints. A block holding 5 and 9 adds both, and HasSubValue stops the loop
                    // at the end of the block.
                    var __t = pb::ProtoReader.StartSubItem(reader);
                    while (pb::ProtoReader.HasSubValue(pb::WireType.Variant, reader))
                    {
                      this.buf_type.Add((uint) reader.ReadUInt32());
                    }

                    // EndSubItem must run after the packed values so that the reader continues
                    // with the next field header of the outer message.
                    pb::ProtoReader.EndSubItem(__t, reader);
                  }
              } break;
              // ReadSingle matches the fixed32 encoding that Write uses for the four float fields,
              // four bytes each.
              case 4: 
                  this.pos_x = (float) reader.ReadSingle();
                  break;
              case 5: 
                  this.pos_z = (float) reader.ReadSingle();
                  break;
              case 6: 
                  this.face_x = (float) reader.ReadSingle();
                  break;
              case 7: 
                  this.face_z = (float) reader.ReadSingle();
                  break;
              case 8: 
                  this.born_place = (int) reader.ReadInt32();
                  break;
              case 9: 
                  this.hp = (int) reader.ReadInt32();
                  break;
              case 10: 
                  this.state = (int) reader.ReadInt32();
                  break;
              case 11: 
                  this.gold = (int) reader.ReadInt32();
                  break;
              case 12: 
                  this.score = (int) reader.ReadInt32();
                  break;
              case 13: 
                  this.coin = (int) reader.ReadInt32();
                  break;
              case 14: 
                  this.energy = (int) reader.ReadInt32();
                  break;
              // The string read here replaces any earlier name. When field 15 is absent, the
              // initializer's "" stays.
              case 15: 
                  this.name = reader.ReadString();
                  break;
              // The uint fields from 16 to 30 are plain varints. Repeats overwrite each other and
              // never accumulate, so the last destroy_count wins.
              case 16: 
                  this.destroy_count = (uint) reader.ReadUInt32();
                  break;
              case 17: 
                  this.dead_count = (uint) reader.ReadUInt32();
                  break;
              case 18: 
                  this.add_score = (uint) reader.ReadUInt32();
                  break;
              case 19: 
                  this.add_gold = (uint) reader.ReadUInt32();
                  break;
              case 20: 
                  this.add_coin = (uint) reader.ReadUInt32();
                  break;
              case 21: 
                  this.add_energy = (uint) reader.ReadUInt32();
                  break;
              case 22: 
                  this.fire_count = (uint) reader.ReadUInt32();
                  break;
              case 23: 
                  this.hit_count = (uint) reader.ReadUInt32();
                  break;
              case 24: 
                  this.hit_rate = (uint) reader.ReadUInt32();
                  break;
              case 25: 
                  this.exp = (uint) reader.ReadUInt32();
                  break;
              case 26: 
                  this.controll_id = (uint) reader.ReadUInt32();
                  break;
              case 27: 
                  this.level = (uint) reader.ReadUInt32();
                  break;
              case 28: 
                  this.damagesum = (uint) reader.ReadUInt32();
                  break;
              case 29: 
                  this.hitman_id = (uint) reader.ReadUInt32();
                  break;
              case 30: 
                  this.camp = (uint) reader.ReadUInt32();
                  break;
              case 31: 
              {
                  // fn keeps the number 31 so that adjacent bagdata entries are read in one loop.
                  // Entries that are not adjacent re-enter this case through the outer switch.
                  var fn = reader.FieldNumber;
                  do {
                    // Each element gets a fresh TimeData, unlike tankdata, and is appended.
                    // Reading into an instance that already has entries therefore adds to the list
                    // instead of replacing it.
                    var __t = pb::ProtoReader.StartSubItem(reader);
                    var item = new game_common.net_msg.TimeData();
                    item.Read(reader);
                    this.bagdata.Add(item);
                    // EndSubItem closes each element before TryReadFieldHeader looks for the next
                    // one. Reversing that order would read the next header from inside the
                    // element.
                    pb::ProtoReader.EndSubItem(__t, reader);
                  } while(reader.TryReadFieldHeader(fn));
              } break;
              case 32: 
                  this.guildname = reader.ReadString();
                  break;
              // medal uses the same append-per-element pattern as bagdata, with field 33.
              case 33: 
              {
                  var fn = reader.FieldNumber;
                  do {
                    var __t = pb::ProtoReader.StartSubItem(reader);
                    var item = new game_common.net_msg.TimeData();
                    item.Read(reader);
                    this.medal.Add(item);
                    pb::ProtoReader.EndSubItem(__t, reader);
                  } while(reader.TryReadFieldHeader(fn));
              } break;
              case 34: 
                  this.goldammo = (int) reader.ReadInt32();
                  break;
              case 35: 
                  this.repairkit = (int) reader.ReadInt32();
                  break;
              case 36: 
                  this.smokeammo = (int) reader.ReadInt32();
                  break;
              case 37: 
                  this.head_type = (uint) reader.ReadUInt32();
                  break;
              // rewardtype accepts both layouts, the same way buf_type does in case 3.
              case 38: 
              {
                  if (reader.WireType != pb::WireType.String)
                  {
                    int fn = reader.FieldNumber;
                    do
                    {
                      this.rewardtype.Add((uint) reader.ReadUInt32());
                    } while (reader.TryReadFieldHeader(fn));
                  } else {
                    var __t = pb::ProtoReader.StartSubItem(reader);
                    while (pb::ProtoReader.HasSubValue(pb::WireType.Variant, reader))
                    {
                      this.rewardtype.Add((uint) reader.ReadUInt32());
                    }

                    pb::ProtoReader.EndSubItem(__t, reader);
                  }
              } break;
              case 39: 
                  this.viplevel = (uint) reader.ReadUInt32();
                  break;
              // buf_list entries are built as new BufferData objects and appended in arrival
              // order.
              case 40: 
              {
                  var fn = reader.FieldNumber;
                  do {
                    var __t = pb::ProtoReader.StartSubItem(reader);
                    var item = new game_common.net_msg.BufferData();
                    item.Read(reader);
                    this.buf_list.Add(item);
                    pb::ProtoReader.EndSubItem(__t, reader);
                  } while(reader.TryReadFieldHeader(fn));
              } break;
              case 41: 
                  this.skillid = (int) reader.ReadInt32();
                  break;
              case 42: 
                  this.skillcd = (int) reader.ReadInt32();
                  break;
              case 43: 
                  this.crewexp = (uint) reader.ReadUInt32();
                  break;
              case 44: 
                  this.item34num = (uint) reader.ReadUInt32();
                  break;
              case 45: 
                  this.left34time = (uint) reader.ReadUInt32();
                  break;
              case 46: 
                  this.usingcustomhead = reader.ReadString();
                  break;
              case 47: 
                  this.robottypeid = (uint) reader.ReadUInt32();
                  break;
              case 48: 
                  this.robot_btaale = (uint) reader.ReadUInt32();
                  break;
              // Any number not listed, such as 49, is skipped according to its wire type. It
              // neither fails the read nor shifts the fields that follow it.
              default:
                  reader.SkipField();
                  break;
          }
      }
  }
  
  /// <summary>
  /// Write emits fields in ascending number order. Reading the output into a new instance gives the
  /// same values, because every omitted field equals the initial value the new instance already
  /// holds.
  /// </summary>
  public override void Write(pb::ProtoWriter writer){
    if(this.player_id != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.player_id, writer);
    }
    // The nested message is written only when tankdata is set; a null tankdata sends no field 2 at
    // all.
    if(this.tankdata != null) {
      pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.String, writer);
      // StartSubItem opens a length-delimited section for the nested message, and EndSubItem
      // closes it with the returned token. The two calls must stay paired around the nested Write.
      var __t = pb::ProtoWriter.StartSubItem(this.tankdata, writer);
      this.tankdata.Write(writer);
      pb::ProtoWriter.EndSubItem(__t, writer);
    }
    // The list is created at construction and never replaced, so this null check always passes. An
    // empty list simply writes nothing.
    if (this.buf_type != null) {
      foreach (var buf_type_item in this.buf_type) {
        // Entries are written unpacked, with a header before each value. The list [5, 9] becomes
        // field 3 = 5 followed by field 3 = 9.
        pb::ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        pb::ProtoWriter.WriteUInt32((uint) buf_type_item, writer);
      }
    }
    // The comparison with -1f is exact, so a coordinate such as -1.0001 is still sent, while
    // exactly -1 is dropped.
    if(this.pos_x != -1f) {
      pb::ProtoWriter.WriteFieldHeader(4, pb::WireType.Fixed32, writer);
      pb::ProtoWriter.WriteSingle((float) this.pos_x, writer);
    }
    if(this.pos_z != -1f) {
      pb::ProtoWriter.WriteFieldHeader(5, pb::WireType.Fixed32, writer);
      pb::ProtoWriter.WriteSingle((float) this.pos_z, writer);
    }
    if(this.face_x != -1f) {
      pb::ProtoWriter.WriteFieldHeader(6, pb::WireType.Fixed32, writer);
      pb::ProtoWriter.WriteSingle((float) this.face_x, writer);
    }
    if(this.face_z != -1f) {
      pb::ProtoWriter.WriteFieldHeader(7, pb::WireType.Fixed32, writer);
      pb::ProtoWriter.WriteSingle((float) this.face_z, writer);
    }
    // Each int field goes out only when it differs from -1, so values of 0 are sent.
    if(this.born_place != -1) {
      pb::ProtoWriter.WriteFieldHeader(8, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteInt32((int) this.born_place, writer);
    }
    if(this.hp != -1) {
      pb::ProtoWriter.WriteFieldHeader(9, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteInt32((int) this.hp, writer);
    }
    if(this.state != -1) {
      pb::ProtoWriter.WriteFieldHeader(10, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteInt32((int) this.state, writer);
    }
    if(this.gold != -1) {
      pb::ProtoWriter.WriteFieldHeader(11, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteInt32((int) this.gold, writer);
    }
    if(this.score != -1) {
      pb::ProtoWriter.WriteFieldHeader(12, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteInt32((int) this.score, writer);
    }
    if(this.coin != -1) {
      pb::ProtoWriter.WriteFieldHeader(13, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteInt32((int) this.coin, writer);
    }
    if(this.energy != -1) {
      pb::ProtoWriter.WriteFieldHeader(14, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteInt32((int) this.energy, writer);
    }
    // An empty name is not sent, and the receiver's own "" stands in for it.
    if(this.name != string.Empty) {
      pb::ProtoWriter.WriteFieldHeader(15, pb::WireType.String, writer);
      pb::ProtoWriter.WriteString((string) this.name, writer);
    }
    // Zero counts are omitted; a receiver that starts from a new instance reads them back as 0.
    if(this.destroy_count != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(16, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.destroy_count, writer);
    }
    if(this.dead_count != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(17, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.dead_count, writer);
    }
    if(this.add_score != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(18, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.add_score, writer);
    }
    if(this.add_gold != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(19, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.add_gold, writer);
    }
    if(this.add_coin != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(20, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.add_coin, writer);
    }
    if(this.add_energy != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(21, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.add_energy, writer);
    }
    if(this.fire_count != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(22, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.fire_count, writer);
    }
    if(this.hit_count != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(23, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.hit_count, writer);
    }
    if(this.hit_rate != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(24, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.hit_rate, writer);
    }
    if(this.exp != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(25, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.exp, writer);
    }
    if(this.controll_id != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(26, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.controll_id, writer);
    }
    if(this.level != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(27, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.level, writer);
    }
    if(this.damagesum != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(28, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.damagesum, writer);
    }
    if(this.hitman_id != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(29, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.hitman_id, writer);
    }
    if(this.camp != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(30, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.camp, writer);
    }
    // Each entry is written as its own field 31 in list order, and Read appends them back in that
    // same order.
    if (this.bagdata != null) {
      foreach (var bagdata_item in this.bagdata) {
        pb::ProtoWriter.WriteFieldHeader(31, pb::WireType.String, writer);
        var __t = pb::ProtoWriter.StartSubItem(bagdata_item, writer);
        bagdata_item.Write(writer);
        pb::ProtoWriter.EndSubItem(__t, writer);
      }
    }
    if(this.guildname != string.Empty) {
      pb::ProtoWriter.WriteFieldHeader(32, pb::WireType.String, writer);
      pb::ProtoWriter.WriteString((string) this.guildname, writer);
    }
    // medal entries follow the bagdata pattern under field 33.
    if (this.medal != null) {
      foreach (var medal_item in this.medal) {
        pb::ProtoWriter.WriteFieldHeader(33, pb::WireType.String, writer);
        var __t = pb::ProtoWriter.StartSubItem(medal_item, writer);
        medal_item.Write(writer);
        pb::ProtoWriter.EndSubItem(__t, writer);
      }
    }
    // The item counts from 34 to 36 use -1 as absent, so a count of 0 is still sent.
    if(this.goldammo != -1) {
      pb::ProtoWriter.WriteFieldHeader(34, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteInt32((int) this.goldammo, writer);
    }
    if(this.repairkit != -1) {
      pb::ProtoWriter.WriteFieldHeader(35, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteInt32((int) this.repairkit, writer);
    }
    if(this.smokeammo != -1) {
      pb::ProtoWriter.WriteFieldHeader(36, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteInt32((int) this.smokeammo, writer);
    }
    if(this.head_type != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(37, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.head_type, writer);
    }
    // rewardtype is written unpacked, one field-38 header per entry.
    if (this.rewardtype != null) {
      foreach (var rewardtype_item in this.rewardtype) {
        pb::ProtoWriter.WriteFieldHeader(38, ProtoBuf.WireType.Variant, writer);
        pb::ProtoWriter.WriteUInt32((uint) rewardtype_item, writer);
      }
    }
    if(this.viplevel != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(39, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.viplevel, writer);
    }
    // buf_list entries are each wrapped in a length-delimited field 40.
    if (this.buf_list != null) {
      foreach (var buf_list_item in this.buf_list) {
        pb::ProtoWriter.WriteFieldHeader(40, pb::WireType.String, writer);
        var __t = pb::ProtoWriter.StartSubItem(buf_list_item, writer);
        buf_list_item.Write(writer);
        pb::ProtoWriter.EndSubItem(__t, writer);
      }
    }
    // skillid and skillcd use -1 as absent, the same as the other int fields.
    if(this.skillid != -1) {
      pb::ProtoWriter.WriteFieldHeader(41, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteInt32((int) this.skillid, writer);
    }
    if(this.skillcd != -1) {
      pb::ProtoWriter.WriteFieldHeader(42, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteInt32((int) this.skillcd, writer);
    }
    if(this.crewexp != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(43, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.crewexp, writer);
    }
    if(this.item34num != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(44, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.item34num, writer);
    }
    if(this.left34time != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(45, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.left34time, writer);
    }
    // A non-empty usingcustomhead goes out as a length-prefixed string, and an empty one is
    // skipped.
    if(this.usingcustomhead != string.Empty) {
      pb::ProtoWriter.WriteFieldHeader(46, pb::WireType.String, writer);
      pb::ProtoWriter.WriteString((string) this.usingcustomhead, writer);
    }
    if(this.robottypeid != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(47, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.robottypeid, writer);
    }
    // Field 48 is written last, which keeps the ascending number order that the rest of Write
    // follows.
    if(this.robot_btaale != default(uint)) {
      pb::ProtoWriter.WriteFieldHeader(48, pb::WireType.Variant, writer);
      pb::ProtoWriter.WriteUInt32((uint) this.robot_btaale, writer);
    }
  }
  
  }
  
  #endregion

}

#pragma warning restore 1591, 0612, 3021
#endregion
