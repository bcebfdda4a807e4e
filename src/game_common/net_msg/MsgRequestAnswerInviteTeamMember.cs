/*
 * Carries four unsigned varint fields: host_id, answer, teamtype and result, numbered 1 to 4.
 * Write emits them in number order and only when nonzero. Read accepts them in any order, skips
 * unknown numbers, and assigns only the fields it finds. A value of 0 in any field is therefore
 * indistinguishable from the field being absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;


namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MsgRequestAnswerInviteTeamMember")]
    public class MsgRequestAnswerInviteTeamMember : global::ProtoBuf.Net.Msg
    {
      public MsgRequestAnswerInviteTeamMember() { _MsgId = 4179911963; }

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"host_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint host_id;

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"answer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint answer;

      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"teamtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint teamtype;

      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint result;

    /// <summary>
    /// Each case assigns its member and continues the loop; the loop stops when ReadFieldHeader
    /// returns 0 at the end of the input.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader) {
          int num;
          while ((num = reader.ReadFieldHeader())>0)
          {
            switch (num)
            {
                case 1:
                {host_id = (uint)reader.ReadUInt32();continue;}
                case 2:
                {answer = (uint)reader.ReadUInt32();continue;}
                case 3:
                {teamtype = (uint)reader.ReadUInt32();continue;}
                case 4:
                {result = (uint)reader.ReadUInt32();continue;}
              // Unrecognised field numbers are skipped over, so a sender that adds fields beyond 4
              // does not break decoding here.
              default:
                  reader.SkipField();
                  break;
            }
          }
      }

      /// <summary>
      /// host_id 12 with answer 1, and teamtype and result both 0, encodes as 08 0C 10 01; a fully
      /// zero message writes no bytes at all.
      /// </summary>
      public override void Write(global::ProtoBuf.ProtoWriter writer){
          if (host_id != 0U){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(host_id, writer);
          }
          if (answer != 0U){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(answer, writer);
          }
          if (teamtype != 0U){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(teamtype, writer);
          }
          if (result != 0U){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(result, writer);
          }
      }
    }
}
