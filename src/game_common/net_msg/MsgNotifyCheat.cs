/*
 * Declares a message with no fields: the constructor sets the inherited _MsgId, and Read and Write
 * do nothing, so the encoded body is empty.
 */
using System;
using ProtoBuf;


namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MsgNotifyCheat")]
    public class MsgNotifyCheat : global::ProtoBuf.Net.Msg
    {
      public MsgNotifyCheat() { _MsgId = 2712924923; }

    public override void Read(global::ProtoBuf.ProtoReader reader) {
      }

      public override void Write(global::ProtoBuf.ProtoWriter writer){
      }
    }
}
