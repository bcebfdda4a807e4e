/*
 * Declares a message with no fields: the constructor sets the inherited _MsgId, and Read and Write
 * are empty, so nothing follows it on the wire.
 */
using System;
using ProtoBuf;


namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MsgRequestQuitTeam")]
    public class MsgRequestQuitTeam : global::ProtoBuf.Net.Msg
    {
      public MsgRequestQuitTeam() { _MsgId = 4291732292; }

    public override void Read(global::ProtoBuf.ProtoReader reader) {
      }

      public override void Write(global::ProtoBuf.ProtoWriter writer){
      }
    }
}
