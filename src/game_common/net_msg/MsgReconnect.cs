/*
 * A message with no fields: Read consumes nothing and Write emits nothing, so its encoded body is
 * empty.
 */
namespace game_common.net_msg
{
	/// <summary>
	/// 重新鉴权
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgReconnect")]
	public class MsgReconnect : global::ProtoBuf.Net.Msg
	{
		public MsgReconnect() {
			this._MsgId = 1045783342U;
		}
		
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
		}
	}
}
