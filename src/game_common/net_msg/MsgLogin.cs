/*
 * Serializes and parses a set of request and response messages, each a subclass of Msg with
 * hand-written Read and Write methods built on protobuf-net's ProtoReader and ProtoWriter. Every
 * constructor stamps a fixed message id, and all eleven ids here are distinct. Write emits fields
 * in ascending number and leaves out any scalar equal to its default (empty string or 0), so on
 * Read an absent field simply keeps its initializer. Read loops over field headers until the end
 * of the message, dispatching on field number and skipping unknown numbers, so fields may arrive
 * in any order. Repeated fields go out as one header per element and are read by appending, so
 * reading into an instance that already holds list entries adds to them.
 */
namespace game_common
{


using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;


namespace net_msg
{
  /// <summary>
  /// Carries a username, a failure text, an unsigned forbiddentime and three lists of WorldInfo
  /// records; the field numbers in the attributes must match the literal numbers used in Read and
  /// Write.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseLogin")]
  public class MsgResponseLogin : Msg
  {
    /// <summary>
    /// Field 1, a length-delimited string. An empty value is never written, so a sender that leaves
    /// it empty and one that omits it produce the same bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username = string.Empty;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"failReson", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string failReson = string.Empty;

    /// <summary>
    /// Field 3 as an unsigned varint. Because 0 is omitted, 0 and "not sent" cannot be told apart;
    /// for example 60 goes out as the tag byte 0x18 followed by 0x3C.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"forbiddentime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint forbiddentime;

    /// <summary>
    /// Repeated field 4. The list object is readonly and never replaced; Read and callers only add
    /// to it, and each element travels as its own length-prefixed record.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"worldinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly List<WorldInfo> worldinfo = new List<WorldInfo>();
  
    /// <summary>
    /// Same layout as worldinfo under field 5; the three lists share an element type and are kept
    /// apart only by their field numbers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"recentdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly List<WorldInfo> recentdata = new List<WorldInfo>();
  
    [global::ProtoBuf.ProtoMember(6, Name=@"recommend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly List<WorldInfo> recommend = new List<WorldInfo>();
  
    public MsgResponseLogin()
    {
      // Fixed id for this message type; it must stay distinct from the ids set by the other
      // classes in this file.
      this._MsgId = 827577296;
    }

    /// <summary>
    /// Parses until ReadFieldHeader returns 0, which marks the end of the current message or
    /// sub-item. Scalar fields overwrite, so a field sent twice keeps its last value, while list
    /// fields append.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            username = reader.ReadString();
            break;
          case 2:
            failReson = reader.ReadString();
            break;
          case 3:
            forbiddentime = reader.ReadUInt32();
            break;
          case 4:
            {
              // The outer loop has already consumed the first element's header, hence the
              // do-while: read one element, then TryReadFieldHeader consumes the next header only
              // if it is field 4 again. A different number is left for the outer loop; headers 4,
              // 4, 5 give two worldinfo entries and then reach case 5.
              int num = reader.FieldNumber;
              do
              {
                // StartSubItem reads the element's length prefix and limits the reader to those
                // bytes, so the nested Read sees only this element; EndSubItem must follow to
                // restore the outer limit before the next header is read.
                SubItemToken token = ProtoReader.StartSubItem(reader);
                WorldInfo instance = new WorldInfo();
                instance.Read(reader);
                this.worldinfo.Add(instance);
                ProtoReader.EndSubItem(token, reader);
              }
              while (reader.TryReadFieldHeader(num));

              break;
            }

          case 5:
            {
              // Same element loop as field 4, appending to recentdata.
              int num = reader.FieldNumber;
              do
              {
                SubItemToken token = ProtoReader.StartSubItem(reader);
                WorldInfo instance = new WorldInfo();
                instance.Read(reader);
                this.recentdata.Add(instance);
                ProtoReader.EndSubItem(token, reader);
              }
              while (reader.TryReadFieldHeader(num));

              break;
            }

          case 6:
            {
              // Same element loop as field 4, appending to recommend.
              int num = reader.FieldNumber;
              do
              {
                SubItemToken token = ProtoReader.StartSubItem(reader);
                WorldInfo instance = new WorldInfo();
                instance.Read(reader);
                this.recommend.Add(instance);
                ProtoReader.EndSubItem(token, reader);
              }
              while (reader.TryReadFieldHeader(num));

              break;
            }

          default:
            // Unknown field numbers are skipped according to their wire type instead of raising an
            // error, so a sender with extra fields can still be parsed.
            reader.SkipField();
            break;
        }
      }
    }

    /// <summary>
    /// Writes fields in number order. Each header must carry the wire type its Read case expects:
    /// Variant for the uint fields, String for text and for nested WorldInfo records.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
      // An empty string is left out entirely; the receiver then keeps its string.Empty
      // initializer.
      if (username != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(username, writer);
      }

      if (failReson != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(failReson, writer);
      }

      // A zero forbiddentime is not written, matching the 0 a fresh instance already holds on the
      // reading side.
      if (forbiddentime != 0u)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(forbiddentime, writer);
      }

      if (worldinfo != null)
      {
        foreach (WorldInfo i in worldinfo)
        {
          // One header per element rather than a packed block; an empty list writes nothing at all
          // for field 4.
          ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
          // StartSubItem reserves room for the length prefix and EndSubItem fills it in once the
          // element's bytes are known, so the pair must bracket i.Write exactly.
          var token = ProtoWriter.StartSubItem(i, writer);
          i.Write(writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }

      if (recentdata != null)
      {
        foreach (WorldInfo i in recentdata)
        {
          ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
          var token = ProtoWriter.StartSubItem(i, writer);
          i.Write(writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }

      if (recommend != null)
      {
        foreach (WorldInfo i in recommend)
        {
          ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
          var token = ProtoWriter.StartSubItem(i, writer);
          i.Write(writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
  }

  /// <summary>
  /// Holds a single unsigned area id as field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestChooseArea")]
  public class MsgRequestChooseArea : Msg
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"areaid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint areaid;

    public MsgRequestChooseArea()
    {
      this._MsgId = 3366916339;
    }

    /// <summary>
    /// The only known field is 1; anything else is skipped, and an absent areaid stays 0.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            areaid = reader.ReadUInt32();
            break;
          default:
            reader.SkipField();
            break;
        }
      }
    }

    public override void Write(ProtoWriter writer)
    {
      // Example: areaid 5 writes the two bytes 0x08 0x05 (field 1, varint); areaid 0 writes
      // nothing and reads back as 0.
      if (areaid != 0u)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(areaid, writer);
      }

    }
  }

  /// <summary>
  /// Carries the area id, a failure text and a player id and name; each is written only when it
  /// differs from its default.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseChooseArea")]
  public class MsgResponseChooseArea : Msg
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"areaid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint areaid;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"failreason", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string failreason = string.Empty;
   
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint playerid;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"playername", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playername = string.Empty;

    public MsgResponseChooseArea()
    {
      this._MsgId = 1320596881;
    }

    /// <summary>
    /// Fields 1 and 3 are read as unsigned varints and 2 and 4 as strings; numbers outside 1 to 4
    /// are skipped.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            areaid = reader.ReadUInt32();
            break;
          case 2:
            failreason = reader.ReadString();
            break;
          case 3:
            playerid = reader.ReadUInt32();
            break;
          case 4:
            playername = reader.ReadString();
            break;
          default:
            reader.SkipField();
            break;
        }
      }
    }

    /// <summary>
    /// Writes fields 1 to 4 in order, dropping zero ids and empty strings, so a message with every
    /// field at its default has an empty body.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
      if (areaid != 0u)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(areaid, writer);
      }

      if (failreason != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(failreason, writer);
      }

      if (playerid != 0u)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(playerid, writer);
      }

      if (playername != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        ProtoWriter.WriteString(playername, writer);
      }
    }
  }

  /// <summary>
  /// Carries a username, a player name, an unsigned gender and two further text fields,
  /// game_version and platformname, as fields 1 to 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestCreatePlayer")]
  public class MsgRequestCreatePlayer : Msg
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username = string.Empty;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"playername", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playername = string.Empty;

    /// <summary>
    /// Unsigned varint; a gender of 0 is omitted on Write like any other zero and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint gender;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"game_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string game_version = string.Empty;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"platformname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string platformname = string.Empty;

    public MsgRequestCreatePlayer()
    {
      this._MsgId = 3591353591;
    }

    /// <summary>
    /// Numbers 1, 2, 4 and 5 are read as strings and 3 as an unsigned varint; other numbers are
    /// skipped.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            username = reader.ReadString();
            break;
          case 2:
            playername = reader.ReadString();
            break;
          case 3:
            gender = reader.ReadUInt32();
            break;
          case 4:
            game_version = reader.ReadString();
            break;
          case 5:
            platformname = reader.ReadString();
            break;
          default:
            reader.SkipField();
            break;
        }
      }
    }

    /// <summary>
    /// Each of the five fields is written only when non-default, in ascending field order.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
      if (username != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(username, writer);
      }

      if (playername != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(playername, writer);
      }

      if (gender != 0u)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(gender, writer);
      }

      if (game_version != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        ProtoWriter.WriteString(game_version, writer);
      }

      if (platformname != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
        ProtoWriter.WriteString(platformname, writer);
      }
    }
  }

  /// <summary>
  /// Carries the username, player name, player id, gender and failure text as scalar fields 1 to 5
  /// plus a repeated list of strings in field 6.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseCreatePlayer")]
  public class MsgResponseCreatePlayer : Msg
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username = string.Empty;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"playername", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playername = string.Empty;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint playerid;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint gender;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"failReson", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string failReson = string.Empty;

    /// <summary>
    /// Repeated string field 6. Entries are written one by one, and an empty string entry is still
    /// written, since only the scalar fields are checked for emptiness.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"renames", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly List<string> renames = new List<string>();
  
    public MsgResponseCreatePlayer()
    {
      this._MsgId = 662203564;
    }

    public override void Read(ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            username = reader.ReadString();
            break;
          case 2:
            playername = reader.ReadString();
            break;
          case 3:
            playerid = reader.ReadUInt32();
            break;
          case 4:
            gender = reader.ReadUInt32();
            break;
          case 5:
            failReson = reader.ReadString();
            break;
          case 6:
            {
              // Same do-while pattern as the list fields in MsgResponseLogin, but each element is
              // a plain string, so no sub-item bracketing is needed.
              int num = reader.FieldNumber;
              do
              {
                renames.Add(reader.ReadString());
              }
              while (reader.TryReadFieldHeader(num));

              break;
            }

          default:
            reader.SkipField();
            break;
        }
      }
    }

    /// <summary>
    /// Writes the scalars in order, skipping defaults, then every renames entry under its own field
    /// 6 header.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
      if (username != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(username, writer);
      }

      if (playername != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(playername, writer);
      }

      if (playerid != 0u)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(playerid, writer);
      }

      if (gender != 0u)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(gender, writer);
      }

      if (failReson != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
        ProtoWriter.WriteString(failReson, writer);
      }

      if (renames != null)
      {
        foreach (string i in renames)
        {
          // Every entry, including an empty one, gets its own header; three names produce three
          // separate field 6 records.
          ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
          ProtoWriter.WriteString(i, writer);
        }
      }
    }
  }

  /// <summary>
  /// Carries a username, a player id and a server id as fields 1 to 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestSelectLine")]
  public class MsgRequestSelectLine : Msg
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username = string.Empty;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint playerid;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"serverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint serverid;

    public MsgRequestSelectLine()
    {
      this._MsgId = 1818696662;
    }

    /// <summary>
    /// Field 1 is a string and fields 2 and 3 are unsigned varints; other numbers are skipped.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            username = reader.ReadString();
            break;
          case 2:
            playerid = reader.ReadUInt32();
            break;
          case 3:
            serverid = reader.ReadUInt32();
            break;
          default:
            reader.SkipField();
            break;
        }
      }
    }

    /// <summary>
    /// Writes only the non-default fields; a request with a zero serverid sends no field 3, and the
    /// reader sees 0.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
      if (username != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(username, writer);
      }

      if (playerid != 0u)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(playerid, writer);
      }

      if (serverid != 0u)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(serverid, writer);
      }
    }
  }

  /// <summary>
  /// Carries the username, player id, a scene name, an unsigned verifycode, a failure text, and an
  /// ip string with a port as fields 1 to 7.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseSelectLine")]
  public class MsgResponseSelectLine : Msg
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username = string.Empty;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint playerid;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"scenename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string scenename = string.Empty;

    /// <summary>
    /// Unsigned varint; a value of 0 is omitted on Write, so 0 cannot be sent as a distinct
    /// verifycode.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"verifycode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint verifycode;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"failreason", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string failreason = string.Empty;

    /// <summary>
    /// Kept as text on the wire; nothing in Read or Write parses or validates it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ip = string.Empty;

    /// <summary>
    /// A uint on the wire; nothing here limits it to a 16-bit range.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint port;

    public MsgResponseSelectLine()
    {
      this._MsgId = 3934174900;
    }

    /// <summary>
    /// Dispatches the seven field numbers to string or uint reads by position; any other number is
    /// skipped.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            username = reader.ReadString();
            break;
          case 2:
            playerid = reader.ReadUInt32();
            break;
          case 3:
            scenename = reader.ReadString();
            break;
          case 4:
            verifycode = reader.ReadUInt32();
            break;
          case 5:
            failreason = reader.ReadString();
            break;
          case 6:
            ip = reader.ReadString();
            break;
          case 7:
            port = reader.ReadUInt32();
            break;
          default:
            reader.SkipField();
            break;
        }
      }
    }

    /// <summary>
    /// Writes fields 1 to 7 in order, omitting empty strings and zero numbers.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
      if (username != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(username, writer);
      }

      if (playerid != 0u)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(playerid, writer);
      }

      if (scenename != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteString(scenename, writer);
      }

      if (verifycode != 0u)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(verifycode, writer);
      }

      if (failreason != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
        ProtoWriter.WriteString(failreason, writer);
      }

      if (ip != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
        ProtoWriter.WriteString(ip, writer);
      }

      if (port != 0u)
      {
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(port, writer);
      }
    }
  }

  /// <summary>
  /// Uses the same numbering and types for fields 1 to 5 as MsgResponseSelectLine but has no ip or
  /// port; a body written by that class and read here would pass fields 6 and 7 to the default case
  /// and skip them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseJoinGame")]
  public class MsgResponseJoinGame : Msg
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username = string.Empty;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint playerid;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"scenename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string scenename = string.Empty;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"verifycode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint verifycode;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"failreason", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string failreason = string.Empty;

    public MsgResponseJoinGame()
    {
      this._MsgId = 492703736;
    }

    /// <summary>
    /// Strings at 1, 3 and 5, unsigned varints at 2 and 4; other numbers are skipped.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            username = reader.ReadString();
            break;
          case 2:
            playerid = reader.ReadUInt32();
            break;
          case 3:
            scenename = reader.ReadString();
            break;
          case 4:
            verifycode = reader.ReadUInt32();
            break;
          case 5:
            failreason = reader.ReadString();
            break;
          default:
            reader.SkipField();
            break;
        }
      }
    }

    /// <summary>
    /// Writes the five fields in order, each only when non-default.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
      if (username != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(username, writer);
      }

      if (playerid != 0u)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(playerid, writer);
      }

      if (scenename != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteString(scenename, writer);
      }

      if (verifycode != 0u)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(verifycode, writer);
      }

      if (failreason != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
        ProtoWriter.WriteString(failreason, writer);
      }
    }
  }

  /// <summary>
  /// Carries no fields; the id set in its constructor is the only thing that sets it apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestRandomName")]
  public class MsgRequestRandomName : Msg
  {
    public MsgRequestRandomName()
    {
      this._MsgId = 2938032725;
    }

    /// <summary>
    /// Empty body: no fields are defined, so nothing is consumed from the reader.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
    }

    /// <summary>
    /// Writes no fields, so the serialized body is empty.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
    }
  }

  /// <summary>
  /// Carries two repeated string lists, boynames in field 1 and girlnames in field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseRandomName")]
  public class MsgResponseRandomName : Msg
  {
    [global::ProtoBuf.ProtoMember(1, Name=@"boynames", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly List<string> boynames = new List<string>();
  
    [global::ProtoBuf.ProtoMember(2, Name=@"girlnames", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly List<string> girlnames = new List<string>();
  
    public MsgResponseRandomName()
    {
      this._MsgId = 688355127;
    }

    public override void Read(ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            {
              // The first element's header is already consumed, so the do-while reads one string
              // and keeps going while TryReadFieldHeader finds field 1 again; field 1 headers
              // split by a field 2 header reach this case twice and both runs append.
              int num = reader.FieldNumber;
              do
              {
                boynames.Add(reader.ReadString());
              }
              while (reader.TryReadFieldHeader(num));

              break;
            }

          case 2:
            {
              // Same element loop for field 2, appending to girlnames.
              int num = reader.FieldNumber;
              do
              {
                girlnames.Add(reader.ReadString());
              }
              while (reader.TryReadFieldHeader(num));

              break;
            }

          default:
            reader.SkipField();
            break;
        }
      }
    }

    /// <summary>
    /// Writes every boynames entry under field 1, then every girlnames entry under field 2; empty
    /// lists produce no bytes, and the reader then keeps its empty lists.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
      if (boynames != null)
      {
        foreach (string i in boynames)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          ProtoWriter.WriteString(i, writer);
        }
      }

      if (girlnames != null)
      {
        foreach (string i in girlnames)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          ProtoWriter.WriteString(i, writer);
        }
      }
    }
  }

  /// <summary>
  /// Carries no fields; the id set in its constructor is the only thing that sets it apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestCheckServer")]
  public class MsgRequestCheckServer : Msg
  {
    public MsgRequestCheckServer()
    {
      this._MsgId = 1118505738;
    }

    /// <summary>
    /// Empty body: no fields are defined, so nothing is consumed from the reader.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
    }

    /// <summary>
    /// Writes no fields, so the serialized body is empty.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
    }
  }

}
}
