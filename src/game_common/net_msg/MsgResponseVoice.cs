/*
 * Pairs an unsigned value with an optional byte payload in fields 1 and 2, using the same field
 * types as fields 15 and 16 of MsgChat.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.ComponentModel;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name="MsgResponseVoice")]
	public class MsgResponseVoice : Msg
	{
		[ProtoMember(1, IsRequired=false, Name="voicemd5", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint voicemd5;
		[ProtoMember(2, IsRequired=false, Name="voices", DataFormat=DataFormat.Default), DefaultValue(null)]
		public byte[] voices = null;

		public MsgResponseVoice()
		{
			_MsgId = 2090877179u;
		}

		public override void Read(ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					this.voicemd5 = reader.ReadUInt32();
					break;
				case 2:
					// AppendBytes with a null buffer yields a new array of exactly the field's
					// length. Because null is passed every time, a second field 2 in the input
					// replaces the array rather than extending it.
					this.voices = ProtoReader.AppendBytes(null, reader);
					break;
				default:
					reader.SkipField();
					break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (this.voicemd5 != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.voicemd5, writer);
			}
			if (this.voices != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteBytes(this.voices, writer);
			}
		}
	}
}
