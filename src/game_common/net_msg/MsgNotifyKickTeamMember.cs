/*
 * Declares a message with no fields: the constructor sets the inherited _MsgId, and Read and Write
 * do nothing, leaving an empty body.
 */
using System;
using ProtoBuf;


namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MsgNotifyKickTeamMember")]
    public class MsgNotifyKickTeamMember : global::ProtoBuf.Net.Msg
    {
      public MsgNotifyKickTeamMember() { _MsgId = 107471785; }

    public override void Read(global::ProtoBuf.ProtoReader reader) {
      }

      public override void Write(global::ProtoBuf.ProtoWriter writer){
      }
    }
}
