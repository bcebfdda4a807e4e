/*
 * Guild-cancel request with no payload: Read and Write do nothing, so the type carries just the
 * message id set in its constructor.
 */
using ProtoBuf;
using System;


namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgRequestCancelGuild")]
	public class MsgRequestCancelGuild : global::ProtoBuf.Net.Msg
	{
		public MsgRequestCancelGuild()
		{
			_MsgId = 2369969840; 
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
	}
}
