/*
 * Carries a block of crew state as one message: scalar counters, three lists of nested records, a
 * list of plain ids and two optional nested records, with hand-written protobuf Read and Write.
 * Write emits scalars only when non-zero and nested records only when non-null. It wraps each
 * nested record in a length-delimited sub-item through StartSubItem and EndSubItem. Read mirrors
 * this and hands each sub-item to that record type's own Read. Read never clears lists or resets
 * scalars, so reading into a used instance adds to its contents.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using global::System.ComponentModel;

namespace game_common.net_msg {
	
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CrewData")]
    public class CrewData : Msg {
		public CrewData() {
			_MsgId = 1774460935;
			// The readonly lists are created here so that Read can Add to them; a fresh instance
			// never has a null list.
			candidates = new List<Crew>();
			bag = new List<Crew>();
			fightingcrew = new List<UInt32>();
			items = new List<CrewItem>();
		}
		
		[global::System.ComponentModel.DefaultValue(default(UInt32))]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = "auto_uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public UInt32 auto_uid = default(UInt32);
		
		/// <summary>
		/// Each candidate travels as its own tag-2 entry, and list order is kept on the wire.
		/// </summary>
		[ProtoBuf.ProtoMember(2, Name = "candidates", DataFormat = ProtoBuf.DataFormat.Default)]
		public readonly global::System.Collections.Generic.List<Crew> candidates;
		
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = "recruittype", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(UInt32))]
		public UInt32 recruittype = default(UInt32);
		
		/// <summary>
		/// Null means absent: Write skips it, and Read creates it only when tag 4 appears.
		/// </summary>
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = "traindata", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(TrainingCrew))]
		public TrainingCrew traindata = null;
		
		[ProtoBuf.ProtoMember(5, Name = "bag", DataFormat = ProtoBuf.DataFormat.Default)]
		public readonly global::System.Collections.Generic.List<Crew> bag;
		
		[global::System.ComponentModel.DefaultValue(default(UInt32))]
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name = "extendbagsize", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public UInt32 extendbagsize = default(UInt32);
		
		/// <summary>
		/// Written unpacked, one varint per id under tag 7, but Read also accepts the packed form.
		/// </summary>
		[ProtoBuf.ProtoMember(7, Name = "fightingcrew", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public readonly global::System.Collections.Generic.List<UInt32> fightingcrew;
		
		[ProtoBuf.ProtoMember(8, IsRequired = false, Name = "addtankattr", DataFormat = ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(CrewAddTankAttr))]
		public CrewAddTankAttr addtankattr = null;
		
		[ProtoBuf.ProtoMember(9, IsRequired = false, Name = "exppool", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(UInt32))]
		public UInt32 exppool = default(UInt32);
		
		[global::System.ComponentModel.DefaultValue(default(UInt32))]
		[ProtoBuf.ProtoMember(10, IsRequired = false, Name = "dayget34times", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public UInt32 dayget34times = default(UInt32);
		
		[global::System.ComponentModel.DefaultValue(default(UInt32))]
		[ProtoBuf.ProtoMember(11, IsRequired = false, Name = "skilltrainpoint", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public UInt32 skilltrainpoint = default(UInt32);
		
		[global::System.ComponentModel.DefaultValue(default(UInt32))]
		[ProtoBuf.ProtoMember(12, IsRequired = false, Name = "normalskillscore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public UInt32 normalskillscore = default(UInt32);
		
		[global::System.ComponentModel.DefaultValue(default(UInt32))]
		[ProtoBuf.ProtoMember(13, IsRequired = false, Name = "awakeskillscore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public UInt32 awakeskillscore = default(UInt32);
		
		[ProtoBuf.ProtoMember(14, Name = "items", DataFormat = ProtoBuf.DataFormat.Default)]
		public readonly global::System.Collections.Generic.List<CrewItem> items;
		
		public override void Read(ProtoBuf.ProtoReader reader){
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				int field = num;
				switch (field){
					case 1:
						this.auto_uid = reader.ReadUInt32();
						break;
					case 2:
						{
							// tmpi keeps the current tag so the loop can consume back-to-back
							// entries of the same field. TryReadFieldHeader advances only when the
							// next header has that tag; otherwise it leaves the header for the
							// outer loop. Tag-2 entries that arrive later, after other fields,
							// come through this case again and are appended too.
							var tmpi = reader.FieldNumber;
							do {
								// StartSubItem limits the reader to this entry's length, so
								// Crew.Read stops at its end, and EndSubItem restores the outer
								// limit; the two calls must stay paired.
								var sub = ProtoReader.StartSubItem(reader);
								var objval = new Crew();
								{
									objval.Read(reader);
								}
								this.candidates.Add(objval);
								ProtoReader.EndSubItem(sub, reader);
							} while (reader.TryReadFieldHeader(tmpi));
						}
						break;
					case 3:
						this.recruittype = reader.ReadUInt32();
						break;
					case 4:
						{
							var sub = ProtoBuf.ProtoReader.StartSubItem(reader);
							// An existing traindata is reused. A second tag-4 field, or reading
							// into an instance that already has one, merges into it instead of
							// replacing it.
							if (this.traindata == null)
								this.traindata = new TrainingCrew();
							this.traindata.Read(reader);
							ProtoBuf.ProtoReader.EndSubItem(sub, reader);
						}
						break;
					case 5:
						{
							var tmpi = reader.FieldNumber;
							do {
								var sub = ProtoReader.StartSubItem(reader);
								var objval = new Crew();
								{
									objval.Read(reader);
								}
								this.bag.Add(objval);
								ProtoReader.EndSubItem(sub, reader);
							} while (reader.TryReadFieldHeader(tmpi));
						}
						break;
					case 6:
						this.extendbagsize = reader.ReadUInt32();
						break;
					case 7:
						{
							// A length-delimited tag 7 is the packed form, and ids are read until
							// the sub-item's bytes run out. Any other wire type is the unpacked
							// form, one id per header, read in a run while the next header is
							// still tag 7. Example: ids 3 and 9 arrive packed as 0x3A 0x02 0x03
							// 0x09 and unpacked as 0x38 0x03 0x38 0x09.
							if (reader.WireType == ProtoBuf.WireType.String) {
								var sub = ProtoBuf.ProtoReader.StartSubItem(reader);
								while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
									this.fightingcrew.Add(reader.ReadUInt32());
								}
								ProtoBuf.ProtoReader.EndSubItem(sub, reader);
							} else {
								var tmpi = reader.FieldNumber;
								do {
									this.fightingcrew.Add(reader.ReadUInt32());
								} while (reader.TryReadFieldHeader(tmpi));
							}
						}
						break;
					case 8:
						{
							var sub = ProtoBuf.ProtoReader.StartSubItem(reader);
							// Same reuse rule as traindata: an existing addtankattr absorbs the
							// new fields.
							if (this.addtankattr == null)
								this.addtankattr = new CrewAddTankAttr();
							this.addtankattr.Read(reader);
							ProtoBuf.ProtoReader.EndSubItem(sub, reader);
						}
						break;
					case 9:
						this.exppool = reader.ReadUInt32();
						break;
					case 10:
						this.dayget34times = reader.ReadUInt32();
						break;
					case 11:
						this.skilltrainpoint = reader.ReadUInt32();
						break;
					case 12:
						this.normalskillscore = reader.ReadUInt32();
						break;
					case 13:
						this.awakeskillscore = reader.ReadUInt32();
						break;
					case 14:
						{
							// Same run-reading pattern as candidates, building one CrewItem per
							// entry.
							var tmpi = reader.FieldNumber;
							do {
								var sub = ProtoReader.StartSubItem(reader);
								var objval = new CrewItem();
								{
									objval.Read(reader);
								}
								this.items.Add(objval);
								ProtoReader.EndSubItem(sub, reader);
							} while (reader.TryReadFieldHeader(tmpi));
						}
						break;
					default:
						// Tags this class does not list are consumed by wire type and dropped, not
						// rejected.
						reader.SkipField();
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer){
			if(this.auto_uid != default(UInt32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.auto_uid, writer);
			}
			// Lists are emitted as one header per element. An empty list writes nothing, which a
			// reader cannot tell apart from an absent field.
			if(candidates != null){
				var listValue = this.candidates;
				foreach (var o in listValue) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					// The length prefix is settled at EndSubItem, after Crew.Write has written the
					// entry's body.
					var sub = ProtoBuf.ProtoWriter.StartSubItem(o, writer);
					{
						o.Write(writer);
					}
					ProtoBuf.ProtoWriter.EndSubItem(sub, writer);
				}
			}
			if(this.recruittype != default(UInt32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.recruittype, writer);
			}
			// traindata is written whenever it exists, even if all its own fields are zero. It
			// then appears as an empty sub-item, and a reader creates an empty TrainingCrew.
			if(this.traindata != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				var sub = ProtoBuf.ProtoWriter.StartSubItem(this.traindata, writer);
				this.traindata.Write(writer);
				ProtoBuf.ProtoWriter.EndSubItem(sub, writer);
			}
			if(bag != null){
				var listValue = this.bag;
				foreach (var o in listValue) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
					var sub = ProtoBuf.ProtoWriter.StartSubItem(o, writer);
					{
						o.Write(writer);
					}
					ProtoBuf.ProtoWriter.EndSubItem(sub, writer);
				}
			}
			if(this.extendbagsize != default(UInt32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.extendbagsize, writer);
			}
			if(fightingcrew != null){
				var listValue = this.fightingcrew;
				// Each id gets its own header, so zeros inside the list are written, unlike zero
				// scalars.
				foreach (var i in listValue) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(i, writer);
				}
			}
			if(this.addtankattr != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
				var sub = ProtoBuf.ProtoWriter.StartSubItem(this.addtankattr, writer);
				this.addtankattr.Write(writer);
				ProtoBuf.ProtoWriter.EndSubItem(sub, writer);
			}
			if(this.exppool != default(UInt32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.exppool, writer);
			}
			if(this.dayget34times != default(UInt32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.dayget34times, writer);
			}
			if(this.skilltrainpoint != default(UInt32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.skilltrainpoint, writer);
			}
			if(this.normalskillscore != default(UInt32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.normalskillscore, writer);
			}
			if(this.awakeskillscore != default(UInt32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.awakeskillscore, writer);
			}
			if(items != null){
				var listValue = this.items;
				foreach (var o in listValue) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
					var sub = ProtoBuf.ProtoWriter.StartSubItem(o, writer);
					{
						o.Write(writer);
					}
					ProtoBuf.ProtoWriter.EndSubItem(sub, writer);
				}
			}
		}
		
	}
	
}
