/*
 * Carries rank_list, a list of unsigned values, as repeated field 1. Read accepts either packed or
 * unpacked encoding and appends each value in the order read. Write emits the unpacked form with
 * one header per entry.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;


namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MsgNotifyRankList")]
    public class MsgNotifyRankList : global::ProtoBuf.Net.Msg
    {
      public MsgNotifyRankList() { _MsgId = 372180862; }

      [global::ProtoBuf.ProtoMember(1, Name=@"rank_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public readonly global::System.Collections.Generic.List<uint> rank_list = new global::System.Collections.Generic.List<uint>();

    public override void Read(global::ProtoBuf.ProtoReader reader) {
          int num;
          while ((num = reader.ReadFieldHeader())>0)
          {
            switch (num)
            {
                case 1:
                  // With the length-delimited wire type the values form one packed block;
                  // otherwise each value has its own header and the do-while keeps reading while
                  // headers for the same field follow.
                  if (reader.WireType == global::ProtoBuf.WireType.String) {
                    var len = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant,reader))
                      rank_list.Add((uint)reader.ReadUInt32());
                    global::ProtoBuf.ProtoReader.EndSubItem(len, reader);
                  } else {var tmp = reader.FieldNumber;do rank_list.Add((uint)reader.ReadUInt32()); while (reader.TryReadFieldHeader(tmp));continue;}
                continue;
              default:
                  reader.SkipField();
                  break;
            }
          }
      }
      /// <summary>
      /// The order of entries is kept on the wire, so [3, 1] encodes as 08 03 08 01; an empty list
      /// writes nothing.
      /// </summary>
      public override void Write(global::ProtoBuf.ProtoWriter writer){
        if (rank_list != null){
          foreach(var var_item in rank_list)
          {global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteUInt32(var_item, writer);}
        }
      }
    }
}
