/*
 * Carries one unsigned servermsg value as protobuf field 1, with Read and Write mirroring each
 * other.
 */
namespace game_common.net_msg
{
	/// <summary>
	/// 鉴别信息过老
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgOldInfo")]
	public class MsgOldInfo : global::ProtoBuf.Net.Msg
	{
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"servermsg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint servermsg;
		/// <summary>
		/// Each instance carries this fixed id in the inherited _MsgId.
		/// </summary>
		public MsgOldInfo() {
			this._MsgId = 558225934U;
		}
		
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			int num;
			// The loop runs until ReadFieldHeader returns 0, skipping any field other than 1.
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				
				case 1: servermsg = reader.ReadUInt32(); break;
				default: reader.SkipField(); break;
			}
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			
			// Zero is left out and reads back as 0.
			if(servermsg != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(servermsg, writer);
			}
		}
	}
}
