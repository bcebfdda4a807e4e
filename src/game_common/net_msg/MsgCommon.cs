/*
 * Defines network message types derived from Msg, each of which encodes and decodes its own
 * protocol-buffer body by hand through protobuf-net's ProtoReader and ProtoWriter rather than
 * through reflection. Each constructor stamps the inherited _MsgId with a fixed per-type value,
 * which neither Read nor Write touches, so a freshly built instance already carries its identifier
 * before decoding. Read loops over field headers, routes each known field number to the matching
 * typed setter, and skips unknown numbers. Write emits only scalar or string fields that differ
 * from their defaults, so a default value travels as an absent field and comes back as the initial
 * value. List fields are read-only and get appended to on Read, never replaced.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;
namespace game_common.net_msg
{
	/// <summary>
	/// Carries a snapshot of eleven optional values, with field numbers 1 to 11 matching the
	/// ProtoMember attributes. For example, with goldnum = 300 and every other field zero, Write
	/// produces the three bytes 08 AC 02: a header (1 &lt;&lt; 3 | varint) and then 300 as a
	/// two-byte varint.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgResponCriticalEle")]
  public class MsgResponCriticalEle : Msg
  {
    
		/// <summary>
		/// Each backing field starts at its type's default, which is also the value Write leaves
		/// off the wire, so the field numbers and defaults here must stay in step with Read and
		/// Write.
		/// </summary>
		private uint _goldnum = default(uint);
		[DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name=@"goldnum", DataFormat = DataFormat.TwosComplement)]
		public uint goldnum
		{
			get { return _goldnum; }
			set { _goldnum = value; }
		}
		private uint _coinnum = default(uint);
		[DefaultValue(default(uint))]
		[ProtoMember(2, IsRequired = false, Name=@"coinnum", DataFormat = DataFormat.TwosComplement)]
		public uint coinnum
		{
			get { return _coinnum; }
			set { _coinnum = value; }
		}
		private int _score = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private int _energy = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"energy", DataFormat = DataFormat.TwosComplement)]
		public int energy
		{
			get { return _energy; }
			set { _energy = value; }
		}
		private uint _cal_energy_time = default(uint);
		[DefaultValue(default(uint))]
		[ProtoMember(5, IsRequired = false, Name=@"cal_energy_time", DataFormat = DataFormat.TwosComplement)]
		public uint cal_energy_time
		{
			get { return _cal_energy_time; }
			set { _cal_energy_time = value; }
		}
		/// <summary>
		/// The only double in the message, which is why its Write branch uses the Fixed64 wire type
		/// rather than the varint type used by every other field here.
		/// </summary>
		private double _experience = default(double);
		[DefaultValue(default(double))]
		[ProtoMember(6, IsRequired = false, Name=@"experience", DataFormat = DataFormat.TwosComplement)]
		public double experience
		{
			get { return _experience; }
			set { _experience = value; }
		}
		private uint _level = default(uint);
		[DefaultValue(default(uint))]
		[ProtoMember(7, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
		public uint level
		{
			get { return _level; }
			set { _level = value; }
		}
		private uint _time = default(uint);
		[DefaultValue(default(uint))]
		[ProtoMember(8, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
		public uint time
		{
			get { return _time; }
			set { _time = value; }
		}
		private uint _viplevel = default(uint);
		[DefaultValue(default(uint))]
		[ProtoMember(9, IsRequired = false, Name=@"viplevel", DataFormat = DataFormat.TwosComplement)]
		public uint viplevel
		{
			get { return _viplevel; }
			set { _viplevel = value; }
		}
		private uint _vipexp = default(uint);
		[DefaultValue(default(uint))]
		[ProtoMember(10, IsRequired = false, Name=@"vipexp", DataFormat = DataFormat.TwosComplement)]
		public uint vipexp
		{
			get { return _vipexp; }
			set { _vipexp = value; }
		}
		private uint _guild_point = default(uint);
		[DefaultValue(default(uint))]
		[ProtoMember(11, IsRequired = false, Name=@"guild_point", DataFormat = DataFormat.TwosComplement)]
		public uint guild_point
		{
			get { return _guild_point; }
			set { _guild_point = value; }
		}

    /// <summary>
    /// The id is set here and nowhere else, so any other way of creating an instance that skips
    /// this constructor would leave _MsgId at whatever Msg initialises it to.
    /// </summary>
    public MsgResponCriticalEle() {
      _MsgId = 3439173979;
    }

    /// <summary>
    /// Decodes fields in whatever order they arrive. A field that appears twice keeps the later
    /// value because each case simply assigns, and fields never seen keep their constructor-time
    /// defaults.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
      int i;
      // ReadFieldHeader yields the next field number, or zero once the current message or sub-item
      // is exhausted, which ends the loop.
      while ((i = reader.ReadFieldHeader()) > 0) {
        switch (i) {
          case 1:
            goldnum = reader.ReadUInt32();
            break;
          case 2:
            coinnum = reader.ReadUInt32();
            break;
          case 3:
            // ReadInt32 accepts the ten-byte sign-extended varint that the standard protobuf int32
            // encoding gives negative values, so a score of -1 survives a round trip.
            score = reader.ReadInt32();
            break;
          case 4:
            energy = reader.ReadInt32();
            break;
          case 5:
            cal_energy_time = reader.ReadUInt32();
            break;
          case 6:
            experience = reader.ReadDouble();
            break;
          case 7:
            level = reader.ReadUInt32();
            break;
          case 8:
            time = reader.ReadUInt32();
            break;
          case 9:
            viplevel = reader.ReadUInt32();
            break;
          case 10:
            vipexp = reader.ReadUInt32();
            break;
          case 11:
            guild_point = reader.ReadUInt32();
            break;
          // Unknown field numbers must be skipped rather than ignored, because SkipField advances
          // past the field's payload. Leaving it unread would make the next ReadFieldHeader
          // misinterpret payload bytes as a header.
          default:
            reader.SkipField();
            break;
        }
      }
    }

    /// <summary>
    /// Field order on the wire follows the field numbers ascending. Zero values are omitted, so an
    /// all-default instance writes an empty body.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer) {
      if (goldnum != default(uint)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(goldnum, writer);
      }
      if (coinnum != default(uint)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(coinnum, writer);
      }
      if (score != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(score, writer);
      }
      if (energy != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(energy, writer);
      }
      if (cal_energy_time != default(uint)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(cal_energy_time, writer);
      }
      // The comparison uses double equality, so -0.0 counts as equal to zero and is not written,
      // reading back as 0.0. NaN compares unequal and is written. When present, the value is
      // header byte 0x31 (field 6, Fixed64) plus eight little-endian bytes.
      if (experience != default(double)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteDouble(experience, writer);
      }
      if (level != default(uint)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(level, writer);
      }
      if (time != default(uint)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(time, writer);
      }
      if (viplevel != default(uint)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(viplevel, writer);
      }
      if (vipexp != default(uint)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(vipexp, writer);
      }
      if (guild_point != default(uint)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(guild_point, writer);
      }
    }
  }

	/// <summary>
	/// Four signed optional fields. Because Write drops zeros, a receiver cannot tell an explicit 0
	/// in ret or num from an absent field.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgBuyEnergy")]
  public class MsgBuyEnergy : Msg
  {
    
		private int _action = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"action", DataFormat = DataFormat.TwosComplement)]
		public int action
		{
			get { return _action; }
			set { _action = value; }
		}
		private int _num = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		private int _gold = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
		public int gold
		{
			get { return _gold; }
			set { _gold = value; }
		}
		private int _ret = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		public int ret
		{
			get { return _ret; }
			set { _ret = value; }
		}

    public MsgBuyEnergy() {
      _MsgId = 1593999081;
    }

    /// <summary>
    /// Same dispatch pattern as the other scalar messages: assign on known numbers, SkipField on
    /// anything else, stop when the header reader returns zero.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
      int i;
      while ((i = reader.ReadFieldHeader()) > 0) {
        switch (i) {
          case 1:
            action = reader.ReadInt32();
            break;
          case 2:
            num = reader.ReadInt32();
            break;
          case 3:
            gold = reader.ReadInt32();
            break;
          case 4:
            ret = reader.ReadInt32();
            break;
          default:
            reader.SkipField();
            break;
        }
      }
    }

    /// <summary>
    /// Negative values of any of these int fields are written as sign-extended ten-byte varints
    /// under the standard int32 varint encoding. Small positive values such as 5 take a single byte
    /// after the header.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer) {
      if (action != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(action, writer);
      }
      if (num != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      }
      if (gold != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(gold, writer);
      }
      if (ret != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(ret, writer);
      }
    }
  }

	/// <summary>
	/// Single-field message. When ret is zero the body is empty, so the payload alone is
	/// indistinguishable from one with ret unset.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgGetLevelReward")]
  public class MsgGetLevelReward : Msg
  {
    
		private int _ret = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		public int ret
		{
			get { return _ret; }
			set { _ret = value; }
		}

    public MsgGetLevelReward() {
      _MsgId = 1319208049;
    }

    public override void Read(ProtoBuf.ProtoReader reader) {
      int i;
      while ((i = reader.ReadFieldHeader()) > 0) {
        switch (i) {
          case 1:
            ret = reader.ReadInt32();
            break;
          default:
            reader.SkipField();
            break;
        }
      }
    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
      if (ret != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(ret, writer);
      }
    }
  }

	/// <summary>
	/// Single-field message whose only value, num, is omitted on the wire when it is zero.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgNewMail")]
  public class MsgNewMail : Msg
  {
    
		private int _num = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}

    public MsgNewMail() {
      _MsgId = 500363327;
    }

    public override void Read(ProtoBuf.ProtoReader reader) {
      int i;
      while ((i = reader.ReadFieldHeader()) > 0) {
        switch (i) {
          case 1:
            num = reader.ReadInt32();
            break;
          default:
            reader.SkipField();
            break;
        }
      }
    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
      if (num != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      }
    }
  }

	/// <summary>
	/// Two optional signed fields. An id of zero is never transmitted and reads back as zero by
	/// default.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgGetMailReward")]
  public class MsgGetMailReward : Msg
  {
    
		private int _id = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _ret = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		public int ret
		{
			get { return _ret; }
			set { _ret = value; }
		}

    public MsgGetMailReward() {
      _MsgId = 1924251544;
    }

    public override void Read(ProtoBuf.ProtoReader reader) {
      int i;
      while ((i = reader.ReadFieldHeader()) > 0) {
        switch (i) {
          case 1:
            id = reader.ReadInt32();
            break;
          case 2:
            ret = reader.ReadInt32();
            break;
          default:
            reader.SkipField();
            break;
        }
      }
    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
      if (id != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
      }
      if (ret != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(ret, writer);
      }
    }
  }

	/// <summary>
	/// Carries a repeated list of nested MailData records, each framed as a length-delimited
	/// sub-message under field 1.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgMailInfo")]
  public class MsgMailInfo : Msg
  {
    
		/// <summary>
		/// Read-only with no setter, so callers fill the existing list. Read appends without
		/// clearing, which means decoding twice into the same instance accumulates both sets of
		/// entries.
		/// </summary>
		private readonly List<MailData> _mail = new List<MailData>();
		[ProtoMember(1, Name=@"mail", DataFormat = DataFormat.Default)]
		public List<MailData> mail
		{
			get { return _mail; }
		}

    public MsgMailInfo() {
      _MsgId = 2632930296;
    }

    /// <summary>
    /// Decodes every field-1 occurrence into a new MailData appended in arrival order. Entries
    /// interrupted by other fields are still collected when field 1 reappears, because the outer
    /// switch re-enters case 1.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
      int i;
      while ((i = reader.ReadFieldHeader()) > 0) {
        switch (i) {
          case 1:
            // Remembers the current field number so the inner loop can keep consuming entries only
            // while the following headers repeat that same number.
            int r = reader.FieldNumber;
            do {
              // StartSubItem bounds the reader to this entry's length-prefixed bytes, so the
              // nested Read sees the end of its own record rather than the rest of this message.
              // EndSubItem must receive the same token to restore the outer bounds, and the order
              // Start, Read, End cannot be changed.
              SubItemToken token = ProtoReader.StartSubItem(reader);
              MailData newobj = new MailData();
              newobj.Read(reader);
              mail.Add(newobj);
              ProtoReader.EndSubItem(token, reader);
            } while (reader.TryReadFieldHeader(r));
            break;
          default:
            reader.SkipField();
            break;
        }
      }
    }

    /// <summary>
    /// Writes each element as its own field-1 record in list order. An empty list writes nothing,
    /// which Read then leaves as an empty list.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer) {
      if (mail != null) {
        List<MailData>.Enumerator en = mail.GetEnumerator();
        MailData item;
        while (en.MoveNext()) {
          item = en.Current;
          // WireType.String marks the record as length-delimited. The StartSubItem and EndSubItem
          // pair around item.Write supplies the length prefix for whatever the nested write
          // produces.
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(item, writer);
          item.Write(writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
  }

	/// <summary>
	/// Two optional signed fields, each left off the wire when zero.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgOffLineReward")]
  public class MsgOffLineReward : Msg
  {
    
		private int _score = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private int _coin = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"coin", DataFormat = DataFormat.TwosComplement)]
		public int coin
		{
			get { return _coin; }
			set { _coin = value; }
		}

    public MsgOffLineReward() {
      _MsgId = 1659979491;
    }

    public override void Read(ProtoBuf.ProtoReader reader) {
      int i;
      while ((i = reader.ReadFieldHeader()) > 0) {
        switch (i) {
          case 1:
            score = reader.ReadInt32();
            break;
          case 2:
            coin = reader.ReadInt32();
            break;
          default:
            reader.SkipField();
            break;
        }
      }
    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
      if (score != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(score, writer);
      }
      if (coin != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(coin, writer);
      }
    }
  }

	/// <summary>
	/// Has no fields, so its body is always empty and it is told apart from other messages only by
	/// the id set in its constructor.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgClientReady")]
  public class MsgClientReady : Msg
  {
    
    public MsgClientReady() {
      _MsgId = 2942611428;
    }

    /// <summary>
    /// Both Read and Write are empty because there is nothing to encode.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
    }
  }

	/// <summary>
	/// Five optional fields, one of them unsigned (time, field 3), which is read with ReadUInt32
	/// and written with WriteUInt32 to match.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgDailySign")]
  public class MsgDailySign : Msg
  {
    
		private int _action = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"action", DataFormat = DataFormat.TwosComplement)]
		public int action
		{
			get { return _action; }
			set { _action = value; }
		}
		private int _id = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private uint _time = default(uint);
		[DefaultValue(default(uint))]
		[ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
		public uint time
		{
			get { return _time; }
			set { _time = value; }
		}
		private int _ret = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		public int ret
		{
			get { return _ret; }
			set { _ret = value; }
		}
		private int _today = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"today", DataFormat = DataFormat.TwosComplement)]
		public int today
		{
			get { return _today; }
			set { _today = value; }
		}

    public MsgDailySign() {
      _MsgId = 129291579;
    }

    public override void Read(ProtoBuf.ProtoReader reader) {
      int i;
      while ((i = reader.ReadFieldHeader()) > 0) {
        switch (i) {
          case 1:
            action = reader.ReadInt32();
            break;
          case 2:
            id = reader.ReadInt32();
            break;
          case 3:
            // The unsigned field uses ReadUInt32, so values up to 4294967295 round-trip; reading
            // it as a signed int would turn large values negative.
            time = reader.ReadUInt32();
            break;
          case 4:
            ret = reader.ReadInt32();
            break;
          case 5:
            today = reader.ReadInt32();
            break;
          default:
            reader.SkipField();
            break;
        }
      }
    }

    /// <summary>
    /// As elsewhere, only non-default fields are emitted, in ascending field-number order.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer) {
      if (action != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(action, writer);
      }
      if (id != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
      }
      if (time != default(uint)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(time, writer);
      }
      if (ret != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(ret, writer);
      }
      if (today != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(today, writer);
      }
    }
  }

	/// <summary>
	/// Single unsigned field written as a varint, so values of 2^28 or more take five bytes after
	/// the one-byte header.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgServerTime")]
  public class MsgServerTime : Msg
  {
    
		private uint _timestamp = default(uint);
		[DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name=@"timestamp", DataFormat = DataFormat.TwosComplement)]
		public uint timestamp
		{
			get { return _timestamp; }
			set { _timestamp = value; }
		}

    public MsgServerTime() {
      _MsgId = 2406520874;
    }

    public override void Read(ProtoBuf.ProtoReader reader) {
      int i;
      while ((i = reader.ReadFieldHeader()) > 0) {
        switch (i) {
          case 1:
            timestamp = reader.ReadUInt32();
            break;
          default:
            reader.SkipField();
            break;
        }
      }
    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
      if (timestamp != default(uint)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(timestamp, writer);
      }
    }
  }

	/// <summary>
	/// Carries one string field. It starts as string.Empty rather than null so that an unset
	/// instance writes an empty body.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgClientError")]
  public class MsgClientError : Msg
  {
    
		private string _error = string.Empty;
		[DefaultValue("")]
		[ProtoMember(1, IsRequired = false, Name=@"error", DataFormat = DataFormat.Default)]
		public string error
		{
			get { return _error; }
			set { _error = value; }
		}

    public MsgClientError() {
      _MsgId = 3660355130;
    }

    public override void Read(ProtoBuf.ProtoReader reader) {
      int i;
      while ((i = reader.ReadFieldHeader()) > 0) {
        switch (i) {
          case 1:
            // ReadString replaces any earlier value, so if field 1 arrives more than once only the
            // last string is kept.
            error = reader.ReadString();
            break;
          default:
            reader.SkipField();
            break;
        }
      }
    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
      // The check is a plain reference-or-value comparison against string.Empty, so an empty
      // string is left out of the body and decodes as the field's initial string.Empty.
      if (error != string.Empty) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(error, writer);
      }
    }
  }

	/// <summary>
	/// Same repeated nested-record layout as the mail list, but with BagData entries under field 1.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgUpdateBagInfo")]
  public class MsgUpdateBagInfo : Msg
  {
    
		/// <summary>
		/// Like the mail list, this list is created once and only appended to, so a reused instance
		/// should be cleared by the caller before another Read.
		/// </summary>
		private readonly List<BagData> _bagdata = new List<BagData>();
		[ProtoMember(1, Name=@"bagdata", DataFormat = DataFormat.Default)]
		public List<BagData> bagdata
		{
			get { return _bagdata; }
		}

    public MsgUpdateBagInfo() {
      _MsgId = 3175522769;
    }

    /// <summary>
    /// Each field-1 record becomes a new BagData appended in arrival order. The do/while keeps
    /// reading while consecutive headers repeat field 1 and hands any other header back to the
    /// outer loop.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
      int i;
      while ((i = reader.ReadFieldHeader()) > 0) {
        switch (i) {
          case 1:
            int r = reader.FieldNumber;
            do {
              // The token from StartSubItem must be passed to EndSubItem after the nested Read.
              // This pairing both confines the nested decode and moves the outer reader past the
              // record.
              SubItemToken token = ProtoReader.StartSubItem(reader);
              BagData newobj = new BagData();
              newobj.Read(reader);
              bagdata.Add(newobj);
              ProtoReader.EndSubItem(token, reader);
            } while (reader.TryReadFieldHeader(r));
            break;
          default:
            reader.SkipField();
            break;
        }
      }
    }

    /// <summary>
    /// Each BagData is framed as its own length-delimited field-1 record; an empty list writes no
    /// bytes.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer) {
      if (bagdata != null) {
        List<BagData>.Enumerator en = bagdata.GetEnumerator();
        BagData item;
        while (en.MoveNext()) {
          item = en.Current;
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(item, writer);
          item.Write(writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
  }

	/// <summary>
	/// Mixes unsigned numeric fields, a signed result field and a string, each read and written
	/// with the matching typed call.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgUseItem")]
  public class MsgUseItem : Msg
  {
    
		private uint _itemid = default(uint);
		[DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name=@"itemid", DataFormat = DataFormat.TwosComplement)]
		public uint itemid
		{
			get { return _itemid; }
			set { _itemid = value; }
		}
		private uint _num = default(uint);
		[DefaultValue(default(uint))]
		[ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
		public uint num
		{
			get { return _num; }
			set { _num = value; }
		}
		private int _ret = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		public int ret
		{
			get { return _ret; }
			set { _ret = value; }
		}
		/// <summary>
		/// Defaults to string.Empty so that an unset reason is omitted by Write and decodes back to
		/// the same empty value.
		/// </summary>
		private string _reason = string.Empty;
		[DefaultValue("")]
		[ProtoMember(4, IsRequired = false, Name=@"reason", DataFormat = DataFormat.Default)]
		public string reason
		{
			get { return _reason; }
			set { _reason = value; }
		}

    public MsgUseItem() {
      _MsgId = 4187591737;
    }

    public override void Read(ProtoBuf.ProtoReader reader) {
      int i;
      while ((i = reader.ReadFieldHeader()) > 0) {
        switch (i) {
          case 1:
            itemid = reader.ReadUInt32();
            break;
          case 2:
            num = reader.ReadUInt32();
            break;
          case 3:
            ret = reader.ReadInt32();
            break;
          case 4:
            reason = reader.ReadString();
            break;
          default:
            reader.SkipField();
            break;
        }
      }
    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
      if (itemid != default(uint)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(itemid, writer);
      }
      if (num != default(uint)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
      }
      if (ret != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(ret, writer);
      }
      // Strings use WireType.String, the length-delimited wire type, so the header for field 4 is
      // byte 0x22 followed by the UTF-8 length and bytes.
      if (reason != string.Empty) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(reason, writer);
      }
    }
  }

	/// <summary>
	/// Two optional signed fields. A step of zero is not sent and reads back as zero.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgPlayerGuideStep")]
  public class MsgPlayerGuideStep : Msg
  {
    
		private int _step = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"step", DataFormat = DataFormat.TwosComplement)]
		public int step
		{
			get { return _step; }
			set { _step = value; }
		}
		private int _action = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"action", DataFormat = DataFormat.TwosComplement)]
		public int action
		{
			get { return _action; }
			set { _action = value; }
		}

    public MsgPlayerGuideStep() {
      _MsgId = 191430206;
    }

    public override void Read(ProtoBuf.ProtoReader reader) {
      int i;
      while ((i = reader.ReadFieldHeader()) > 0) {
        switch (i) {
          case 1:
            step = reader.ReadInt32();
            break;
          case 2:
            action = reader.ReadInt32();
            break;
          default:
            reader.SkipField();
            break;
        }
      }
    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
      if (step != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(step, writer);
      }
      if (action != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(action, writer);
      }
    }
  }

	/// <summary>
	/// Has no fields, so it is identified purely by its constructor-assigned id and has an empty
	/// body.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgRequestStoreInfo")]
  public class MsgRequestStoreInfo : Msg
  {
    
    public MsgRequestStoreInfo() {
      _MsgId = 3080272151;
    }

    /// <summary>
    /// Nothing to decode; the empty Write on the next method mirrors it.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
    }
  }

	/// <summary>
	/// Carries a repeated list of unsigned values under field 1 and decodes both the packed and
	/// unpacked protobuf forms of that list.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgResponseStoreInfo")]
  public class MsgResponseStoreInfo : Msg
  {
    
		/// <summary>
		/// Read-only and appended to by Read, so reading twice into one instance concatenates the
		/// two lists.
		/// </summary>
		private readonly List<uint> _gold = new List<uint>();
		[ProtoMember(1, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
		public List<uint> gold
		{
			get { return _gold; }
		}

    public MsgResponseStoreInfo() {
      _MsgId = 2112786375;
    }

    /// <summary>
    /// Each field-1 occurrence adds one or more values, depending on whether it arrives packed or
    /// as a single varint, and values keep their wire order.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
      int i;
      while ((i = reader.ReadFieldHeader()) > 0) {
        switch (i) {
          case 1:
            // A length-delimited wire type here means a packed block. For example, [5, 7] packed
            // arrives as 0A 02 05 07, and HasSubValue keeps yielding varints until the two
            // declared bytes are used up.
            if (reader.WireType == WireType.String) {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                gold.Add(reader.ReadUInt32());
              }
              ProtoReader.EndSubItem(token, reader);
            } else {
              // The unpacked form repeats the header per value, as in 08 05 08 07 for [5, 7].
              // TryReadFieldHeader consumes the next header only when it is field 1 again.
              int r = reader.FieldNumber;
              do {
                gold.Add(reader.ReadUInt32());
              } while (reader.TryReadFieldHeader(r));
            }
            break;
          default:
            reader.SkipField();
            break;
        }
      }
    }

    /// <summary>
    /// Always writes the unpacked form, one header per element, and the packed branch in Read is
    /// what lets this type also accept the other encoding.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer) {
      if (gold != null) {
        List<uint>.Enumerator en = gold.GetEnumerator();
        uint item;
        while (en.MoveNext()) {
          item = en.Current;
          // Unlike scalar fields, list elements are written even when zero, so [0, 5] becomes 08
          // 00 08 05 and both values survive the round trip.
          ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
          ProtoWriter.WriteUInt32(item, writer);
        }
      }
    }
  }
}
