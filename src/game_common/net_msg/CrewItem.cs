/*
 * Pairs two unsigned values, used as the entries of CrewData's items list, and reads and writes
 * them as protobuf tags 1 and 2. Write skips a zero value, so an item with both values zero
 * becomes an empty sub-item on the wire. Read leaves any absent value at its current one.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using global::System.ComponentModel;

namespace game_common.net_msg {
	
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CrewItem")]
    public class CrewItem : Msg {
		public CrewItem() {
			_MsgId = 3677156986;
		}
		
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = "itemid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(UInt32))]
		public UInt32 itemid = default(UInt32);
		
		[global::System.ComponentModel.DefaultValue(default(UInt32))]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = "itemnum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public UInt32 itemnum = default(UInt32);
		
		public override void Read(ProtoBuf.ProtoReader reader){
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				int field = num;
				switch (field){
					case 1:
						this.itemid = reader.ReadUInt32();
						break;
					case 2:
						this.itemnum = reader.ReadUInt32();
						break;
					default:
						// Tags other than 1 and 2 are consumed and dropped instead of failing the
						// read.
						reader.SkipField();
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer){
			if(this.itemid != default(UInt32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.itemid, writer);
			}
			if(this.itemnum != default(UInt32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.itemnum, writer);
			}
		}
		
	}
	
}
