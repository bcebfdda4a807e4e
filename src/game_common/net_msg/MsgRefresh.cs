/*
 * Carries no fields; Read and Write are empty, so the body is empty and the instance holds only
 * the fixed _MsgId from its constructor.
 */
namespace game_common.net_msg
{
	/// <summary>
	/// 刷新pvp，当前主界面
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgRefresh")]
	public class MsgRefresh : global::ProtoBuf.Net.Msg
	{
		public MsgRefresh() {
			this._MsgId = 4163749470U;
		}
		
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
		}
	}
}
