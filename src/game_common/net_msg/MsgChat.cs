/*
 * Holds one chat entry (numeric sender and state fields, several strings and an optional byte
 * payload) and maps it to protobuf field numbers 1 to 18. The constructor stamps a fixed message
 * id into the field inherited from Msg. Read and Write hand-code the wire format rather than
 * leaving it to attribute-driven serialization. Write emits only non-default fields, in ascending
 * field order. Read accepts fields in any order, keeps the last value seen for each scalar and
 * skips numbers it does not know. Instances of this class also appear nested inside
 * MsgClientChatLog.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.ComponentModel;

namespace game_common.net_msg
{
	/// <summary>
	/// Read and Write repeat the ProtoMember numbers below by hand and never consult these
	/// attributes, so a number changed here must also change in Read's case labels and in Write's
	/// WriteFieldHeader calls.
	/// </summary>
	[Serializable, ProtoContract(Name="MsgChat")]
	public class MsgChat : Msg
	{
		/// <summary>
		/// TwosComplement on an unsigned field is written as a plain varint: a playerid of 300
		/// becomes the header byte 0x08 (field 1, varint) followed by 0xAC 0x02.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="playerid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint playerid;
		[ProtoMember(2, IsRequired=false, Name="playername", DataFormat=DataFormat.Default), DefaultValue("")]
		public string playername = string.Empty;
		[ProtoMember(3, IsRequired=false, Name="playergender", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint playergender;
		[ProtoMember(4, IsRequired=false, Name="chatdata", DataFormat=DataFormat.Default), DefaultValue("")]
		public string chatdata = string.Empty;
		[ProtoMember(5, IsRequired=false, Name="viplevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint viplevel;
		[ProtoMember(6, IsRequired=false, Name="chattype", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint chattype;
		[ProtoMember(7, IsRequired=false, Name="level", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint level;
		[ProtoMember(8, IsRequired=false, Name="time", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint time;
		[ProtoMember(9, IsRequired=false, Name="friend_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint friend_id;
		[ProtoMember(10, IsRequired=false, Name="guildname", DataFormat=DataFormat.Default), DefaultValue("")]
		public string guildname = string.Empty;
		[ProtoMember(11, IsRequired=false, Name="headtype", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint headtype;
		[ProtoMember(12, IsRequired=false, Name="state", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint state;
		[ProtoMember(13, IsRequired=false, Name="ext", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint ext;
		[ProtoMember(14, IsRequired=false, Name="voicetime", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint voicetime;
		[ProtoMember(15, IsRequired=false, Name="voicemd5", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint voicemd5;
		[ProtoMember(16, IsRequired=false, Name="voices", DataFormat=DataFormat.Default), DefaultValue(null)]
		public byte[] voices = null;
		[ProtoMember(17, IsRequired=false, Name="usingcustomhead", DataFormat=DataFormat.Default), DefaultValue("")]
		public string usingcustomhead = string.Empty;
		[ProtoMember(18, IsRequired=false, Name="tanktype", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint tanktype;

		public MsgChat()
		{
			// Fixed identifier assigned to the field inherited from Msg; each message class in
			// these files sets a different value.
			_MsgId = 1647682110u;
		}

		/// <summary>
		/// Consumes fields until ReadFieldHeader returns 0, which marks the end of this message or
		/// of the enclosing sub-item. Fields are not reset first, so reading into a used instance
		/// overwrites only the fields present in the input, and a field that appears twice keeps
		/// its last value.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					this.playerid = reader.ReadUInt32();
					break;
				case 2:
					this.playername = reader.ReadString();
					break;
				case 3:
					this.playergender = reader.ReadUInt32();
					break;
				case 4:
					this.chatdata = reader.ReadString();
					break;
				case 5:
					this.viplevel = reader.ReadUInt32();
					break;
				case 6:
					this.chattype = reader.ReadUInt32();
					break;
				case 7:
					this.level = reader.ReadUInt32();
					break;
				case 8:
					this.time = reader.ReadUInt32();
					break;
				case 9:
					this.friend_id = reader.ReadUInt32();
					break;
				case 10:
					this.guildname = reader.ReadString();
					break;
				case 11:
					this.headtype = reader.ReadUInt32();
					break;
				case 12:
					this.state = reader.ReadUInt32();
					break;
				case 13:
					this.ext = reader.ReadUInt32();
					break;
				case 14:
					this.voicetime = reader.ReadUInt32();
					break;
				case 15:
					this.voicemd5 = reader.ReadUInt32();
					break;
				// AppendBytes returns a fresh array holding the length-delimited payload.
				case 16:
					this.voices = ProtoReader.AppendBytes(null, reader);
					break;
				case 17:
					this.usingcustomhead = reader.ReadString();
					break;
				case 18:
					this.tanktype = reader.ReadUInt32();
					break;
				// Unknown field numbers are skipped according to their wire type, so input
				// carrying fields beyond 18 still parses.
				default:
					reader.SkipField();
					break;
				}
			}
		}

		/// <summary>
		/// Writes fields in ascending number order and omits any field equal to its default (0,
		/// empty string or null array). A freshly constructed reader instance starts with those
		/// same defaults, so omitted fields round-trip unchanged.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.playerid != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.playerid, writer);
			}
			if (this.playername != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(this.playername, writer);
			}
			if (this.playergender != 0u)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.playergender, writer);
			}
			if (this.chatdata != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(this.chatdata, writer);
			}
			if (this.viplevel != 0u)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.viplevel, writer);
			}
			if (this.chattype != 0u)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.chattype, writer);
			}
			if (this.level != 0u)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.level, writer);
			}
			if (this.time != 0u)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.time, writer);
			}
			if (this.friend_id != 0u)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.friend_id, writer);
			}
			if (this.guildname != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				ProtoWriter.WriteString(this.guildname, writer);
			}
			if (this.headtype != 0u)
			{
				ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.headtype, writer);
			}
			if (this.state != 0u)
			{
				ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.state, writer);
			}
			if (this.ext != 0u)
			{
				ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.ext, writer);
			}
			if (this.voicetime != 0u)
			{
				ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.voicetime, writer);
			}
			if (this.voicemd5 != 0u)
			{
				ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.voicemd5, writer);
			}
			if (this.voices != null)
			{
				// Field numbers of 16 and above need a two-byte header: (16 << 3) | 2 = 130,
				// written as the varint 0x82 0x01. Fields 1 to 15 fit in one byte.
				ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
				ProtoWriter.WriteBytes(this.voices, writer);
			}
			if (this.usingcustomhead != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
				ProtoWriter.WriteString(this.usingcustomhead, writer);
			}
			if (this.tanktype != 0u)
			{
				ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.tanktype, writer);
			}
		}
	}
}
