/*
 * Carries one unsigned team_id as varint field 1. Write omits it when it is 0, and Read assigns it
 * when present and skips unknown fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;


namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MsgRequestKickTeamMember")]
    public class MsgRequestKickTeamMember : global::ProtoBuf.Net.Msg
    {
      public MsgRequestKickTeamMember() { _MsgId = 2970476048; }

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint team_id;

    public override void Read(global::ProtoBuf.ProtoReader reader) {
          int num;
          while ((num = reader.ReadFieldHeader())>0)
          {
            switch (num)
            {
                case 1:
                {team_id = (uint)reader.ReadUInt32();continue;}
              default:
                  reader.SkipField();
                  break;
            }
          }
      }

      public override void Write(global::ProtoBuf.ProtoWriter writer){
          // A team_id of 0 writes nothing, so the receiver sees the default 0; 127 fits in one
          // byte, giving 08 7F.
          if (team_id != 0U){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(team_id, writer);
          }
      }
    }
}
