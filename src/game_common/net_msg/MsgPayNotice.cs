/*
 * Carries a servermsg value and a gold amount as unsigned protobuf fields 1 and 2, encoded by
 * hand.
 */
namespace game_common.net_msg
{
	/// <summary>
	/// 玩家充值金币
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgPayNotice")]
	public class MsgPayNotice : global::ProtoBuf.Net.Msg
	{
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"servermsg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint servermsg;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gold;
		public MsgPayNotice() {
			// The fixed id is set in the inherited _MsgId before any field is handled.
			this._MsgId = 4208531356U;
		}
		
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				
				case 1: servermsg = reader.ReadUInt32(); break;
				// gold is unsigned, so values above int.MaxValue, such as 3000000000, still
				// round-trip through the varint.
				case 2: gold = reader.ReadUInt32(); break;
				default: reader.SkipField(); break;
			}
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			
			// Each field is written only when non-zero; a body with gold 0 carries just field 1,
			// or nothing if servermsg is also 0.
			if(servermsg != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(servermsg, writer);
			}
			if(gold != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(gold, writer);
			}
		}
	}
}
