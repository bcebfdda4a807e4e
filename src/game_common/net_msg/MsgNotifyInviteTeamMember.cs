/*
 * Carries an unsigned host_id as varint field 1 and a host_name string as length-delimited field
 * 2. Write skips a zero id and an empty name, and Read assigns whichever of the two it finds.
 */
using System;
using System.ComponentModel;
using ProtoBuf;


namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MsgNotifyInviteTeamMember")]
    public class MsgNotifyInviteTeamMember : global::ProtoBuf.Net.Msg
    {
      public MsgNotifyInviteTeamMember() { _MsgId = 3815356768; }

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"host_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint host_id;

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"host_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string host_name = string.Empty;

    public override void Read(global::ProtoBuf.ProtoReader reader) {
          int num;
          while ((num = reader.ReadFieldHeader())>0)
          {
            switch (num)
            {
                case 1:
                {host_id = (uint)reader.ReadUInt32();continue;}
                // ReadString takes a length prefix followed by that many UTF-8 bytes.
                case 2:
                {host_name = reader.ReadString();continue;}
              default:
                  reader.SkipField();
                  break;
            }
          }
      }

      public override void Write(global::ProtoBuf.ProtoWriter writer){
          if (host_id != 0U){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(host_id, writer);
          }
          // The != operator on strings compares contents, so an empty name is omitted; the name
          // "abc" would go out as 12 03 61 62 63.
          if (host_name != string.Empty){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(host_name, writer);
          }
      }
    }
}
