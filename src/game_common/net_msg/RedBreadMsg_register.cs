/*
 * Registers seven message types with a MsgFactory and defines four of those classes with
 * hand-written protobuf Read and Write. RedBreadData is a flat record of eight scalar fields. It
 * is embedded as the element type of MsgGetRedBreadData's two lists and as the single optional
 * field of MsgSendRedBreadRecved. Every class sets a distinct fixed _MsgId in its constructor,
 * reads headers until the reader reports the end, skips unknown field numbers and writes only
 * fields that differ from their defaults. Nested RedBreadData values are always read and written
 * between paired StartSubItem and EndSubItem calls.
 */
#pragma warning disable 1591, 0612, 3021

using pb = global::ProtoBuf;
using ProtoBuf.Net;
using ProtoBuf;
using System;
namespace game_common.net_msg
{
 public class RedBreadMsg_register
 {
        
    /// <summary>
    /// Each type is passed to factory.RegCreator as a generic argument, one call per type. What
    /// registration stores is decided by MsgFactory.
    /// </summary>
    public static void Register(MsgFactory factory)
    {        
        // RedBreadData derives from Msg and has its own _MsgId, so it is registered alongside the
        // other types even though it is also embedded inside them.
        factory.RegCreator<RedBreadData>();
        factory.RegCreator<MsgGetRedBreadData>();
        factory.RegCreator<MsgSendRedBread>();
        factory.RegCreator<MsgSendRedBreadRecved>();
        factory.RegCreator<MsgRecvRedBread>();
        factory.RegCreator<MsgRedBreadGoldChanged>();
        factory.RegCreator<MsgSetAutoSendState>();
    }
 }
  #region Messages

  /// <summary>
  /// All fields except playername are uint varints numbered 1 to 8. Any field left at 0 or empty is
  /// omitted on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RedBreadData")]
  public class RedBreadData : global::ProtoBuf.Net.Msg
  {
    public RedBreadData() {
		_MsgId = 2225149307;

    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint playerid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playername", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playername = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"headtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint headtype;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"guild_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint guild_flag;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"viplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint viplevel;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint time;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gold;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"playerlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint playerlevel;

    public override void Read(ProtoBuf.ProtoReader reader)
    {
      int num;
      // The loop ends when ReadFieldHeader returns 0, which for an embedded RedBreadData means the
      // end of its length-bounded sub-item. A repeated scalar field keeps its last value.
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          playerid = reader.ReadUInt32();
          break;
        case 2:
          playername = reader.ReadString();
          break;
        case 3:
          headtype = reader.ReadUInt32();
          break;
        case 4:
          guild_flag = reader.ReadUInt32();
          break;
        case 5:
          viplevel = reader.ReadUInt32();
          break;
        case 6:
          time = reader.ReadUInt32();
          break;
        case 7:
          gold = reader.ReadUInt32();
          break;
        case 8:
          playerlevel = reader.ReadUInt32();
          break;
        default:
          reader.SkipField();
          break;
      }
    }
    
    /// <summary>
    /// With every field at its default, this writes zero bytes. As a list element it then becomes
    /// an empty length-delimited entry, which decodes back to an all-default RedBreadData.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if (playerid != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
      }
      if (playername != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(playername, writer);
      }
      if (headtype != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(headtype, writer);
      }
      if (guild_flag != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4,global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(guild_flag, writer);
      }
      if (viplevel != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5,global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(viplevel, writer);
      }
      if (time != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6,global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(time, writer);
      }
      if (gold != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7,global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(gold, writer);
      }
      if (playerlevel != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8,global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(playerlevel, writer);
      }
    }
  }

  /// <summary>
  /// Combines a gold total, two separate lists of RedBreadData under fields 2 and 3, and an
  /// autosend flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGetRedBreadData")]
  public class MsgGetRedBreadData : global::ProtoBuf.Net.Msg
  {
    public MsgGetRedBreadData() {
		_MsgId = 2490603973;

    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gold;
    [global::ProtoBuf.ProtoMember(2, Name=@"senddata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<RedBreadData> senddata = new global::System.Collections.Generic.List<RedBreadData>();
  
    [global::ProtoBuf.ProtoMember(3, Name=@"recvdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<RedBreadData> recvdata = new global::System.Collections.Generic.List<RedBreadData>();
  
    /// <summary>
    /// A bool travels as a varint. Only true is written, since false is the default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"autosend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((bool)false)]
    public bool autosend;

    public override void Read(ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          gold = reader.ReadUInt32();
          break;
        case 2:
          // The field number is saved so TryReadFieldHeader keeps reading field-2 entries while
          // they repeat consecutively. A field-2 entry that reappears after another field starts a
          // new pass and is appended as well.
          int fieldNumber = reader.FieldNumber;
          do {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            var instance = new RedBreadData();
             instance.Read(reader);
            senddata.Add(instance);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          while (reader.TryReadFieldHeader(fieldNumber));
          break;
        case 3:
          // This needs a distinct local name because all case sections of a switch share one
          // declaration space.
          int fieldNumber2 = reader.FieldNumber;
          do {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            var instance = new RedBreadData();
             instance.Read(reader);
            recvdata.Add(instance);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          while (reader.TryReadFieldHeader(fieldNumber2));
          break;
        case 4:
          // ReadBoolean reads the varint and maps it to a bool. A repeated field 4 overwrites
          // earlier values.
          autosend = reader.ReadBoolean();
          break;
        default:
          reader.SkipField();
          break;
      }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (gold != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(gold, writer);
      }
      // The senddata entries are written before recvdata, and each element is framed as its own
      // sub-item.
      if (senddata != null)
      {
        foreach(RedBreadData data in senddata)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.String, writer);
          var token = global::ProtoBuf.ProtoWriter.StartSubItem(data, writer);
          data.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      if (recvdata != null)
      {
        foreach(RedBreadData data in recvdata)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.String, writer);
          var token = global::ProtoBuf.ProtoWriter.StartSubItem(data, writer);
          data.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      // Comparing with default(bool) means the field is emitted only when autosend is true.
      if (autosend != default(bool))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4,global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(autosend, writer);
      }
    }
  }

  /// <summary>
  /// Carries one uint result. With result at 0, the message body is empty and a reader leaves
  /// result at 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSendRedBread")]
  public class MsgSendRedBread : global::ProtoBuf.Net.Msg
  {
    public MsgSendRedBread() {
		_MsgId = 3466270898;

    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint result;

    public override void Read(ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          result = reader.ReadUInt32();
          break;
        default:
          reader.SkipField();
          break;
      }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (result != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(result, writer);
      }
    }
  }

  /// <summary>
  /// Wraps a single optional RedBreadData, which stays null unless field 1 arrives.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSendRedBreadRecved")]
  public class MsgSendRedBreadRecved : global::ProtoBuf.Net.Msg
  {
    public MsgSendRedBreadRecved() {
		_MsgId = 2081305884;

    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RedBreadData data;
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
        global::ProtoBuf.SubItemToken token;
          token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          // An existing data object is reused, so a repeated field 1 merges into it: later scalar
          // values overwrite earlier ones and fields absent in the later copy keep their values.
          if (data == null) {
            data = new RedBreadData();
          }
           data.Read(reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          break;
        default:
          reader.SkipField();
          break;
      }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      // A null data is not written, leaving an empty message body. A reader then keeps data null.
      if (data != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String, writer);
        var token = global::ProtoBuf.ProtoWriter.StartSubItem(data, writer);
        data.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
  }


  #endregion

}

#pragma warning restore 1591, 0612, 3021
