/*
 * Defines network messages that each derive from Msg, set a fixed _MsgId in the constructor, and
 * serialize themselves by hand through protobuf-net's ProtoReader and ProtoWriter. Read walks
 * field headers until the reader reports no more in the current scope, switches on the field
 * number, and skips any number it does not handle. Write emits a field only when its value differs
 * from the field's initializer, which is also the value Read leaves in place when that field is
 * absent, so a round trip restores the same object. Repeated and nested fields are written as one
 * entry per element and read back by looping while the same field number follows. Nested messages
 * such as SevenQuestData are read and written with their own Read and Write inside a
 * length-delimited scope.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
  /// <summary>
  /// Carries a string info, an int ret and a string reason in one message; any subset may be set,
  /// and fields that are absent read back as "" or 0 from their initializers.
  /// </summary>
  [Serializable, ProtoContract(Name="MsgChangeSignInfo")]
  public class MsgChangeSignInfo : Msg
  {
    
    /// <summary>
    /// The field number in ProtoMember is repeated as a literal in the Read switch and in the Write
    /// header calls below, so renumbering a field means changing all three places together.
    /// </summary>
    [DefaultValue(""), ProtoMember(1, IsRequired=false, Name="info", DataFormat=DataFormat.Default)]
    public string info = string.Empty;
    [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="ret", DataFormat=DataFormat.TwosComplement)]
    public int ret = 0;
    [DefaultValue(""), ProtoMember(3, IsRequired=false, Name="reason", DataFormat=DataFormat.Default)]
    public string reason = string.Empty;
    
    /// <summary>
    /// _MsgId is assigned a fixed constant here, so every instance of this class reports the same
    /// id regardless of its field values.
    /// </summary>
    public MsgChangeSignInfo()
    {
      this._MsgId = 1543208263U;
    }
    
    /// <summary>
    /// ReadFieldHeader returns the next field number, or zero or less at the end of the current
    /// scope, which ends the loop; fields may arrive in any order, and a scalar that appears twice
    /// keeps the last value read.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          // Unknown field numbers are consumed according to their wire type, which keeps the
          // reader aligned on the next header; without SkipField the unread value would be taken
          // as the next header.
          default:
            reader.SkipField();
            break;

          case 1:
            this.info = reader.ReadString();
            break;

          case 2:
            // Read as a varint int32; a negative ret written by WriteInt32 takes ten bytes on the
            // wire but reads back as the same negative number.
            this.ret = reader.ReadInt32();
            break;
          
          case 3:
            this.reason = reader.ReadString();
            break;
        }
      }
    }
    
    /// <summary>
    /// A freshly constructed instance writes no bytes at all. Example: info = "ok", ret = 0, reason
    /// = "" emits only field 1, and the reader still ends with ret 0 and reason "" from its
    /// initializers.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
      // Compared against string.Empty, so an empty info is never sent and the receiver sees it as
      // "" anyway.
      if (this.info != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(this.info, writer);
      }
      if (this.ret != 0)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.ret, writer);
      }
      if (this.reason != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteString(this.reason, writer);
      }
    }
  }

  /// <summary>
  /// Holds one int state, sent only when nonzero; a receiver cannot tell an explicit 0 from an
  /// absent field, since both leave state at 0.
  /// </summary>
  [Serializable, ProtoContract(Name="MsgRequestGoldLock")]
  public class MsgRequestGoldLock : Msg
  {
    
    [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="state", DataFormat=DataFormat.TwosComplement)]
    public int state = 0;
    
    public MsgRequestGoldLock()
    {
      this._MsgId = 4126565192U;
    }
    
    public override void Read(ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          default:
            reader.SkipField();
            break;

          case 1:
            this.state = reader.ReadInt32();
            break;
        }
      }
    }
    
    public override void Write(ProtoWriter writer)
    {
      if (this.state != 0)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.state, writer);
      }
    }
  }

  /// <summary>
  /// Holds two independent int fields, state and days, each sent only when nonzero.
  /// </summary>
  [Serializable, ProtoContract(Name="MsgMonthCardState")]
  public class MsgMonthCardState : Msg
  {
    
    [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="state", DataFormat=DataFormat.TwosComplement)]
    public int state = 0;
    [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="days", DataFormat=DataFormat.TwosComplement)]
    public int days = 0;
    
    public MsgMonthCardState()
    {
      this._MsgId = 1058464036U;
    }
    
    public override void Read(ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          default:
            reader.SkipField();
            break;

          case 1:
            this.state = reader.ReadInt32();
            break;

          case 2:
            this.days = reader.ReadInt32();
            break;
        }
      }
    }
    
    public override void Write(ProtoWriter writer)
    {
      // Example: state = 1, days = 0 emits only field 1, and the reader keeps days at its
      // initializer of 0.
      if (this.state != 0)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.state, writer);
      }
      if (this.days != 0)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.days, writer);
      }
    }
  }

  /// <summary>
  /// Holds a list of PlayerSummary entries, each carried on the wire as its own length-delimited
  /// field 1.
  /// </summary>
  [Serializable, ProtoContract(Name="MsgRecommendFriends")]
  public class MsgRecommendFriends : Msg
  {
    
    /// <summary>
    /// The list is created here and the field is readonly, so Read appends to this instance and
    /// never clears it; reading twice into the same object accumulates entries.
    /// </summary>
    [ProtoMember(1, Name="data", DataFormat=DataFormat.Default)]
    public readonly List<PlayerSummary> data = new List<PlayerSummary>();
    
    public MsgRecommendFriends()
    {
      this._MsgId = 2084494180U;
    }
    
    public override void Read(ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          default:
            reader.SkipField();
            break;

          case 1:
            {
              // Keeps the current field number so the do-while can consume a run of consecutive
              // field-1 entries; TryReadFieldHeader advances only when the next header has this
              // number, otherwise the outer loop reads it.
              int fieldNumber = reader.FieldNumber;
              do
              {
                // StartSubItem limits the reader to this entry's length prefix so
                // PlayerSummary.Read stops at the entry's end; EndSubItem with the same token
                // restores the outer scope and must run after each entry.
                SubItemToken token = ProtoReader.StartSubItem(reader);
                PlayerSummary subMessage = new PlayerSummary();
                subMessage.Read(reader);
                this.data.Add(subMessage);
                ProtoReader.EndSubItem(token, reader);
              }
              while (reader.TryReadFieldHeader(fieldNumber));
              break;
            }
        }
      }
    }
    
    /// <summary>
    /// Writes one field-1 header per element, so an empty list writes nothing and reads back as an
    /// empty list.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
      if (this.data != null)
      {
        List<PlayerSummary>.Enumerator enumerator = this.data.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            PlayerSummary current = enumerator.Current;
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem opens a length-delimited scope for the element and EndSubItem closes it
            // after current.Write; the two calls must pair with the same token.
            SubItemToken token = ProtoWriter.StartSubItem(current, writer);
            current.Write(writer);
            ProtoWriter.EndSubItem(token, writer);
          }
          // Ends Write right after the loop, with the finally still disposing the enumerator; this
          // is harmless only because data is the last field, and any field written after the list
          // would be skipped.
          return;
        }
        finally
        {
          enumerator.Dispose();
        }
      }
    }
  }

  /// <summary>
  /// Derives from Msg with its own id but is also embedded as a sub-message in MsgSevenQuestState,
  /// where its Read and Write run inside a length-delimited entry.
  /// </summary>
  [Serializable, ProtoContract(Name="SevenQuestData")]
  public class SevenQuestData : Msg
  {
    
    [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement)]
    public int type = 0;
    [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="state", DataFormat=DataFormat.TwosComplement)]
    public int state = 0;
    [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="curtime", DataFormat=DataFormat.TwosComplement)]
    public int curtime = 0;
    [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="aimtime", DataFormat=DataFormat.TwosComplement)]
    public int aimtime = 0;
    [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="day", DataFormat=DataFormat.TwosComplement)]
    public int day = 0;
    
    public SevenQuestData()
    {
      this._MsgId = 306127982U;
    }
    
    public override void Read(ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          default:
            reader.SkipField();
            break;

          case 1:
            this.type = reader.ReadInt32();
            break;

          case 2:
            this.state = reader.ReadInt32();
            break;

          case 3:
            this.curtime = reader.ReadInt32();
            break;

          case 4:
            this.aimtime = reader.ReadInt32();
            break;
          
          case 5:
            this.day = reader.ReadInt32();
            break;
        }
      }
    }
    
    /// <summary>
    /// Five independent checks. Example: type 2, state 0, curtime 5, aimtime 10, day 3 emits fields
    /// 1, 3, 4 and 5, and the reader keeps state at 0.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
      if (this.type != 0)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.type, writer);
      }
      if (this.state != 0)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.state, writer);
      }
      if (this.curtime != 0)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.curtime, writer);
      }
      if (this.aimtime != 0)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.aimtime, writer);
      }
      if (this.day != 0)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.day, writer);
      }
    }
  }

  /// <summary>
  /// Combines a repeated int days with a repeated SevenQuestData questdata; Read appends to both
  /// lists and Write emits days before questdata.
  /// </summary>
  [Serializable, ProtoContract(Name="MsgSevenQuestState")]
  public class MsgSevenQuestState : Msg
  {
    
    [ProtoMember(1, Name="days", DataFormat=DataFormat.TwosComplement)]
    public readonly List<int> days = new List<int>();
    [ProtoMember(2, Name="questdata", DataFormat=DataFormat.Default)]
    public readonly List<SevenQuestData> questdata = new List<SevenQuestData>();
    
    public MsgSevenQuestState()
    {
      this._MsgId = 2013737162U;
    }
    
    public override void Read(ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          default:
            reader.SkipField();
            break;

          case 1:
            // Accepts both encodings of a repeated int32: a packed block, which arrives with
            // WireType.String, or separate varint fields, so either form from the peer fills days
            // the same way.
            if (reader.WireType == WireType.String)
            {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              // HasSubValue stays true until the packed block's length is used up. Example: a
              // block whose bytes are 01 02 03 appends 1, 2 and 3 to days.
              while (ProtoReader.HasSubValue(WireType.Variant, reader))
                this.days.Add(reader.ReadInt32());
              ProtoReader.EndSubItem(token, reader);
            }
            else
            {
              // Unpacked form: the header just read already points at one varint, and any adjacent
              // field-1 headers are consumed in the same loop.
              int fieldNumber = reader.FieldNumber;
              do
              {
                this.days.Add(reader.ReadInt32());
              }
              while (reader.TryReadFieldHeader(fieldNumber));
            }
            break;

          // Each questdata entry is a length-delimited SevenQuestData read inside its own sub-item
          // scope, the same way as the PlayerSummary list.
          case 2:
            {
              int fieldNumber = reader.FieldNumber;
              do
              {
                SubItemToken token = ProtoReader.StartSubItem(reader);
                SevenQuestData subMessage = new SevenQuestData();
                subMessage.Read(reader);
                this.questdata.Add(subMessage);
                ProtoReader.EndSubItem(token, reader);
              }
              while (reader.TryReadFieldHeader(fieldNumber));
              break;
            }
        }
      }
    }
    
    public override void Write(ProtoWriter writer)
    {
      if (this.days != null)
      {
        List<int>.Enumerator enumerator = this.days.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            int current = enumerator.Current;
            // days is always written unpacked, one varint field per element, which the else branch
            // of Read handles.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(current, writer);
          }
        }
        finally
        {
          enumerator.Dispose();
        }
      }
      // Reached after the days loop because that try block has no early return; questdata must be
      // written after it as field 2.
      if (this.questdata != null)
      {
        List<SevenQuestData>.Enumerator enumerator = this.questdata.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            SevenQuestData current = enumerator.Current;
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(current, writer);
            current.Write(writer);
            ProtoWriter.EndSubItem(token, writer);
          }
          // Nothing follows the questdata loop, so this return skips nothing, but any field
          // written after it would never be emitted.
          return;
        }
        finally
        {
          enumerator.Dispose();
        }
      }
    }
  }

  /// <summary>
  /// Holds an int day and an int result, each sent only when nonzero.
  /// </summary>
  [Serializable, ProtoContract(Name="MsgGetSevenQuestReward")]
  public class MsgGetSevenQuestReward : Msg
  {
    
    [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="day", DataFormat=DataFormat.TwosComplement)]
    public int day = 0;
    [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
    public int result = 0;
    
    public MsgGetSevenQuestReward()
    {
      this._MsgId = 1492359185U;
    }
    
    public override void Read(ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          default:
            reader.SkipField();
            break;

          case 1:
            this.day = reader.ReadInt32();
            break;
          
          case 2:
            this.result = reader.ReadInt32();
            break;
        }
      }
    }
    
    public override void Write(ProtoWriter writer)
    {
      if (this.day != 0)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.day, writer);
      }
      if (this.result != 0)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.result, writer);
      }
    }
  }

  /// <summary>
  /// Uses the same list layout as MsgRecommendFriends, with BuyHeadData entries as length-delimited
  /// field-1 items; Read appends and Write emits one entry per element.
  /// </summary>
  [Serializable, ProtoContract(Name="MsgGetBuyHeadData")]
  public class MsgGetBuyHeadData : Msg
  {
    
    [ProtoMember(1, Name="data", DataFormat=DataFormat.Default)]
    public readonly List<BuyHeadData> data = new List<BuyHeadData>();
    
    public MsgGetBuyHeadData()
    {
      this._MsgId = 1745587183U;
    }
    
    public override void Read(ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          default:
            reader.SkipField();
            break;

          case 1:
            {
              int fieldNumber = reader.FieldNumber;
              do
              {
                SubItemToken token = ProtoReader.StartSubItem(reader);
                BuyHeadData subMessage = new BuyHeadData();
                subMessage.Read(reader);
                this.data.Add(subMessage);
                ProtoReader.EndSubItem(token, reader);
              }
              while (reader.TryReadFieldHeader(fieldNumber));
              break;
            }
        }
      }
    }
    
    public override void Write(ProtoWriter writer)
    {
      if (this.data != null)
      {
        List<BuyHeadData>.Enumerator enumerator = this.data.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            BuyHeadData current = enumerator.Current;
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(current, writer);
            current.Write(writer);
            ProtoWriter.EndSubItem(token, writer);
          }
          // Ends Write after the list, which is correct only while data remains the last field.
          return;
        }
        finally
        {
          enumerator.Dispose();
        }
      }
    }
  }

  /// <summary>
  /// Combines two strings, an unsigned applytime and a repeated string headkey; usingindex is a
  /// string field sent only when nonempty.
  /// </summary>
  [Serializable, ProtoContract(Name="MsgCustomHeadTypeInfo")]
  public class MsgCustomHeadTypeInfo : Msg
  {
    [DefaultValue(""), ProtoMember(1, IsRequired=false, Name="auditing_key", DataFormat=DataFormat.Default)]
    public string auditing_key = string.Empty;
    /// <summary>
    /// Read and written with the UInt32 calls to match the uint type, and omitted when 0.
    /// </summary>
    [DefaultValue(0L), ProtoMember(2, IsRequired=false, Name="applytime", DataFormat=DataFormat.TwosComplement)]
    public uint applytime = 0;
    [ProtoMember(3, Name="headkey", DataFormat=DataFormat.Default)]
    public readonly List<string> headkey = new List<string>();
    [DefaultValue(""), ProtoMember(4, IsRequired=false, Name="usingindex", DataFormat=DataFormat.Default)]
    public string usingindex = string.Empty;
    
    public MsgCustomHeadTypeInfo()
    {
      this._MsgId = 564651269U;
    }
    
    public override void Read(ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          default:
            reader.SkipField();
            break;

          case 1:
            this.auditing_key = reader.ReadString();
            break;

          case 2:
            this.applytime = reader.ReadUInt32();
            break;

          case 3:
            {
              // Repeated strings cannot be packed in protobuf, so only the unpacked form is read:
              // each consecutive field-3 header adds one entry, empty strings included.
              int fieldNumber = reader.FieldNumber;
              do
              {
                this.headkey.Add(reader.ReadString());
              }
              while (reader.TryReadFieldHeader(fieldNumber));
              break;
            }
            
          case 4:
            this.usingindex = reader.ReadString();
            break;
        }
      }
    }

    public override void Write(ProtoWriter writer)
    {
      if (this.auditing_key != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(this.auditing_key, writer);
      }
      if (this.applytime != 0U)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.applytime, writer);
      }
      // Unlike the scalar strings around it, each headkey element is written even when empty, so a
      // "" entry survives the round trip and later entries keep their positions.
      if (this.headkey != null)
      {
        List<string>.Enumerator enumerator = this.headkey.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            string current = enumerator.Current;
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(current, writer);
          }
        }
        finally
        {
          enumerator.Dispose();
        }
      }
      // Reached after the headkey loop because that try block has no early return, unlike the
      // list-only messages; usingindex is written last as field 4.
      if (this.usingindex != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        ProtoWriter.WriteString(this.usingindex, writer);
      }
    }
  }

  /// <summary>
  /// Holds a string usingindex and an unsigned result, each sent only when different from its
  /// initializer.
  /// </summary>
  [Serializable, ProtoContract(Name="MsgUseCustomHeadType")]
  public class MsgUseCustomHeadType : Msg
  {
    [DefaultValue(""), ProtoMember(1, IsRequired=false, Name="usingindex", DataFormat=DataFormat.Default)]
    public string usingindex = string.Empty;
    [DefaultValue(0L), ProtoMember(2, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
    public uint result = 0;
    
    public MsgUseCustomHeadType()
    {
      this._MsgId = 344398407U;
    }
    
    public override void Read(ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          default:
            reader.SkipField();
            break;

          case 1:
            this.usingindex = reader.ReadString();
            break;

          case 2:
            this.result = reader.ReadUInt32();
            break;
        }
      }
    }

    /// <summary>
    /// usingindex is sent only when nonempty and result only when nonzero; an instance with both at
    /// their defaults writes nothing.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
      if (this.usingindex != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(this.usingindex, writer);
      }
      if (this.result != 0U)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.result, writer);
      }
    }
  }
  
  /// <summary>
  /// Carries picture bytes together with picturecrc32, a part index curpart, a part count
  /// totalpart, a result and a picturekey.
  /// </summary>
  [Serializable, ProtoContract(Name="MsgAuditingHeadType")]
  public class MsgAuditingHeadType : Msg
  {
    /// <summary>
    /// null, not an empty array, marks absent picture data; Write tests only for null, so an empty
    /// array is still written as a zero-length field 1.
    /// </summary>
    [DefaultValue((object) null), ProtoMember(1, IsRequired=false, Name="picturedata", DataFormat=DataFormat.Default)]
    public byte[] picturedata = null;
    [DefaultValue(0L), ProtoMember(4, IsRequired=false, Name="picturecrc32", DataFormat=DataFormat.TwosComplement)]
    public uint picturecrc32 = 0;
    /// <summary>
    /// The default here is 1, not 0: Write omits curpart when it equals 1, and Read leaves the
    /// initializer of 1 when the field is absent. Example: part 1 of 3 sends totalpart 3 but no
    /// curpart, and the reader still sees curpart 1.
    /// </summary>
    [DefaultValue(1L), ProtoMember(5, IsRequired=false, Name="curpart", DataFormat=DataFormat.TwosComplement)]
    public uint curpart = 1;
    [DefaultValue(1L), ProtoMember(6, IsRequired=false, Name="totalpart", DataFormat=DataFormat.TwosComplement)]
    public uint totalpart = 1;
    /// <summary>
    /// Field numbers follow declaration order 1, 4, 5, 6, 2, 3 rather than numeric order; Read's
    /// switch accepts them in any order.
    /// </summary>
    [DefaultValue(0L), ProtoMember(2, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
    public uint result = 0;
    [DefaultValue(""), ProtoMember(3, IsRequired=false, Name="picturekey", DataFormat=DataFormat.Default)]
    public string picturekey = string.Empty;

    public MsgAuditingHeadType()
    {
      this._MsgId = 3781884592U;
    }

    public override void Read(ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          default:
            reader.SkipField();
            break;

          case 1:
            // AppendBytes is given null, so each occurrence of field 1 produces a fresh array; a
            // second field 1 replaces the earlier bytes instead of appending to them.
            this.picturedata = ProtoReader.AppendBytes(null, reader);
            break;
            
          case 4:
            this.picturecrc32 = reader.ReadUInt32();
            break;

          case 5:
            this.curpart = reader.ReadUInt32();
            break;

          case 6:
            this.totalpart = reader.ReadUInt32();
            break;

          case 2:
            this.result = reader.ReadUInt32();
            break;

          case 3:
            this.picturekey = reader.ReadString();
            break;
        }
      }
    }

    /// <summary>
    /// Emits fields in declaration order 1, 4, 5, 6, 2, 3; Read above does not depend on field
    /// order.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
      if (this.picturedata != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteBytes(this.picturedata, writer);
      }
      if (this.picturecrc32 != 0U)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.picturecrc32, writer);
      }
      // Compared against 1, the initializer, so a single-part transfer with curpart 1 and
      // totalpart 1 sends neither field.
      if (this.curpart != 1U)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.curpart, writer);
      }
      if (this.totalpart != 1U)
      {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.totalpart, writer);
      }
      if (this.result != 0U)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.result, writer);
      }
      if (this.picturekey != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteString(this.picturekey, writer);
      }
    }
  }
  
  /// <summary>
  /// Has the same picture fields as MsgAuditingHeadType plus a playerid, but with other field
  /// numbers: picturedata 3, curpart 4, totalpart 5, picturecrc32 6, so bytes written by one type
  /// do not read correctly as the other.
  /// </summary>
  [Serializable, ProtoContract(Name="MsgAskPictureData")]
  public class MsgAskPictureData : Msg
  {
    [DefaultValue(0L), ProtoMember(1, IsRequired=false, Name="playerid", DataFormat=DataFormat.TwosComplement)]
    public uint playerid = 0;
    [DefaultValue(""), ProtoMember(2, IsRequired=false, Name="picturekey", DataFormat=DataFormat.Default)]
    public string picturekey = string.Empty;
    [DefaultValue((object) null), ProtoMember(3, IsRequired=false, Name="picturedata", DataFormat=DataFormat.Default)]
    public byte[] picturedata = null;
    [DefaultValue(1L), ProtoMember(4, IsRequired=false, Name="curpart", DataFormat=DataFormat.TwosComplement)]
    public uint curpart = 1;
    [DefaultValue(1L), ProtoMember(5, IsRequired=false, Name="totalpart", DataFormat=DataFormat.TwosComplement)]
    public uint totalpart = 1;
    [DefaultValue(0L), ProtoMember(6, IsRequired=false, Name="picturecrc32", DataFormat=DataFormat.TwosComplement)]
    public uint picturecrc32 = 0;

    public MsgAskPictureData()
    {
      this._MsgId = 98540585U;
    }

    public override void Read(ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          default:
            reader.SkipField();
            break;

          case 1:
            this.playerid = reader.ReadUInt32();
            break;

          case 2:
            this.picturekey = reader.ReadString();
            break;

          case 3:
            // Passing null makes each field 3 yield a new array that replaces any earlier
            // picturedata.
            this.picturedata = ProtoReader.AppendBytes(null, reader);
            break;

          case 4:
            this.curpart = reader.ReadUInt32();
            break;

          case 5:
            this.totalpart = reader.ReadUInt32();
            break;
          
          case 6:
            this.picturecrc32 = reader.ReadUInt32();
            break;
        }
      }
    }

    public override void Write(ProtoWriter writer)
    {
      if (this.playerid != 0U)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.playerid, writer);
      }
      if (this.picturekey != string.Empty)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(this.picturekey, writer);
      }
      if (this.picturedata != null)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteBytes(this.picturedata, writer);
      }
      // Omitted at 1 just as in MsgAuditingHeadType. Example: in a two-part transfer, both parts
      // send totalpart 2, and only the second part sends curpart, with value 2.
      if (this.curpart != 1U)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.curpart, writer);
      }
      if (this.totalpart != 1U)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.totalpart, writer);
      }
      if (this.picturecrc32 != 0U)
      {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.picturecrc32, writer);
      }
    }
  }
  
  /// <summary>
  /// The only field is an unsigned result; a result of 0 writes an empty body, and Read then leaves
  /// result at its initializer of 0.
  /// </summary>
  [Serializable, ProtoContract(Name="MsgNotifyAuditingHeadType")]
  public class MsgNotifyAuditingHeadType : Msg
  {
    [DefaultValue(0L), ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
    public uint result = 0;

    public MsgNotifyAuditingHeadType()
    {
      this._MsgId = 1742933089U;
    }

    public override void Read(ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          default:
            reader.SkipField();
            break;

          case 1:
            this.result = reader.ReadUInt32();
            break;
        }
      }
    }

    public override void Write(ProtoWriter writer)
    {
      if (this.result != 0U)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.result, writer);
      }
    }
  }
}
