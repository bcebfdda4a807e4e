/*
 * Has no fields of its own: the constructor sets the fixed _MsgId, and Read and Write do nothing,
 * leaving an empty body.
 */
namespace game_common.net_msg
{
	/// <summary>
	/// 请求必要元素
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgReqCriticalEle")]
	public class MsgReqCriticalEle : global::ProtoBuf.Net.Msg
	{
		public MsgReqCriticalEle() {
			this._MsgId = 3530891174U;
		}
		
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
		}
	}
}
