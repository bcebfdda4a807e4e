/*
 * Holds one player's saved state as a protobuf message and converts it to and from the protobuf
 * wire format by hand. Read takes field headers from a ProtoBuf.ProtoReader until none remain. It
 * dispatches on the field number, appends nested messages and repeated values to the lists, and
 * skips numbers it does not know. Write goes through the fields in ascending field-number order
 * and emits a scalar or string only when it differs from its default. Each list element gets its
 * own header, and the byte arrays and the nested friends message are written whenever they are
 * non-null. Nested types are handled by calling their own Read and Write between StartSubItem and
 * EndSubItem, and the constructor only assigns a fixed value to the inherited _MsgId.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace game_common.net_msg
{
  /// <summary>
  /// The wire layout is stated twice: once by the ProtoMember attributes and again by the
  /// hand-written Read and Write below. Adding, renumbering or retyping a field means changing the
  /// attribute, the matching Read case and the Write header together. Otherwise a value written
  /// under one number is read back under another.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerData")]
  public class PlayerData : global::ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Each optional scalar follows one rule kept in three places: the DefaultValue attribute, the
    /// field's initial value, and the comparison in Write that skips the field when it equals that
    /// value. For playerid the default is 0, so an id of 0 produces no bytes, and a reader sees it
    /// as absent and leaves its own field at 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint playerid;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gender;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"regtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint regtime;

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gmflag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gmflag;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level;

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"platformid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint platformid;

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"areaid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint areaid;

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"reg_areaid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reg_areaid;

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"login_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint login_times;

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"login_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint login_sec;

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"last_login_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint last_login_time;

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"game_time_of_day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint game_time_of_day;

    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"last_login_line", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint last_login_line;

    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"goldnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint goldnum;

    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"coinnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint coinnum;

    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"goldhistory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint goldhistory;

    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"coinhistory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint coinhistory;

    /// <summary>
    /// experience is the one double in the message. Read uses ReadDouble, and Write sends it as an
    /// 8-byte Fixed64 value after the header 0xC9 0x01, since (25 &lt;&lt; 3) | 1 = 201.
    /// </summary>
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double experience;

    /// <summary>
    /// Signed int fields such as energy go out through WriteInt32 as varints. Under protobuf int32
    /// encoding a negative value is sign-extended, so energy = -1 takes ten bytes while energy = 1
    /// takes one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int energy;

    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"fighting_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fighting_value;

    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"curtanktype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int curtanktype;

    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int score;

    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"last_quest_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint last_quest_time;

    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"cur_quest_wave", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cur_quest_wave;

    /// <summary>
    /// activity_data, extra_data and crewdata are opaque byte blobs that Read stores as they
    /// arrive. Write emits them whenever the reference is non-null, so null means absent, while an
    /// empty array is still written as a zero-length field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"activity_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] activity_data;

    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"cal_energy_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cal_energy_time;

    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"logout_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint logout_time;

    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"totalmoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint totalmoney;

    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"first_pay_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint first_pay_time;

    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"last_pay_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint last_pay_time;

    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"login_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint login_level;

    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint contribution;

    [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"contribution_day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint contribution_day;

    [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"fighting_capacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fighting_capacity;

    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"viplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint viplevel;

    [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"vipexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint vipexp;

    [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"last_score_in_ranklist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int last_score_in_ranklist;

    [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"competition_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint competition_level;

    [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"game_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint game_times;

    [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"kill_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint kill_count;

    [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"destroy_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint destroy_count;

    [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"win_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint win_rate;

    [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"guild_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint guild_flag;

    /// <summary>
    /// friends starts out null and is the only single nested message. Write omits it while it is
    /// null. Read creates it the first time field 67 appears and reads any further occurrences into
    /// that same object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name=@"friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PlayerFriends))]
    public PlayerFriends friends;

    [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name=@"guild_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint guild_point;

    [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name=@"extra_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] extra_data;

    [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name=@"crewdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] crewdata;

    /// <summary>
    /// String fields start as "" and Write skips them when they equal "". An empty name and a
    /// missing one therefore look the same on the wire, and both read back as "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name = "";

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username = "";

    /// <summary>
    /// headtype is the one uint with a nonzero default. For example, headtype 9999 writes nothing
    /// and a fresh reader keeps its own initial 9999; headtype 0 is written as 0x40 0x00 and read
    /// back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"headtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(9999L)]
    public uint headtype = 9999;

    /// <summary>
    /// Repeated fields are readonly lists created with the object, and Read only appends to them.
    /// Reading into an instance that already holds entries keeps the old ones ahead of the new.
    /// Write emits one header and sub-message per element, so an empty list emits nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(27, Name=@"tankdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<TankData> tankdata = new global::System.Collections.Generic.List<TankData>();

    [global::ProtoBuf.ProtoMember(31, Name=@"questdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<QuestData> questdata = new global::System.Collections.Generic.List<QuestData>();

    [global::ProtoBuf.ProtoMember(37, Name=@"mail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<MailData> mail = new global::System.Collections.Generic.List<MailData>();

    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"platform_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string platform_name = "";

    /// <summary>
    /// gm_add_item_ids is the only repeated numeric field. Read accepts it in packed or unpacked
    /// form, while Write emits it unpacked, one header per id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(43, Name=@"gm_add_item_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public readonly global::System.Collections.Generic.List<uint> gm_add_item_ids = new global::System.Collections.Generic.List<uint>();

    /// <summary>
    /// Each voucher string is its own length-delimited entry under field 44 or 45. Read appends
    /// them in arrival order, so duplicates are kept.
    /// </summary>
    [global::ProtoBuf.ProtoMember(44, Name=@"voucher_used", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<string> voucher_used = new global::System.Collections.Generic.List<string>();

    [global::ProtoBuf.ProtoMember(45, Name=@"voucher_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<string> voucher_request = new global::System.Collections.Generic.List<string>();

    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guild_name = "";

    [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"apply_guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string apply_guild = "";

    [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string info = "";

    [global::ProtoBuf.ProtoMember(61, Name=@"blueprintdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<TankBlueprintData> blueprintdata = new global::System.Collections.Generic.List<TankBlueprintData>();

    /// <summary>
    /// maketanktemp holds the same TankData type as tankdata (27) and tanksuperdata (70). The three
    /// lists are told apart only by field number, so Read routes each entry by its number and never
    /// mixes them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(62, Name=@"maketanktemp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<TankData> maketanktemp = new global::System.Collections.Generic.List<TankData>();

    [global::ProtoBuf.ProtoMember(64, Name=@"bagdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<BagData> bagdata = new global::System.Collections.Generic.List<BagData>();

    /// <summary>
    /// limittanknum defaults to 3 in the attribute, the initializer and Write's test. For example,
    /// 3 is not written, while 5 is written as 0x88 0x04 0x05 because (65 &lt;&lt; 3) = 520 encodes
    /// as 0x88 0x04.
    /// </summary>
    [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name=@"limittanknum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(3)]
    public int limittanknum = 3;

    [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name=@"game_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string game_version = "";

    [global::ProtoBuf.ProtoMember(70, Name=@"tanksuperdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<TankData> tanksuperdata = new global::System.Collections.Generic.List<TankData>();

    [global::ProtoBuf.ProtoMember(71, Name=@"buyheaddata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<BuyHeadData> buyheaddata = new global::System.Collections.Generic.List<BuyHeadData>();
    /// <summary>
    /// The field initializers have already run when this body starts. A new instance therefore
    /// holds headtype 9999, limittanknum 3, empty strings, empty lists, and null friends and byte
    /// arrays; the body adds only the fixed _MsgId value.
    /// </summary>
    public PlayerData()
    {
      _MsgId = 593835463;

    }

    /// <summary>
    /// Read decodes one message body from the reader into this instance, field by field, in
    /// whatever order the bytes arrive. It resets nothing first: a field absent from the input
    /// keeps its current value, a scalar seen twice takes the later value, and the list fields
    /// grow. Nested types are decoded by their own Read between StartSubItem and EndSubItem.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      // ReadFieldHeader yields the next field number and returns 0 at the end of the current
      // message, which ends the loop. When this Read runs inside a parent's sub-item, that end is
      // the nested message's length rather than the end of the whole stream.
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          // Plain scalar cases assign directly, so a duplicated field number overwrites the
          // earlier value instead of combining with it.
          case 1:
            playerid = reader.ReadUInt32();
            break;
          case 2:
            name = reader.ReadString();
            break;
          case 3:
            username = reader.ReadString();
            break;
          case 4:
            gender = reader.ReadUInt32();
            break;
          case 5:
            regtime = reader.ReadUInt32();
            break;
          case 6:
            gmflag = reader.ReadUInt32();
            break;
          case 7:
            level = reader.ReadUInt32();
            break;
          case 8:
            // Read assigns whatever value arrives. An explicit 9999 on the wire and an absent
            // field 8 therefore leave headtype in the same state on a fresh instance.
            headtype = reader.ReadUInt32();
            break;
          case 12:
            platformid = reader.ReadUInt32();
            break;
          case 14:
            areaid = reader.ReadUInt32();
            break;
          case 15:
            reg_areaid = reader.ReadUInt32();
            break;
          case 16:
            login_times = reader.ReadUInt32();
            break;
          case 17:
            login_sec = reader.ReadUInt32();
            break;
          case 18:
            last_login_time = reader.ReadUInt32();
            break;
          case 19:
            game_time_of_day = reader.ReadUInt32();
            break;
          case 20:
            last_login_line = reader.ReadUInt32();
            break;
          case 21:
            goldnum = reader.ReadUInt32();
            break;
          case 22:
            coinnum = reader.ReadUInt32();
            break;
          case 23:
            goldhistory = reader.ReadUInt32();
            break;
          case 24:
            coinhistory = reader.ReadUInt32();
            break;
          case 25:
            // ReadDouble takes the 8-byte Fixed64 form that Write produces for field 25.
            experience = reader.ReadDouble();
            break;
          case 26:
            energy = reader.ReadInt32();
            break;
          case 27:
            {
              // __key holds the current field number so the do-while can pull consecutive entries
              // with that number in one pass. For example, three TankData entries in a row run the
              // loop three times. If a field 28 sits between the second and third, the loop stops
              // after two, and the third is appended when case 27 is reached again, so list order
              // still follows byte order.
              var __key = reader.FieldNumber;
              do {
                // StartSubItem reads the length prefix and bounds the reader to this entry, so
                // TankData.Read stops at the entry's end. EndSubItem must follow with the same
                // token to restore the outer bound and move past the entry.
                var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var subValue0 = new TankData();
                (subValue0).Read(reader);
                tankdata.Add(subValue0);
                global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
              } while (reader.TryReadFieldHeader(__key));
            }
            break;
          case 28:
            fighting_value = reader.ReadInt32();
            break;
          case 29:
            curtanktype = reader.ReadInt32();
            break;
          case 30:
            score = reader.ReadInt32();
            break;
          case 31:
            {
              var __key = reader.FieldNumber;
              do {
                // This is the same bounded, consecutive-entry pattern as field 27, filling
                // questdata with QuestData entries.
                var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var subValue0 = new QuestData();
                (subValue0).Read(reader);
                questdata.Add(subValue0);
                global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
              } while (reader.TryReadFieldHeader(__key));
            }
            break;
          case 32:
            last_quest_time = reader.ReadUInt32();
            break;
          case 33:
            cur_quest_wave = reader.ReadInt32();
            break;
          case 34:
            // AppendBytes is given null, so each occurrence of field 34 yields a fresh array that
            // replaces any earlier one rather than being concatenated onto it.
            activity_data = global::ProtoBuf.ProtoReader.AppendBytes(null, reader);
            break;
          case 35:
            cal_energy_time = reader.ReadUInt32();
            break;
          case 36:
            logout_time = reader.ReadUInt32();
            break;
          case 37:
            {
              var __key = reader.FieldNumber;
              do {
                var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var subValue0 = new MailData();
                (subValue0).Read(reader);
                mail.Add(subValue0);
                global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
              } while (reader.TryReadFieldHeader(__key));
            }
            break;
          case 38:
            platform_name = reader.ReadString();
            break;
          case 39:
            totalmoney = reader.ReadUInt32();
            break;
          case 40:
            first_pay_time = reader.ReadUInt32();
            break;
          case 41:
            last_pay_time = reader.ReadUInt32();
            break;
          case 42:
            login_level = reader.ReadUInt32();
            break;
          case 43:
            // Field 43 may arrive packed or unpacked. Packed data is one length-delimited field
            // holding back-to-back varints, while unpacked data repeats the Variant header before
            // every value.
            if (reader.WireType == global::ProtoBuf.WireType.String)
            {
              var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              // HasSubValue stays true while bytes remain inside the packed block. For example,
              // the bytes 0xDA 0x02 0x03 0x05 0xAC 0x02 add 5 and then 300, after which the
              // three-byte block is exhausted and EndSubItem returns to the outer message.
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                gm_add_item_ids.Add(reader.ReadUInt32());
              global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
            }
            else
            {
              // This is the unpacked form, which is what Write produces. It reads the value under
              // the current header, then keeps reading while the next header is again field 43.
              var __key = reader.FieldNumber;
              do gm_add_item_ids.Add(reader.ReadUInt32());
              while (reader.TryReadFieldHeader(__key));
            }
            break;
          case 44:
            {
              // Strings are read one per header, and an empty string is added as "" like any other
              // value.
              var __key = reader.FieldNumber;
              do {
                voucher_used.Add(reader.ReadString());
              } while (reader.TryReadFieldHeader(__key));
            }
            break;
          case 45:
            {
              var __key = reader.FieldNumber;
              do {
                voucher_request.Add(reader.ReadString());
              } while (reader.TryReadFieldHeader(__key));
            }
            break;
          case 46:
            guild_name = reader.ReadString();
            break;
          case 47:
            contribution = reader.ReadUInt32();
            break;
          case 48:
            contribution_day = reader.ReadUInt32();
            break;
          case 49:
            fighting_capacity = reader.ReadUInt32();
            break;
          case 50:
            viplevel = reader.ReadUInt32();
            break;
          case 51:
            apply_guild = reader.ReadString();
            break;
          case 52:
            vipexp = reader.ReadUInt32();
            break;
          case 54:
            last_score_in_ranklist = reader.ReadInt32();
            break;
          case 55:
            competition_level = reader.ReadUInt32();
            break;
          case 56:
            game_times = reader.ReadUInt32();
            break;
          case 57:
            kill_count = reader.ReadUInt32();
            break;
          case 58:
            destroy_count = reader.ReadUInt32();
            break;
          case 59:
            win_rate = reader.ReadUInt32();
            break;
          case 60:
            info = reader.ReadString();
            break;
          case 61:
            {
              var __key = reader.FieldNumber;
              do {
                var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var subValue0 = new TankBlueprintData();
                (subValue0).Read(reader);
                blueprintdata.Add(subValue0);
                global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
              } while (reader.TryReadFieldHeader(__key));
            }
            break;
          case 62:
            {
              var __key = reader.FieldNumber;
              do {
                var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var subValue0 = new TankData();
                (subValue0).Read(reader);
                maketanktemp.Add(subValue0);
                global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
              } while (reader.TryReadFieldHeader(__key));
            }
            break;
          case 63:
            guild_flag = reader.ReadUInt32();
            break;
          case 64:
            {
              var __key = reader.FieldNumber;
              do {
                var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var subValue0 = new BagData();
                (subValue0).Read(reader);
                bagdata.Add(subValue0);
                global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
              } while (reader.TryReadFieldHeader(__key));
            }
            break;
          case 65:
            // As with headtype, an explicit 3 on the wire and an absent field 65 give the same
            // result on a fresh instance.
            limittanknum = reader.ReadInt32();
            break;
          case 66:
            game_version = reader.ReadString();
            break;
          case 67:
            {
              // StartSubItem bounds the reader to the friends message before PlayerFriends.Read
              // runs, the same as for list entries.
              var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              // An existing friends object is reused. A second field 67, or a Read into an
              // instance that already holds friends, merges into that object instead of replacing
              // it.
              if (friends == null) friends = new PlayerFriends();
              (friends).Read(reader);
              global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
            }
            break;
          case 68:
            guild_point = reader.ReadUInt32();
            break;
          case 69:
            // As with field 34, each occurrence replaces extra_data with a freshly read array.
            extra_data = global::ProtoBuf.ProtoReader.AppendBytes(null, reader);
            break;
          case 70:
            {
              var __key = reader.FieldNumber;
              do {
                var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var subValue0 = new TankData();
                (subValue0).Read(reader);
                tanksuperdata.Add(subValue0);
                global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
              } while (reader.TryReadFieldHeader(__key));
            }
            break;
          case 71:
            {
              var __key = reader.FieldNumber;
              do {
                var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var subValue0 = new BuyHeadData();
                (subValue0).Read(reader);
                buyheaddata.Add(subValue0);
                global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
              } while (reader.TryReadFieldHeader(__key));
            }
            break;
          case 72:
            crewdata = global::ProtoBuf.ProtoReader.AppendBytes(null, reader);
            break;
          // Unknown numbers are skipped according to their wire type, including the gaps in this
          // message's numbering such as 9, 10, 11, 13 and 53. Input carrying undeclared fields is
          // still readable, but the skipped values are dropped and Write will not send them on.
          default:
            reader.SkipField();
            break;
        }
    }

    /// <summary>
    /// Write emits fields in ascending field-number order. Scalars and strings are left out when
    /// they equal their defaults, lists contribute one entry per element, and friends and the byte
    /// arrays go out whenever they are non-null. Because defaults are omitted, a Read into a fresh
    /// instance restores those fields from its initializers. A Read into a used instance would
    /// instead keep whatever the omitted fields held before.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      // A varint field header is (number << 3) | 0, so field 1 starts with 0x08, followed by the
      // value's varint.
      if(playerid != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
      }
      // Strings are compared by value against "", so only non-empty text is written,
      // length-prefixed under the String wire type.
      if(name != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(name, writer);
      }
      if(username != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(username, writer);
      }
      if(gender != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(gender, writer);
      }
      if(regtime != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(regtime, writer);
      }
      if(gmflag != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(gmflag, writer);
      }
      if(level != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(level, writer);
      }
      // This test must use the same 9999 as the initializer. For example, if the initializer were
      // 0 while this test stayed 9999, a headtype of 9999 would be skipped here and read back as
      // 0.
      if(headtype != 9999)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(headtype, writer);
      }
      if(platformid != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(platformid, writer);
      }
      if(areaid != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(areaid, writer);
      }
      if(reg_areaid != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(reg_areaid, writer);
      }
      if(login_times != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(login_times, writer);
      }
      if(login_sec != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(login_sec, writer);
      }
      if(last_login_time != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(last_login_time, writer);
      }
      if(game_time_of_day != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(game_time_of_day, writer);
      }
      if(last_login_line != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(last_login_line, writer);
      }
      if(goldnum != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(goldnum, writer);
      }
      if(coinnum != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(coinnum, writer);
      }
      if(goldhistory != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(goldhistory, writer);
      }
      if(coinhistory != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(coinhistory, writer);
      }
      // The comparison with 0.0 treats both 0.0 and -0.0 as default and skips them, while any
      // other value, NaN included, is written.
      if(experience != default(double))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Fixed64, writer);
        global::ProtoBuf.ProtoWriter.WriteDouble(experience, writer);
      }
      if(energy != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(energy, writer);
      }
      // Each element gets its own header with the String wire type. StartSubItem and EndSubItem
      // around the element's Write let the writer place the length prefix in front of the bytes
      // that Write produces.
      if (tankdata != null)
      {
        foreach(var i in tankdata)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.String, writer);
          var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(i, writer);
          (i).Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
        }
      }
      if(fighting_value != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(fighting_value, writer);
      }
      if(curtanktype != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(curtanktype, writer);
      }
      if(score != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(score, writer);
      }
      if (questdata != null)
      {
        foreach(var i in questdata)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.String, writer);
          var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(i, writer);
          (i).Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
        }
      }
      if(last_quest_time != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(last_quest_time, writer);
      }
      if(cur_quest_wave != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(cur_quest_wave, writer);
      }
      // A non-null array is written even when empty, as a header followed by a zero length.
      if(activity_data != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteBytes(activity_data, writer);
      }
      if(cal_energy_time != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(cal_energy_time, writer);
      }
      if(logout_time != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(logout_time, writer);
      }
      // Mail entries are written in list order, so Read rebuilds mail in the same order.
      if (mail != null)
      {
        foreach(var i in mail)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.String, writer);
          var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(i, writer);
          (i).Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
        }
      }
      if(platform_name != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(platform_name, writer);
      }
      if(totalmoney != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(totalmoney, writer);
      }
      if(first_pay_time != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(first_pay_time, writer);
      }
      if(last_pay_time != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(last_pay_time, writer);
      }
      if(login_level != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(login_level, writer);
      }
      // gm_add_item_ids is written unpacked. For ids 5 and 300 this gives 0xD8 0x02 0x05 0xD8 0x02
      // 0xAC 0x02, which Read's unpacked branch consumes in one pass of its do-while.
      if (gm_add_item_ids != null)
      {
        foreach(var i in gm_add_item_ids)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(43, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteUInt32(i, writer);
        }
      }
      // Each voucher string carries its own field-44 header in list order, so Read rebuilds the
      // list in the same order with duplicates intact.
      if (voucher_used != null)
      {
        foreach(var i in voucher_used)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(44, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(i, writer);
        }
      }
      if (voucher_request != null)
      {
        foreach(var i in voucher_request)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(45, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(i, writer);
        }
      }
      if(guild_name != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(46, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(guild_name, writer);
      }
      if(contribution != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(47, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(contribution, writer);
      }
      if(contribution_day != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(48, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(contribution_day, writer);
      }
      if(fighting_capacity != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(49, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(fighting_capacity, writer);
      }
      if(viplevel != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(viplevel, writer);
      }
      if(apply_guild != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(51, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(apply_guild, writer);
      }
      if(vipexp != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(52, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(vipexp, writer);
      }
      if(last_score_in_ranklist != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(54, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(last_score_in_ranklist, writer);
      }
      if(competition_level != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(55, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(competition_level, writer);
      }
      if(game_times != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(56, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(game_times, writer);
      }
      if(kill_count != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(57, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(kill_count, writer);
      }
      if(destroy_count != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(58, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(destroy_count, writer);
      }
      if(win_rate != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(59, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(win_rate, writer);
      }
      if(info != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(60, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(info, writer);
      }
      // Blueprint, maketanktemp and bag entries follow the same per-element header and sub-item
      // pattern as tankdata, each under its own field number.
      if (blueprintdata != null)
      {
        foreach(var i in blueprintdata)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(61, global::ProtoBuf.WireType.String, writer);
          var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(i, writer);
          (i).Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
        }
      }
      if (maketanktemp != null)
      {
        foreach(var i in maketanktemp)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(62, global::ProtoBuf.WireType.String, writer);
          var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(i, writer);
          (i).Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
        }
      }
      if(guild_flag != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(63, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(guild_flag, writer);
      }
      if (bagdata != null)
      {
        foreach(var i in bagdata)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(64, global::ProtoBuf.WireType.String, writer);
          var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(i, writer);
          (i).Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
        }
      }
      // The test compares with 3 to match the initializer and DefaultValue, for the same reason
      // given for headtype.
      if(limittanknum != 3)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(65, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(limittanknum, writer);
      }
      if(game_version != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(66, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(game_version, writer);
      }
      // friends is written whenever the reference is set, whatever it contains. An empty
      // PlayerFriends still costs a header and length prefix, and it reads back as a non-null
      // object.
      if(friends != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(67, global::ProtoBuf.WireType.String, writer);
        var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(friends, writer);
        (friends).Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
      }
      if(guild_point != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(68, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(guild_point, writer);
      }
      // extra_data follows the same non-null rule as activity_data.
      if(extra_data != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(69, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteBytes(extra_data, writer);
      }
      if (tanksuperdata != null)
      {
        foreach(var i in tanksuperdata)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(70, global::ProtoBuf.WireType.String, writer);
          var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(i, writer);
          (i).Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
        }
      }
      if (buyheaddata != null)
      {
        foreach(var i in buyheaddata)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(71, global::ProtoBuf.WireType.String, writer);
          var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(i, writer);
          (i).Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
        }
      }
      // crewdata follows the same non-null rule as the other byte arrays and, as field 72, is the
      // last thing written.
      if(crewdata != null)
      {
        // Byte arrays are written length-prefixed under the String wire type, matching AppendBytes.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(72, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteBytes(crewdata, writer);
      }
    }
  }
}

#pragma warning restore CS1591, CS0612, CS3021
