/*
 * Carries a player change as a servermsg value plus a key and value string pair, protobuf fields 1
 * to 3, encoded by hand. Both strings travel as length-delimited fields and are omitted when
 * empty.
 */
namespace game_common.net_msg
{
	/// <summary>
	/// 服务器玩家角色信息改变，告诉客户端。
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgUpdatePlayer")]
	public class MsgUpdatePlayer : global::ProtoBuf.Net.Msg
	{
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"servermsg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint servermsg;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string key = @"";		
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string value = @"";
		/// <summary>
		/// The fixed id goes into the inherited _MsgId for each new instance.
		/// </summary>
		public MsgUpdatePlayer() {
			this._MsgId = 3130617186U;
		}
		
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				
				case 1: servermsg = reader.ReadUInt32(); break;
				// key and value are read independently, so a body may carry either one; a missing
				// one keeps its empty initializer.
				case 2: key = reader.ReadString(); break;
				case 3: value = reader.ReadString(); break;
				default: reader.SkipField(); break;
			}
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			
			if(servermsg != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(servermsg, writer);
			}
			if(key != @"")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(key, writer);
			}
			// An empty value is not written, so an empty value and an absent one read back the
			// same.
			if(value != @"")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
	}
}
