/*
 * Carries one unsigned uid as protobuf field 1, with hand-written Read and Write that decode and
 * encode it in varint form. Write leaves uid out when it is 0, and Read leaves the field untouched
 * when it is absent, so a zero still arrives as zero on a fresh instance.
 */
using System;
using System.ComponentModel;
using ProtoBuf;


namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MsgEnterBaseRange")]
    public class MsgEnterBaseRange : global::ProtoBuf.Net.Msg
    {
      public MsgEnterBaseRange() { _MsgId = 575040960; }

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint uid;

    public override void Read(global::ProtoBuf.ProtoReader reader) {
          int num;
          while ((num = reader.ReadFieldHeader())>0)
          {
            switch (num)
            {
                case 1:
                {uid = (uint)reader.ReadUInt32();continue;}
              default:
                  reader.SkipField();
                  break;
            }
          }
      }

      public override void Write(global::ProtoBuf.ProtoWriter writer){
          // Zero is skipped; uid 300, for example, goes out as header byte 0x08 followed by varint
          // bytes 0xAC 0x02.
          if (uid != 0U){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(uid, writer);
          }
      }
    }
}
