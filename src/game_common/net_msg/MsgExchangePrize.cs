/*
 * Carries a client value and a code string as protobuf fields 1 and 2, encoded by hand in Read and
 * Write.
 */
namespace game_common.net_msg
{
	/// <summary>
	/// 兑换点卡
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgExchangePrize")]
	public class MsgExchangePrize : global::ProtoBuf.Net.Msg
	{
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"clientmsg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint clientmsg;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string code = @"";
		/// <summary>
		/// The fixed id lands in the inherited _MsgId for every new instance.
		/// </summary>
		public MsgExchangePrize() {
			this._MsgId = 1351399689U;
		}
		
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				
				case 1: clientmsg = reader.ReadUInt32(); break;
				// A later field 2 in the same body overwrites an earlier one, so the last code
				// read wins.
				case 2: code = reader.ReadString(); break;
				default: reader.SkipField(); break;
			}
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			
			if(clientmsg != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(clientmsg, writer);
			}
			// An empty code is omitted from the output and reads back as the empty initializer.
			if(code != @"")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(code, writer);
			}
		}
	}
}
