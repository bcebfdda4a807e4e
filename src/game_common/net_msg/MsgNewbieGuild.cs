/*
 * Carries one signed action code as protobuf field 1, read and written by hand through the Msg
 * base.
 */
namespace game_common.net_msg
{
	/// <summary>
	/// 通知服务器新手引导state
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgNewbieGuild")]
	public class MsgNewbieGuild : global::ProtoBuf.Net.Msg
	{
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int action;
		/// <summary>
		/// Sets the fixed id in the inherited _MsgId for each new instance.
		/// </summary>
		public MsgNewbieGuild() {
			this._MsgId = 2799324775U;
		}
		
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				
				case 1: action = reader.ReadInt32(); break;
				default: reader.SkipField(); break;
			}
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			
			// An action of 0 is omitted, giving an empty body that reads back as 0.
			if(action != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(action, writer);
			}
		}
	}
}
