/*
 * Carries one unsigned guest_id as varint field 1. Write leaves it out when it is 0, and Read
 * assigns it when it is present and skips any other field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;


namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MsgRequestInviteTeamMember")]
    public class MsgRequestInviteTeamMember : global::ProtoBuf.Net.Msg
    {
      public MsgRequestInviteTeamMember() { _MsgId = 2382780394; }

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guest_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint guest_id;

    public override void Read(global::ProtoBuf.ProtoReader reader) {
          int num;
          while ((num = reader.ReadFieldHeader())>0)
          {
            switch (num)
            {
                case 1:
                {guest_id = (uint)reader.ReadUInt32();continue;}
              default:
                  reader.SkipField();
                  break;
            }
          }
      }

      public override void Write(global::ProtoBuf.ProtoWriter writer){
          // A guest_id of 0 produces an empty body; a value of 200 goes out as 08 C8 01.
          if (guest_id != 0U){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(guest_id, writer);
          }
      }
    }
}
