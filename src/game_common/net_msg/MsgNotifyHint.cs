/*
 * Carries six unsigned counters or ids (hit_id, target_id, destroyed, revenge, last_shot, score)
 * as varint fields 1 to 6. Write emits each one only when it is nonzero, in field-number order,
 * and Read accepts them in any order and skips unknown numbers. A zero value and an absent field
 * decode the same, so 0 cannot carry a meaning distinct from "not set".
 */
using System;
using System.ComponentModel;
using ProtoBuf;


namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MsgNotifyHint")]
    public class MsgNotifyHint : global::ProtoBuf.Net.Msg
    {
      public MsgNotifyHint() { _MsgId = 903947749; }

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hit_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint hit_id;

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint target_id;

      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"destroyed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint destroyed;

      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"revenge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint revenge;

      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"last_shot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint last_shot;

      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint score;

    /// <summary>
    /// Each recognised case assigns its member and continues the loop straight away, and fields
    /// that are not present keep whatever value the instance already held.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader) {
          int num;
          while ((num = reader.ReadFieldHeader())>0)
          {
            switch (num)
            {
                case 1:
                {hit_id = (uint)reader.ReadUInt32();continue;}
                case 2:
                {target_id = (uint)reader.ReadUInt32();continue;}
                case 3:
                {destroyed = (uint)reader.ReadUInt32();continue;}
                case 4:
                {revenge = (uint)reader.ReadUInt32();continue;}
                case 5:
                {last_shot = (uint)reader.ReadUInt32();continue;}
                case 6:
                {score = (uint)reader.ReadUInt32();continue;}
              // Field numbers beyond 6 are skipped, so input that carries extra fields still
              // decodes the six that are known.
              default:
                  reader.SkipField();
                  break;
            }
          }
      }

      /// <summary>
      /// Each field is written as a one-byte header, (number &lt;&lt; 3) with wire type 0, followed
      /// by its varint; hit_id 7 with score 120 and the rest 0 encodes as 08 07 30 78.
      /// </summary>
      public override void Write(global::ProtoBuf.ProtoWriter writer){
          if (hit_id != 0U){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(hit_id, writer);
          }
          if (target_id != 0U){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(target_id, writer);
          }
          if (destroyed != 0U){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(destroyed, writer);
          }
          if (revenge != 0U){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(revenge, writer);
          }
          if (last_shot != 0U){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(last_shot, writer);
          }
          // Field 6 uses header byte 0x30, and any score of 128 or more needs at least two varint
          // bytes.
          if (score != 0U){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(score, writer);
          }
      }
    }
}
