/*
 * Carries two unsigned amounts, money and gold, as a protobuf message. Write emits each as a
 * varint under field number 1 or 2, and Read fills them back from a stream, skipping any field
 * number it does not know.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;



namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = @"MsgPaySuccess")]
	public class MsgPaySuccess : Msg
	{
		public MsgPaySuccess() { _MsgId = 3814815507u; }

		[ProtoMember(1, IsRequired = false, Name=@"money", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint money;

		[ProtoMember(2, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint gold;

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			Int32 field;
			while((field = reader.ReadFieldHeader()) > 0) {
				switch(field) {
				case 1:
					this.money = reader.ReadUInt32();
					break;
				case 2:
					this.gold = reader.ReadUInt32();
					break;
				default:
					reader.SkipField();
					break;
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Zero is the default, so it is left off the wire; a reader that sees no field 1 keeps
			// money at 0 and gets the same value back.
			if(this.money != (uint)0u) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.money, writer);
			}
			if(this.gold != (uint)0u) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.gold, writer);
			}
		}
	}
}
