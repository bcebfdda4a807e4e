/*
 * Defines four protobuf messages for guild data, each with hand-written Read and Write methods:
 * GuildData, GuildSummary, GuildRankRange and GuildRankList. Each class derives from
 * ProtoBuf.Net.Msg and sets the inherited _MsgId in its constructor. Read pulls field headers
 * until the reader reports none left, dispatches on the field number, overwrites scalars, appends
 * to lists and skips unknown numbers. Write emits fields in ascending number order and leaves out
 * scalars that hold their default. Nested messages are delegated to the element type's own Read
 * and Write, bracketed by StartSubItem and EndSubItem: GuildMember and GuildAllianceApply inside
 * GuildData, and GuildSummary and GuildRankRange inside GuildRankList.
 */
namespace game_common.net_msg {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using ProtoBuf;

  // message GuildData
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildData")]
  public class GuildData : ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Stamps the inherited _MsgId with a fixed constant. The four classes in this file each use a
    /// different value, so copying a constructor between classes would give two messages the same
    /// identifier.
    /// </summary>
    public GuildData() { _MsgId = 4099397758u; }

    /// <summary>
    /// Field 1. Write skips it when it is empty, so an empty name and a missing field 1 both read
    /// back as string.Empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name = string.Empty;
    
    /// <summary>
    /// Field 2 is written as a varint. A zero flag is never put on the wire and reads back as the
    /// zero it starts with.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint flag = default(uint);
    
    /// <summary>
    /// Like every uint scalar in this class, this field uses the varint wire type, so small values
    /// cost one byte on the wire: 100 is the single byte 0x64, while 300 takes two bytes, AC 02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rank = default(uint);
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"free_join", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint free_join = default(uint);
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"president", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint president = default(uint);
    
    /// <summary>
    /// Field 8. Numbers 6 and 7 have no member in this class, so incoming data under those numbers
    /// reaches Read's default branch and is skipped. The list is readonly and Read only appends to
    /// it, so reading into an instance that already holds members adds to the existing entries
    /// instead of replacing them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, Name=@"member", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<game_common.net_msg.GuildMember> member = new global::System.Collections.Generic.List<game_common.net_msg.GuildMember>();
    
    /// <summary>
    /// Field 9 uses the same GuildMember element type as member. The two lists differ only in field
    /// number, so swapping the numbers would silently move entries between them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name=@"apply", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<game_common.net_msg.GuildMember> apply = new global::System.Collections.Generic.List<game_common.net_msg.GuildMember>();
    
    /// <summary>
    /// Field 10. In GuildSummary the field called info is number 5, so the two classes do not share
    /// a layout past field 4.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string info = string.Empty;
    
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score = default(uint);
    
    /// <summary>
    /// Field 12 holds plain uints. Read accepts them either packed or one per header, but Write
    /// always emits them one per header.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, Name=@"deny_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public readonly global::System.Collections.Generic.List<uint> deny_id = new global::System.Collections.Generic.List<uint>();
    
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint money = default(uint);
    
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"score_in_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score_in_rank = default(uint);
    
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"cur_season_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cur_season_rank = default(uint);
    
    /// <summary>
    /// Field 16 is a third list of GuildMember entries, read and written exactly like member and
    /// apply.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<game_common.net_msg.GuildMember> msg = new global::System.Collections.Generic.List<game_common.net_msg.GuildMember>();
    
    /// <summary>
    /// Field 17 is a repeated uint with the same packed-or-unpacked handling in Read as deny_id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, Name=@"lastdayscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public readonly global::System.Collections.Generic.List<uint> lastdayscore = new global::System.Collections.Generic.List<uint>();
    
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"dayscoreindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dayscoreindex = default(uint);
    
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"cday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cday = default(uint);
    
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"alliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string alliance = string.Empty;
    
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"des_alliance_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint des_alliance_time = default(uint);
    
    /// <summary>
    /// Field 22. Its element type is GuildAllianceApply, whose own Read and Write handle each
    /// entry's body.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, Name=@"apply_alliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<game_common.net_msg.GuildAllianceApply> apply_alliance = new global::System.Collections.Generic.List<game_common.net_msg.GuildAllianceApply>();
    
    /// <summary>
    /// Field 23 has the same element type as apply_alliance. Only the field number tells the two
    /// lists apart on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(23, Name=@"my_apply_alliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<game_common.net_msg.GuildAllianceApply> my_apply_alliance = new global::System.Collections.Generic.List<game_common.net_msg.GuildAllianceApply>();
    
    /// <summary>
    /// Field 24 has the highest number in this class, so Write emits it last.
    /// </summary>
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint version = default(uint);
  
    /// <summary>
    /// Fills this instance from the current message or sub-item. Fields that are absent from the
    /// input keep whatever value the instance already had, so reading into a freshly constructed
    /// object yields the declared defaults for anything not sent.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      int num;
      // ReadFieldHeader returns 0 at the end of the input or at the end of the enclosing sub-item,
      // which ends the loop. Any positive number selects a case.
      while (((num = reader.ReadFieldHeader()) > 0))
        switch (num) {
          case 1:
            name = reader.ReadString();
            break;
          case 2:
            flag = reader.ReadUInt32();
            break;
          case 3:
            rank = reader.ReadUInt32();
            break;
          case 4:
            free_join = reader.ReadUInt32();
            break;
          case 5:
            president = reader.ReadUInt32();
            break;
          // The field number is saved so that TryReadFieldHeader can consume the next header only
          // when it repeats the same number. A run of consecutive entries is read in one pass.
          // Entries of this field that appear later, after other fields, come back through this
          // case and are appended as well.
          case 8: {
            int num3 = reader.FieldNumber;
            do {
              // StartSubItem limits the reader to the element's length-delimited bytes, so the
              // nested Read loop stops at the element's end and not at the end of the outer
              // message. EndSubItem must pair with it before the outer loop continues.
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              game_common.net_msg.GuildMember value = new game_common.net_msg.GuildMember();
              value.Read(reader);
              (this.member).Add(value);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            while (reader.TryReadFieldHeader(num3));
            break;
          }
          case 9: {
            int num4 = reader.FieldNumber;
            do {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              game_common.net_msg.GuildMember value = new game_common.net_msg.GuildMember();
              value.Read(reader);
              (this.apply).Add(value);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            while (reader.TryReadFieldHeader(num4));
            break;
          }
          case 10:
            info = reader.ReadString();
            break;
          case 11:
            score = reader.ReadUInt32();
            break;
          // A wire type other than String means unpacked values, each a varint under its own
          // header. String means a packed block of varints behind a single length. For example,
          // [3, 300] unpacked arrives as 60 03 60 AC 02, and packed as 62 03 03 AC 02.
          case 12: {
            if (reader.WireType != ProtoBuf.WireType.String) {
              int num5 = reader.FieldNumber;
              do {
                deny_id.Add(reader.ReadUInt32());
              }
              while (reader.TryReadFieldHeader(num5));
              break;
            }
            else {
              ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
              // HasSubValue reports whether the packed block still has bytes left, so the loop
              // reads one varint per pass until the declared length is used up. An empty block
              // adds nothing.
              while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                deny_id.Add(reader.ReadUInt32());
              ProtoBuf.ProtoReader.EndSubItem(token2, reader);
              break;
            }
          }
          case 13:
            money = reader.ReadUInt32();
            break;
          case 14:
            score_in_rank = reader.ReadUInt32();
            break;
          case 15:
            cur_season_rank = reader.ReadUInt32();
            break;
          case 16: {
            int num7 = reader.FieldNumber;
            do {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              game_common.net_msg.GuildMember value = new game_common.net_msg.GuildMember();
              value.Read(reader);
              (this.msg).Add(value);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            while (reader.TryReadFieldHeader(num7));
            break;
          }
          // This is the same two-branch handling as field 12. It must stay symmetrical, because a
          // sender may choose either encoding for a repeated scalar.
          case 17: {
            if (reader.WireType != ProtoBuf.WireType.String) {
              int num8 = reader.FieldNumber;
              do {
                lastdayscore.Add(reader.ReadUInt32());
              }
              while (reader.TryReadFieldHeader(num8));
              break;
            }
            else {
              ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(reader);
              while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                lastdayscore.Add(reader.ReadUInt32());
              ProtoBuf.ProtoReader.EndSubItem(token3, reader);
              break;
            }
          }
          case 18:
            dayscoreindex = reader.ReadUInt32();
            break;
          case 19:
            cday = reader.ReadUInt32();
            break;
          case 20:
            alliance = reader.ReadString();
            break;
          case 21:
            des_alliance_time = reader.ReadUInt32();
            break;
          case 22: {
            int num11 = reader.FieldNumber;
            do {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              game_common.net_msg.GuildAllianceApply value = new game_common.net_msg.GuildAllianceApply();
              value.Read(reader);
              (this.apply_alliance).Add(value);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            while (reader.TryReadFieldHeader(num11));
            break;
          }
          case 23: {
            int num12 = reader.FieldNumber;
            do {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              game_common.net_msg.GuildAllianceApply value = new game_common.net_msg.GuildAllianceApply();
              value.Read(reader);
              (this.my_apply_alliance).Add(value);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            while (reader.TryReadFieldHeader(num12));
            break;
          }
          case 24:
            version = reader.ReadUInt32();
            break;
          // Unknown field numbers are consumed whole according to their wire type, so data from a
          // sender with extra fields still parses and the extra fields are dropped.
          default:
            reader.SkipField();
            break;
        }
    }
  
    /// <summary>
    /// Writes only non-default scalars, so a field set to 0 or to an empty string is
    /// indistinguishable on read from one never set. Lists write one header per element, and an
    /// empty list writes nothing at all.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      // C# string != compares by value, so any empty string is skipped, not only the string.Empty
      // instance.
      if((name != string.Empty))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(name, writer);
      }
      if((flag != (uint)0))
      {
        // The header for field 2 with the Variant wire type is the byte (2 << 3) | 0 = 0x10. A
        // flag of 150 then follows as 96 01.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(flag, writer);
      }
      if((rank != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(rank, writer);
      }
      if((free_join != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(free_join, writer);
      }
      if((president != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(president, writer);
      }
      // The lists are readonly and start out non-null, so this check holds unless the field is
      // replaced by reflection. Each element gets its own field-8 header.
      if(member != null)
      {
        foreach (game_common.net_msg.GuildMember elementValue in member)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
          // StartSubItem and EndSubItem bracket the element's Write so it is emitted as one
          // length-delimited block. This is the framing that Read's StartSubItem expects for field
          // 8.
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(elementValue, writer);
          elementValue.Write(writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      if(apply != null)
      {
        foreach (game_common.net_msg.GuildMember elementValue in apply)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(elementValue, writer);
          elementValue.Write(writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      if((info != string.Empty))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(info, writer);
      }
      if((score != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(score, writer);
      }
      if(deny_id != null)
      {
        foreach (uint elementValue in deny_id)
        {
          // Each value gets its own Variant header, which is the non-String branch in Read. For
          // example, [3, 300] becomes 60 03 60 AC 02.
          ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteUInt32(elementValue, writer);
        }
      }
      if((money != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(money, writer);
      }
      if((score_in_rank != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(score_in_rank, writer);
      }
      if((cur_season_rank != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(cur_season_rank, writer);
      }
      if(msg != null)
      {
        foreach (game_common.net_msg.GuildMember elementValue in msg)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(elementValue, writer);
          elementValue.Write(writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      if(lastdayscore != null)
      {
        foreach (uint elementValue in lastdayscore)
        {
          // This is written unpacked like deny_id, so values read in packed form come back out
          // unpacked after a round trip.
          ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteUInt32(elementValue, writer);
        }
      }
      if((dayscoreindex != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(dayscoreindex, writer);
      }
      if((cday != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(cday, writer);
      }
      if((alliance != string.Empty))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(alliance, writer);
      }
      if((des_alliance_time != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(des_alliance_time, writer);
      }
      if(apply_alliance != null)
      {
        foreach (game_common.net_msg.GuildAllianceApply elementValue in apply_alliance)
        {
          // Each GuildAllianceApply is framed as its own sub-item under field 22, the same way
          // member entries are.
          ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(elementValue, writer);
          elementValue.Write(writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      if(my_apply_alliance != null)
      {
        foreach (game_common.net_msg.GuildAllianceApply elementValue in my_apply_alliance)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(elementValue, writer);
          elementValue.Write(writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      // A version of 0 is not written and reads back as 0.
      if((version != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(version, writer);
      }
    }
  
  }

  // message GuildSummary
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildSummary")]
  public class GuildSummary : ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Sets a constant _MsgId that differs from those of the other three classes in this file.
    /// </summary>
    public GuildSummary() { _MsgId = 2099104897u; }

    /// <summary>
    /// Fields 1 to 4 share names, numbers and wire types with GuildData. From field 5 on, the same
    /// names map to other numbers: info is 5 here and 10 there, and score is 6 here and 11 there.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name = string.Empty;
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint flag = default(uint);
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rank = default(uint);
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"free_join", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint free_join = default(uint);
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string info = string.Empty;
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score = default(uint);
    
    /// <summary>
    /// Fields 7 and 8 are plain uint counts. Like the other scalars, they are left off the wire
    /// when zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"all_member", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint all_member = default(uint);
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"online_member", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint online_member = default(uint);
    
    /// <summary>
    /// Field 9 is a string. Write compares it with string.Empty, so an empty name is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"president_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string president_name = string.Empty;
    
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"president_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint president_level = default(uint);
    
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"cur_season_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cur_season_rank = default(uint);
    
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"servendayscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint servendayscore = default(uint);
    
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"alliancestate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint alliancestate = default(uint);
  
    /// <summary>
    /// This class has no repeated or nested fields, so each case assigns one value. A field that
    /// appears twice keeps its last value.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      int num;
      while (((num = reader.ReadFieldHeader()) > 0))
        switch (num) {
          case 1:
            name = reader.ReadString();
            break;
          case 2:
            flag = reader.ReadUInt32();
            break;
          case 3:
            rank = reader.ReadUInt32();
            break;
          case 4:
            free_join = reader.ReadUInt32();
            break;
          case 5:
            info = reader.ReadString();
            break;
          case 6:
            score = reader.ReadUInt32();
            break;
          case 7:
            all_member = reader.ReadUInt32();
            break;
          case 8:
            online_member = reader.ReadUInt32();
            break;
          case 9:
            president_name = reader.ReadString();
            break;
          case 10:
            president_level = reader.ReadUInt32();
            break;
          case 11:
            cur_season_rank = reader.ReadUInt32();
            break;
          case 12:
            servendayscore = reader.ReadUInt32();
            break;
          case 13:
            alliancestate = reader.ReadUInt32();
            break;
          default:
            reader.SkipField();
            break;
        }
    }
  
    /// <summary>
    /// Emits the thirteen fields in number order and omits each one that holds 0 or an empty
    /// string. An instance with every field at its default writes no bytes.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if((name != string.Empty))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(name, writer);
      }
      if((flag != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(flag, writer);
      }
      if((rank != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(rank, writer);
      }
      if((free_join != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(free_join, writer);
      }
      if((info != string.Empty))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(info, writer);
      }
      if((score != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(score, writer);
      }
      if((all_member != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(all_member, writer);
      }
      if((online_member != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(online_member, writer);
      }
      if((president_name != string.Empty))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(president_name, writer);
      }
      if((president_level != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(president_level, writer);
      }
      if((cur_season_rank != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(cur_season_rank, writer);
      }
      if((servendayscore != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(servendayscore, writer);
      }
      if((alliancestate != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(alliancestate, writer);
      }
    }
  
  }

  // message GuildRankRange
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildRankRange")]
  public class GuildRankRange : ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Sets a constant _MsgId that differs from those of the other three classes in this file.
    /// </summary>
    public GuildRankRange() { _MsgId = 1401453828u; }

    /// <summary>
    /// Fields 1 and 2 are both varint uints. When both are zero, Write produces an empty body.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"max_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint max_score = default(uint);
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint number = default(uint);
  
    /// <summary>
    /// Reads the two scalars and skips any other field number.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      int num;
      while (((num = reader.ReadFieldHeader()) > 0))
        switch (num) {
          case 1:
            max_score = reader.ReadUInt32();
            break;
          case 2:
            number = reader.ReadUInt32();
            break;
          default:
            reader.SkipField();
            break;
        }
    }
  
    /// <summary>
    /// If max_score and number are both zero, nothing is written. Inside GuildRankList such an
    /// element becomes a zero-length sub-item, which Read turns back into a GuildRankRange holding
    /// zeros.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if((max_score != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(max_score, writer);
      }
      if((number != (uint)0))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(number, writer);
      }
    }
  
  }

  // message GuildRankList
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildRankList")]
  public class GuildRankList : ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Sets a constant _MsgId that differs from those of the other three classes in this file.
    /// </summary>
    public GuildRankList() { _MsgId = 4051900519u; }

    /// <summary>
    /// Field 1 holds GuildSummary entries. The list is readonly and only appended to by Read, so
    /// each Read adds to any summaries already present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"top_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<game_common.net_msg.GuildSummary> top_list = new global::System.Collections.Generic.List<game_common.net_msg.GuildSummary>();
    
    /// <summary>
    /// Field 2 holds GuildRankRange entries and follows the same append-only rule as top_list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"range_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<game_common.net_msg.GuildRankRange> range_data = new global::System.Collections.Generic.List<game_common.net_msg.GuildRankRange>();
  
    /// <summary>
    /// Reads both lists with the same loop used for nested lists in GuildData. For each element it
    /// opens a sub-item, runs the element's Read, closes the sub-item, and continues while the next
    /// header has the same field number.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      int num;
      while (((num = reader.ReadFieldHeader()) > 0))
        switch (num) {
          case 1: {
            // Saving the field number lets TryReadFieldHeader keep the loop going only while
            // consecutive headers stay on field 1. A header with a different number is left for
            // the outer switch.
            int num2 = reader.FieldNumber;
            do {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              game_common.net_msg.GuildSummary value = new game_common.net_msg.GuildSummary();
              value.Read(reader);
              (this.top_list).Add(value);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            while (reader.TryReadFieldHeader(num2));
            break;
          }
          case 2: {
            int num3 = reader.FieldNumber;
            do {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              game_common.net_msg.GuildRankRange value = new game_common.net_msg.GuildRankRange();
              value.Read(reader);
              (this.range_data).Add(value);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            while (reader.TryReadFieldHeader(num3));
            break;
          }
          default:
            reader.SkipField();
            break;
        }
    }
  
    /// <summary>
    /// Writes every top_list entry before any range_data entry. Read does not rely on that order,
    /// because it dispatches on each header's field number.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if(top_list != null)
      {
        foreach (game_common.net_msg.GuildSummary elementValue in top_list)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(elementValue, writer);
          elementValue.Write(writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      if(range_data != null)
      {
        foreach (game_common.net_msg.GuildRankRange elementValue in range_data)
        {
          // Each range is framed as its own length-delimited sub-item under field 2, so an
          // all-zero range still takes a header and a zero length byte.
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(elementValue, writer);
          elementValue.Write(writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
  
  }
}
