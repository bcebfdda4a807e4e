/*
 * Carries one unsigned value, servermsg, as protobuf field 1, with Read and Write hand-coded to
 * match each other.
 */
namespace game_common.net_msg
{
	/// <summary>
	/// 客户端回复结构
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgClientReturn")]
	public class MsgClientReturn : global::ProtoBuf.Net.Msg
	{
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"servermsg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint servermsg;
		public MsgClientReturn() {
			this._MsgId = 1175934525U;
		}
		
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				
				case 1: servermsg = reader.ReadUInt32(); break;
				// Fields other than 1 are skipped, so a body with extra fields still reads.
				default: reader.SkipField(); break;
			}
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			
			// A servermsg of 0 is not written and reads back as 0, the same as absent.
			if(servermsg != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(servermsg, writer);
			}
		}
	}
}
