/*
 * Carries a list of unsigned ids as repeated field 1. Read accepts both the packed and the
 * unpacked protobuf forms and appends each value to the list. Write always emits the unpacked
 * form, one header per value.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;


namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MsgNotifyClearPickItem")]
    public class MsgNotifyClearPickItem : global::ProtoBuf.Net.Msg
    {
      public MsgNotifyClearPickItem() { _MsgId = 539033065; }

      [global::ProtoBuf.ProtoMember(1, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public readonly global::System.Collections.Generic.List<uint> id = new global::System.Collections.Generic.List<uint>();

    public override void Read(global::ProtoBuf.ProtoReader reader) {
          int num;
          while ((num = reader.ReadFieldHeader())>0)
          {
            switch (num)
            {
                case 1:
                  // Packed form: a length-delimited block of varints, read until the block is used
                  // up; ids 1, 2 and 3 arrive as 0A 03 01 02 03.
                  if (reader.WireType == global::ProtoBuf.WireType.String) {
                    var len = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant,reader))
                      id.Add((uint)reader.ReadUInt32());
                    global::ProtoBuf.ProtoReader.EndSubItem(len, reader);
                  } else {var tmp = reader.FieldNumber;do id.Add((uint)reader.ReadUInt32()); while (reader.TryReadFieldHeader(tmp));continue;}
                continue;
              default:
                  reader.SkipField();
                  break;
            }
          }
      }
      /// <summary>
      /// An empty list writes nothing, and because Read only appends, decoding into a used instance
      /// adds to its old ids.
      /// </summary>
      public override void Write(global::ProtoBuf.ProtoWriter writer){
        if (id != null){
          foreach(var var_item in id)
          {global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteUInt32(var_item, writer);}
        }
      }
    }
}
