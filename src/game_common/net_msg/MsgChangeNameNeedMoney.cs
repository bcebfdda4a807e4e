/*
 * Carries one signed amount, needgold, as protobuf field 1, read and written by hand.
 */
namespace game_common.net_msg
{
	/// <summary>
	/// 改名，要收费
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgChangeNameNeedMoney")]
	public class MsgChangeNameNeedMoney : global::ProtoBuf.Net.Msg
	{
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"needgold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int needgold;
		public MsgChangeNameNeedMoney() {
			this._MsgId = 1745506494U;
		}
		
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				
				// ReadInt32 matches the plain varint that WriteInt32 emits below, so negative
				// values survive the round trip.
				case 1: needgold = reader.ReadInt32(); break;
				default: reader.SkipField(); break;
			}
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			
			// Zero is omitted; a negative amount is still written, taking ten bytes as a plain
			// varint.
			if(needgold != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(needgold, writer);
			}
		}
	}
}
