/*
 * Carries a list of unsigned team_id values as repeated field 1 and an unsigned teamtype as field
 * 2. Read accepts the list in packed or unpacked form and appends each value. Write emits the list
 * first in unpacked form, then teamtype when it is nonzero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;


namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MsgNotifyInviteList")]
    public class MsgNotifyInviteList : global::ProtoBuf.Net.Msg
    {
      public MsgNotifyInviteList() { _MsgId = 2485281911; }

      /// <summary>
      /// This is field 2 even though it is declared before team_id; field numbers, not declaration
      /// order, fix the wire layout.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"teamtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint teamtype;

      [global::ProtoBuf.ProtoMember(1, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public readonly global::System.Collections.Generic.List<uint> team_id = new global::System.Collections.Generic.List<uint>();

    public override void Read(global::ProtoBuf.ProtoReader reader) {
          int num;
          while ((num = reader.ReadFieldHeader())>0)
          {
            switch (num)
            {
                case 1:
                  // Packed form: a length-prefixed block of varints read until the block ends.
                  if (reader.WireType == global::ProtoBuf.WireType.String) {
                    var len = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant,reader))
                      team_id.Add((uint)reader.ReadUInt32());
                    global::ProtoBuf.ProtoReader.EndSubItem(len, reader);
                  } else {var tmp = reader.FieldNumber;do team_id.Add((uint)reader.ReadUInt32()); while (reader.TryReadFieldHeader(tmp));continue;}
                continue;
                case 2:
                {teamtype = (uint)reader.ReadUInt32();continue;}
              default:
                  reader.SkipField();
                  break;
            }
          }
      }
      /// <summary>
      /// team_id [4, 9] with teamtype 1 encodes as 08 04 08 09 10 01, and an empty list contributes
      /// no bytes.
      /// </summary>
      public override void Write(global::ProtoBuf.ProtoWriter writer){
        if (team_id != null){
          foreach(var var_item in team_id)
          {global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteUInt32(var_item, writer);}
        }
          if (teamtype != 0U){
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(teamtype, writer);
          }
      }
    }
}
