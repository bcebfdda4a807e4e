/*
 * Carries two unsigned values as protobuf varint fields 1 and 2, with a fixed message id set in
 * the constructor. Either field is omitted on write when it is zero and stays zero on read when it
 * is absent.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.ComponentModel;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name="MsgNewHand")]
	public class MsgNewHand : Msg
	{
		[ProtoMember(1, IsRequired=false, Name="clientmsg", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint clientmsg;
		[ProtoMember(2, IsRequired=false, Name="step", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint step;

		public MsgNewHand()
		{
			_MsgId = 1805000440u;
		}

		public override void Read(ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					this.clientmsg = reader.ReadUInt32();
					break;
				case 2:
					this.step = reader.ReadUInt32();
					break;
				// Any other field number is skipped, so extra fields from a sender are ignored.
				default:
					reader.SkipField();
					break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (this.clientmsg != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.clientmsg, writer);
			}
			if (this.step != 0u)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.step, writer);
			}
		}
	}
}
