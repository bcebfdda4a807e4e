/*
 * Carries uid and baseid as unsigned varint fields 1 and 2, encoded by Write and decoded by Read.
 * Each side handles the fields independently, so either one may be absent on the wire and then
 * reads back as the default 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;


namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MsgLeaveBaseRange")]
    public class MsgLeaveBaseRange : global::ProtoBuf.Net.Msg
    {
      public MsgLeaveBaseRange() { _MsgId = 218402708; }

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint uid;

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"baseid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint baseid;

    /// <summary>
    /// The loop ends when ReadFieldHeader returns 0 at the end of the input, and the fields may
    /// arrive in any order.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader) {
          int num;
          while ((num = reader.ReadFieldHeader())>0)
          {
            switch (num)
            {
                case 1:
                {uid = (uint)reader.ReadUInt32();continue;}
                case 2:
                {baseid = (uint)reader.ReadUInt32();continue;}
              default:
                  reader.SkipField();
                  break;
            }
          }
      }

      public override void Write(global::ProtoBuf.ProtoWriter writer){
          // Fields go out in field-number order and only when nonzero; uid 5 with baseid 0 encodes
          // as just the bytes 08 05.
          if (uid != 0U){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(uid, writer);
          }
          if (baseid != 0U){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(baseid, writer);
          }
      }
    }
}
