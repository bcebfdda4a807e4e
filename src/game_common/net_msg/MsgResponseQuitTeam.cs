/*
 * Carries a failreason string as length-delimited field 1. Write omits an empty string, and Read
 * assigns the string when it finds it and skips other fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;


namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MsgResponseQuitTeam")]
    public class MsgResponseQuitTeam : global::ProtoBuf.Net.Msg
    {
      public MsgResponseQuitTeam() { _MsgId = 851114421; }

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"failreason", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string failreason = string.Empty;

    public override void Read(global::ProtoBuf.ProtoReader reader) {
          int num;
          while ((num = reader.ReadFieldHeader())>0)
          {
            switch (num)
            {
                case 1:
                {failreason = reader.ReadString();continue;}
              default:
                  reader.SkipField();
                  break;
            }
          }
      }

      public override void Write(global::ProtoBuf.ProtoWriter writer){
          // The comparison is by content, so an empty reason writes nothing and reads back as the
          // initial string.Empty on a fresh instance.
          if (failreason != string.Empty){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(failreason, writer);
          }
      }
    }
}
