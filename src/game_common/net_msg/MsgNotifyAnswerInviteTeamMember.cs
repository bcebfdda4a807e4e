/*
 * Carries guest_id and answer as unsigned varint fields 1 and 2. Write emits only the nonzero
 * values, and Read fills in whichever of them it finds, skipping any other field number.
 */
using System;
using System.ComponentModel;
using ProtoBuf;


namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MsgNotifyAnswerInviteTeamMember")]
    public class MsgNotifyAnswerInviteTeamMember : global::ProtoBuf.Net.Msg
    {
      public MsgNotifyAnswerInviteTeamMember() { _MsgId = 4070675517; }

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guest_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint guest_id;

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"answer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint answer;

    /// <summary>
    /// Only fields present in the input are assigned, so an instance read twice keeps earlier
    /// values for fields the second input lacks.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader) {
          int num;
          while ((num = reader.ReadFieldHeader())>0)
          {
            switch (num)
            {
                case 1:
                {guest_id = (uint)reader.ReadUInt32();continue;}
                case 2:
                {answer = (uint)reader.ReadUInt32();continue;}
              default:
                  reader.SkipField();
                  // Unknown field numbers are stepped over rather than rejected, so input carrying
                  // extra fields still decodes.
                  break;
            }
          }
      }

      public override void Write(global::ProtoBuf.ProtoWriter writer){
          if (guest_id != 0U){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(guest_id, writer);
          }
          // An answer of 0 is not written, so the receiver cannot tell it apart from an answer
          // that was never set.
          if (answer != 0U){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(answer, writer);
          }
      }
    }
}
