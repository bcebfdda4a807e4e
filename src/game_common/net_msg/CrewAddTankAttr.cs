/*
 * Holds five unsigned values for one message type and converts them to and from protobuf wire form
 * by hand. Write emits a field only when it is non-zero, each as a varint under tags 1 to 5. Read
 * walks the fields back into the same members and skips tags it does not list. Because a zero is
 * never written, a reader sees it as an absent field and keeps the member's prior value, which is
 * zero for a new instance.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using global::System.ComponentModel;

namespace game_common.net_msg {
	
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CrewAddTankAttr")]
    public class CrewAddTankAttr : Msg {
		public CrewAddTankAttr() {
			// Every instance starts with the same fixed id in the inherited _MsgId; neither Read
			// nor Write touches it.
			_MsgId = 2275038763;
		}
		
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = "damage", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(UInt32))]
		public UInt32 damage = default(UInt32);
		
		[global::System.ComponentModel.DefaultValue(default(UInt32))]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = "maxhp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public UInt32 maxhp = default(UInt32);
		
		[global::System.ComponentModel.DefaultValue(default(UInt32))]
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = "movespeed", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public UInt32 movespeed = default(UInt32);
		
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = "reloadcd", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(UInt32))]
		public UInt32 reloadcd = default(UInt32);
		
		[global::System.ComponentModel.DefaultValue(default(UInt32))]
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = "finalvalue", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public UInt32 finalvalue = default(UInt32);
		
		public override void Read(ProtoBuf.ProtoReader reader){
			int num;
			// ReadFieldHeader returns zero at the end of the current message or sub-item, which
			// ends the loop. Fields may arrive in any order, and a repeated tag overwrites the
			// earlier value.
			while ((num = reader.ReadFieldHeader()) > 0) {
				int field = num;
				switch (field){
					case 1:
						this.damage = reader.ReadUInt32();
						break;
					case 2:
						this.maxhp = reader.ReadUInt32();
						break;
					case 3:
						this.movespeed = reader.ReadUInt32();
						break;
					case 4:
						this.reloadcd = reader.ReadUInt32();
						break;
					case 5:
						this.finalvalue = reader.ReadUInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer){
			// Example: damage = 300 is written as header byte 0x08 (tag 1, varint) followed by
			// 0xAC 0x02, while damage = 0 writes nothing at all.
			if(this.damage != default(UInt32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.damage, writer);
			}
			if(this.maxhp != default(UInt32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.maxhp, writer);
			}
			if(this.movespeed != default(UInt32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.movespeed, writer);
			}
			if(this.reloadcd != default(UInt32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.reloadcd, writer);
			}
			if(this.finalvalue != default(UInt32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.finalvalue, writer);
			}
		}
		
	}
	
}
