/*
 * Implements hand-written protobuf reading and writing for a set of request and response messages
 * that derive from ProtoBuf.Net.Msg. Each constructor stamps a fixed _MsgId, and the constant
 * differs for every class here. Read loops over field headers until the reader reports the end of
 * the current message, dispatching on field number and skipping unknown ones. Write emits fields
 * in ascending number order and omits any field still at its default. Nested CommonListSummary,
 * RangeNumber and PlayerSummary values are read and written through their own Read and Write,
 * always between a StartSubItem and EndSubItem pair that frames their bytes.
 */
#pragma warning disable 1591, 0612, 3021

using pb = global::ProtoBuf;
using ProtoBuf.Net;
using ProtoBuf;
using System;
namespace game_common.net_msg
{
  #region Messages
  /// <summary>
  /// Holds three repeated embedded-message fields and a scalar version. Read only appends to the
  /// lists and never clears them, so decoding into an instance that already holds entries
  /// accumulates rather than replaces.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonListData")]
  public class CommonListData : global::ProtoBuf.Net.Msg
  {
    public CommonListData() {
		// Setting _MsgId is the only work the constructor does; fields keep their initializers.
		_MsgId = 3404959884;

    }

    /// <summary>
    /// The readonly list reference is never replaced. Each element travels as its own field-1 entry
    /// rather than as one packed block.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"top_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<CommonListSummary> top_list = new global::System.Collections.Generic.List<CommonListSummary>();

    [global::ProtoBuf.ProtoMember(2, Name=@"range_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<RangeNumber> range_data = new global::System.Collections.Generic.List<RangeNumber>();
  
    [global::ProtoBuf.ProtoMember(3, Name=@"top_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<PlayerSummary> top_data = new global::System.Collections.Generic.List<PlayerSummary>();
  
    /// <summary>
    /// TwosComplement on a uint means a plain varint. A value of 0 is never written, so it reads
    /// back as the field's default of 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint version;

    public override void Read(ProtoBuf.ProtoReader reader)
    {
      int num;
      // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
      // ends the loop. Fields may arrive in any order and may repeat.
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          // The current field number is kept so that TryReadFieldHeader consumes the next header
          // only when it repeats this field; otherwise it leaves it for the outer loop. For
          // headers 1, 1, 2, the do-while reads two summaries and then the switch sees 2.
          int fieldNumber = reader.FieldNumber;
          do {
            // StartSubItem bounds the reader to the embedded message's length, so instance.Read's
            // own header loop stops at its end. EndSubItem must get the same token to restore the
            // outer position.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            var instance = new CommonListSummary();
             instance.Read(reader);
            top_list.Add(instance);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          while (reader.TryReadFieldHeader(fieldNumber));
          break;
        case 2:
          // Switch sections share one declaration space, so each case needs a distinctly named
          // field-number local. The token and instance variables sit inside the do-block braces
          // and can reuse names.
          int fieldNumber2 = reader.FieldNumber;
          do {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            var instance = new RangeNumber();
             instance.Read(reader);
            range_data.Add(instance);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          while (reader.TryReadFieldHeader(fieldNumber2));
          break;
        case 3:
          int fieldNumber3 = reader.FieldNumber;
          do {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            var instance = new PlayerSummary();
             instance.Read(reader);
            top_data.Add(instance);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          while (reader.TryReadFieldHeader(fieldNumber3));
          break;
        case 4:
          // If field 4 appears more than once, the last value read wins.
          version = reader.ReadUInt32();
          break;
        default:
          // Unrecognised field numbers are skipped by wire type, so a payload carrying extra
          // fields still decodes its known ones.
          reader.SkipField();
          break;
      }
    }
    
    /// <summary>
    /// Every list element gets its own header followed by a length-delimited body. An empty list
    /// writes nothing for that field.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (top_list != null)
      {
        foreach(CommonListSummary data in top_list)
        {
          // WireType.String is protobuf's length-delimited type, used here for embedded messages.
          // StartSubItem and EndSubItem wrap data.Write so the nested bytes are prefixed with
          // their length.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String, writer);
          var token = global::ProtoBuf.ProtoWriter.StartSubItem(data, writer);
          data.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      if (range_data != null)
      {
        foreach(RangeNumber data in range_data)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.String, writer);
          var token = global::ProtoBuf.ProtoWriter.StartSubItem(data, writer);
          data.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      if (top_data != null)
      {
        foreach(PlayerSummary data in top_data)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.String, writer);
          var token = global::ProtoBuf.ProtoWriter.StartSubItem(data, writer);
          data.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      // Because zero is skipped, a receiver cannot tell an explicit 0 from an absent field. Both
      // decode to 0.
      if (version != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4,global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(version, writer);
      }
    }
  }

  /// <summary>
  /// Request carrying two scalars, a list name and a count, with no nested messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestCommonList")]
  public class MsgRequestCommonList : global::ProtoBuf.Net.Msg
  {
    public MsgRequestCommonList() {
		_MsgId = 3924581871;

    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"common_list_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string common_list_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"list_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint list_count;

    public override void Read(ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          // ReadString decodes a length-delimited UTF-8 string. A repeated field 1 overwrites the
          // earlier value.
          common_list_name = reader.ReadString();
          break;
        case 2:
          list_count = reader.ReadUInt32();
          break;
        default:
          reader.SkipField();
          break;
      }
    }
    
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      // A name equal to the empty initializer is omitted. A reader's own initializer then leaves
      // the field at the same empty value, so a round trip preserves it.
      if (common_list_name != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(common_list_name, writer);
      }
      if (list_count != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(list_count, writer);
      }
    }
  }

  /// <summary>
  /// Response pairing a repeated CommonListSummary field with two strings, fail_reason and
  /// common_list_name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseCommonList")]
  public class MsgResponseCommonList : global::ProtoBuf.Net.Msg
  {
    public MsgResponseCommonList() {
		_MsgId = 1878390925;

    }

    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<CommonListSummary> list = new global::System.Collections.Generic.List<CommonListSummary>();

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fail_reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string fail_reason = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"common_list_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string common_list_name = "";

    public override void Read(ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          // Same repeat-aware loop as CommonListData: consecutive field-1 entries are all read
          // here and appended to list.
          int fieldNumber = reader.FieldNumber;
          do {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            var instance = new CommonListSummary();
             instance.Read(reader);
            list.Add(instance);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          while (reader.TryReadFieldHeader(fieldNumber));
          break;
        case 2:
          fail_reason = reader.ReadString();
          break;
        case 3:
          common_list_name = reader.ReadString();
          break;
        default:
          reader.SkipField();
          break;
      }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      // Fields are written in the order 1, 2, 3. The list elements come first, each framed as a
      // sub-item.
      if (list != null)
      {
        foreach(CommonListSummary data in list)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String, writer);
          var token = global::ProtoBuf.ProtoWriter.StartSubItem(data, writer);
          data.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      if (fail_reason != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(fail_reason, writer);
      }
      if (common_list_name != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(common_list_name, writer);
      }
    }
  }

  /// <summary>
  /// Request identified by a uint player id and a list name. Both are omitted when left at 0 or
  /// empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestCommonListSummary")]
  public class MsgRequestCommonListSummary : global::ProtoBuf.Net.Msg
  {
    public MsgRequestCommonListSummary() {
		_MsgId = 37664324;

    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint playerid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"common_list_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string common_list_name = "";

    public override void Read(ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          playerid = reader.ReadUInt32();
          break;
        case 2:
          common_list_name = reader.ReadString();
          break;
        default:
          reader.SkipField();
          break;
      }
    }
    
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if (playerid != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
      }
      if (common_list_name != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(common_list_name, writer);
      }
    }
  }

  /// <summary>
  /// Carries two optional embedded messages, data and summary, which stay null unless their field
  /// arrives, plus two strings.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseCommonListSummary")]
  public class MsgResponseCommonListSummary : global::ProtoBuf.Net.Msg
  {
    public MsgResponseCommonListSummary() {
		_MsgId = 4060379073;

    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonListSummary data;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fail_reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string fail_reason = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"common_list_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string common_list_name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"summary", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerSummary summary;

    public override void Read(ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
        // The token is declared at case level, so case 4 needs its own token2 name in the shared
        // switch scope.
        global::ProtoBuf.SubItemToken token;
          token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          // A nested object is created only when absent. A second field-1 occurrence is read into
          // the same object, merging its fields into it rather than replacing it.
          if (data == null) {
            data = new CommonListSummary();
          }
           data.Read(reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          break;
        case 2:
          fail_reason = reader.ReadString();
          break;
        case 3:
          common_list_name = reader.ReadString();
          break;
        case 4:
        global::ProtoBuf.SubItemToken token2;
          token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          if (summary == null) {
            summary = new PlayerSummary();
          }
           summary.Read(reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
          break;
        default:
          reader.SkipField();
          break;
      }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      // A null nested message is not written at all. The receiver's field therefore stays null
      // instead of holding an empty object.
      if (data != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String, writer);
        var token = global::ProtoBuf.ProtoWriter.StartSubItem(data, writer);
        data.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      if (fail_reason != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(fail_reason, writer);
      }
      if (common_list_name != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(common_list_name, writer);
      }
      if (summary != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4,global::ProtoBuf.WireType.String, writer);
        var token = global::ProtoBuf.ProtoWriter.StartSubItem(summary, writer);
        summary.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
  }

  /// <summary>
  /// Request with a single string field. The message body is empty when ranklist_name is left at
  /// its default.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestRankReward")]
  public class MsgRequestRankReward : global::ProtoBuf.Net.Msg
  {
    public MsgRequestRankReward() {
		_MsgId = 3871110189;

    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ranklist_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ranklist_name = "";
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          ranklist_name = reader.ReadString();
          break;
        default:
          reader.SkipField();
          break;
      }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (ranklist_name != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(ranklist_name, writer);
      }
    }
  }

  /// <summary>
  /// Response echoing a ranklist_name with a uint fail_id. A fail_id of 0 is not transmitted and
  /// reads back as 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseRankReward")]
  public class MsgResponseRankReward : global::ProtoBuf.Net.Msg
  {
    public MsgResponseRankReward() {
			_MsgId = 1621479759;

    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ranklist_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ranklist_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fail_id;

    public override void Read(ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          ranklist_name = reader.ReadString();
          break;
        case 2:
          fail_id = reader.ReadUInt32();
          break;
        default:
          reader.SkipField();
          break;
      }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      // The string field is written before the uint, following field-number order.
      if (ranklist_name != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(ranklist_name, writer);
      }
      if (fail_id != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(fail_id, writer);
      }
    }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
