/*
 * Carries two unsigned values, headtype and expiretime, as a protobuf message with hand-written
 * Read and Write methods. Write omits zero fields and Read leaves unseen fields at zero, so zero
 * and absent mean the same on the wire.
 */
using System;
using ProtoBuf;
using game_common.net_msg;

namespace game_common.net_msg
{
  [ProtoBuf.ProtoContract(Name="BuyHeadData")]
  [Serializable]
  public class BuyHeadData : ProtoBuf.Net.Msg
  {
    public BuyHeadData()
    {
      _MsgId = 1627221877;
    }
    
    [System.ComponentModel.DefaultValue(default(uint))]
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name="headtype", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint headtype;
    
    [System.ComponentModel.DefaultValue(default(uint))]
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name="expiretime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint expiretime;
    
    /// <summary>
    /// Field numbers other than 1 and 2 go to SkipField, so a sender that adds fields still decodes
    /// here.
    /// </summary>
    override public void Read(ProtoBuf.ProtoReader reader){
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
        case 1: headtype = reader.ReadUInt32(); break;
        case 2: expiretime = reader.ReadUInt32(); break;
        default: reader.SkipField(); break;
         }
      }
    }
    
    override public void Write(ProtoBuf.ProtoWriter writer){
      if (headtype != 0) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(headtype, writer);
      }
      if (expiretime != 0) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(expiretime, writer);
      }
    }
  }
}
