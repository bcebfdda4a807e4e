/*
 * Carries two signed ints, result and guild_point, as varint fields 1 and 2. Write omits any field
 * equal to 0, and Read assigns the fields it finds and skips unknown ones.
 */
using System;
using System.ComponentModel;
using ProtoBuf;


namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MsgNotifyGameOver")]
    public class MsgNotifyGameOver : global::ProtoBuf.Net.Msg
    {
      public MsgNotifyGameOver() { _MsgId = 3957632959; }

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result;

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int guild_point;

    /// <summary>
    /// A missing field leaves the member at its current value, which is 0 only on a fresh instance.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader) {
          int num;
          while ((num = reader.ReadFieldHeader())>0)
          {
            switch (num)
            {
                case 1:
                {result = (int)reader.ReadInt32();continue;}
                case 2:
                {guild_point = (int)reader.ReadInt32();continue;}
              default:
                  reader.SkipField();
                  break;
            }
          }
      }

      public override void Write(global::ProtoBuf.ProtoWriter writer){
          // Negative values are sign-extended to 64 bits on the wire, so a result of -1 takes ten
          // varint bytes after its header.
          if (result != 0){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
          }
          if (guild_point != 0){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(guild_point, writer);
          }
      }
    }
}
