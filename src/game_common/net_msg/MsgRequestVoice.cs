/*
 * Carries a single unsigned value in varint field 1, omitted when zero. Read uses continue and
 * break instead of a switch with breaks, but accepts and skips fields in the same way.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.ComponentModel;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name="MsgRequestVoice")]
	public class MsgRequestVoice : Msg
	{
		[ProtoMember(1, IsRequired=false, Name="voicemd5", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint voicemd5;

		public MsgRequestVoice()
		{
			_MsgId = 3418897649u;
		}

		public override void Read(ProtoReader reader)
		{
			while (true)
			{
				int num;
				if ((num = reader.ReadFieldHeader()) > 0)
				{
					switch (num)
					{
					case 1:
						this.voicemd5 = reader.ReadUInt32();
						continue;
					}
					// Reached only for field numbers other than 1.
					reader.SkipField();
				}
				else
				{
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
		}
	}
}
