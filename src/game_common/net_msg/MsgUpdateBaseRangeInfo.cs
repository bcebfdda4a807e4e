/*
 * Carries a list of signed ints, tanknum, as repeated field 1 and a signed progressbar as field 2.
 * Read accepts the list packed or unpacked and appends each value. Write emits the list in
 * unpacked form, then progressbar when it is nonzero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;


namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MsgUpdateBaseRangeInfo")]
    public class MsgUpdateBaseRangeInfo : global::ProtoBuf.Net.Msg
    {
      public MsgUpdateBaseRangeInfo() { _MsgId = 2000376187; }

      /// <summary>
      /// Entries are appended during Read and never cleared, so the list only grows across repeated
      /// reads into one instance.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, Name=@"tanknum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public readonly global::System.Collections.Generic.List<int> tanknum = new global::System.Collections.Generic.List<int>();

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"progressbar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int progressbar;

    public override void Read(global::ProtoBuf.ProtoReader reader) {
          int num;
          while ((num = reader.ReadFieldHeader())>0)
          {
            switch (num)
            {
                case 1:
                  // Packed form: a length-delimited block of varints read until it is used up;
                  // otherwise the do-while gathers consecutive entries that share a header.
                  if (reader.WireType == global::ProtoBuf.WireType.String) {
                    var len = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant,reader))
                      tanknum.Add((int)reader.ReadInt32());
                    global::ProtoBuf.ProtoReader.EndSubItem(len, reader);
                  } else {var tmp = reader.FieldNumber;do tanknum.Add((int)reader.ReadInt32()); while (reader.TryReadFieldHeader(tmp));continue;}
                continue;
                case 2:
                {progressbar = (int)reader.ReadInt32();continue;}
              default:
                  reader.SkipField();
                  break;
            }
          }
      }
      /// <summary>
      /// tanknum [2, 0] with progressbar 50 encodes as 08 02 08 00 10 32; unlike the scalar field,
      /// list entries of 0 are still written, and a negative entry takes ten varint bytes.
      /// </summary>
      public override void Write(global::ProtoBuf.ProtoWriter writer){
        if (tanknum != null){
          foreach(var var_item in tanknum)
          {global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(var_item, writer);}
        }
          if (progressbar != 0){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(progressbar, writer);
          }
      }
    }
}
