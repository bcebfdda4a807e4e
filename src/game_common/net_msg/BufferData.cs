/*
 * Holds an integer id and two unsigned start and end times as a protobuf message. Its Read and
 * Write methods encode fields 1 to 3 by hand as varints and skip fields whose value is zero.
 */
using System;
using System.ComponentModel;

using ProtoBuf;
using ProtoBuf.Meta;

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BufferData")]
public class BufferData : ProtoBuf.Net.Msg
{
	public BufferData() {
		// Each instance gets this fixed message id as soon as it is constructed.
		this._MsgId =2601415942u;
	}

  [System.ComponentModel.DefaultValue(default(int))]
  [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int id = default(int);

  [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"starttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint starttime = default(uint);

  [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"endtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint endtime = default(uint);
  
  public override void Read(ProtoBuf.ProtoReader reader) {
    int num;
    // ReadFieldHeader returns zero at the end of the input, which ends the loop; fields absent
    // from the input keep their current values.
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: id = reader.ReadInt32(); break;
        case 2: starttime = reader.ReadUInt32(); break;
        case 3: endtime = reader.ReadUInt32(); break;
        default:
          // Unknown field numbers are skipped, so input carrying extra fields still parses.
          reader.SkipField();
          break;
      }
    }
  }

  public override void Write(ProtoBuf.ProtoWriter writer) {
    // Zero values are not written. Read then leaves them at their zero defaults on a fresh
    // instance, so a round trip gives back the same values.
    if(id != default(int)) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
    }
    if(starttime != default(uint)) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(starttime, writer);
    }
    if(endtime != default(uint)) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(endtime, writer);
    }
  }

}


}
