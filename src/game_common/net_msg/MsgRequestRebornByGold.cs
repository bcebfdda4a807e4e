/*
 * Carries one signed int, freeborn, as varint field 1. Write omits it when it is 0, and Read
 * assigns it when present and skips unknown fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;


namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MsgRequestRebornByGold")]
    public class MsgRequestRebornByGold : global::ProtoBuf.Net.Msg
    {
      public MsgRequestRebornByGold() { _MsgId = 1995686880; }

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"freeborn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int freeborn;

    public override void Read(global::ProtoBuf.ProtoReader reader) {
          int num;
          while ((num = reader.ReadFieldHeader())>0)
          {
            switch (num)
            {
                case 1:
                {freeborn = (int)reader.ReadInt32();continue;}
              default:
                  reader.SkipField();
                  break;
            }
          }
      }

      public override void Write(global::ProtoBuf.ProtoWriter writer){
          // Negative values are sign-extended, so freeborn -1 takes ten varint bytes, while 1
          // encodes as just 08 01.
          if (freeborn != 0){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(freeborn, writer);
          }
      }
    }
}
