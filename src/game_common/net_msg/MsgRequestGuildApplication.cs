/*
 * Guild-application request with an empty body: Read and Write are no-ops, leaving only the
 * constructor's fixed message id.
 */
using ProtoBuf;
using System;


namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgRequestGuildApplication")]
	public class MsgRequestGuildApplication : global::ProtoBuf.Net.Msg
	{
		public MsgRequestGuildApplication()
		{
			_MsgId = 3949045297; 
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
	}
}
