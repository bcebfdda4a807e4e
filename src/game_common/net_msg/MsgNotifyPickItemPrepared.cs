/*
 * Declares a message with no fields: the constructor sets the inherited _MsgId, while Read and
 * Write do nothing, so the encoded body is empty.
 */
using System;
using ProtoBuf;


namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MsgNotifyPickItemPrepared")]
    public class MsgNotifyPickItemPrepared : global::ProtoBuf.Net.Msg
    {
      public MsgNotifyPickItemPrepared() { _MsgId = 558141307; }

    public override void Read(global::ProtoBuf.ProtoReader reader) {
      }

      public override void Write(global::ProtoBuf.ProtoWriter writer){
      }
    }
}
