/*
 * Converts the quest, bag-item and mail messages to and from the protobuf wire format through
 * hand-written Read and Write overrides on top of the protobuf-net reader and writer. Each Write
 * emits only the fields that differ from their default, in tag order. Each Read loops over field
 * headers until the current message or sub-item ends and skips tags it does not map. MailData
 * embeds a list of BagData: its Read and Write open a length-bounded sub-item for each entry and
 * hand it to BagData's own Read and Write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	[System.Serializable]
	[ProtoContract(Name = "QuestData")]
	public class QuestData : Msg
	{
		/// <summary>
		/// Every QuestData field is an int on a varint wire type, with tags 1 to 7 in declaration
		/// order; because Write skips zero, a zero value and an absent field look the same on the
		/// wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int type = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int state = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"rewardtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int rewardtype = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int reward = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"curtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int curtime = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"aimtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int aimtime = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"questid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int questid = default(int);

		/// <summary>
		/// The id set here is fixed per type, so every QuestData instance carries the same _MsgId
		/// whatever its field values.
		/// </summary>
		public QuestData()
		{
			this._MsgId = 2119020093; 
		}

		/// <summary>
		/// Read does not reset fields first, so a tag missing from the input leaves whatever value
		/// the field already held, including values from an earlier read into the same instance.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			while (true)
			{
				int field = reader.ReadFieldHeader();
				// ReadFieldHeader returns 0 at the end of the stream or at the end of the
				// enclosing sub-item's length, so the same loop works both for a top-level message
				// and for one nested inside another.
				if (field <= 0) break;
				switch (field)
				{
					case 1:
						this.type = reader.ReadInt32();
						break;
					case 2:
						this.state = reader.ReadInt32();
						break;
					case 3:
						this.rewardtype = reader.ReadInt32();
						break;
					case 4:
						this.reward = reader.ReadInt32();
						break;
					case 5:
						this.curtime = reader.ReadInt32();
						break;
					case 6:
						this.aimtime = reader.ReadInt32();
						break;
					case 7:
						this.questid = reader.ReadInt32();
						break;
					// Unmapped tags are consumed and discarded rather than raising an error, so
					// input carrying extra fields still loads the fields known here.
					default:
						reader.SkipField();
						break;
				}
			}

        }
	
		/// <summary>
		/// For example, an instance with only questid = 5 writes a single tag-7 varint header
		/// followed by 5; the other six fields add no bytes.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
		if(this.type != default(int))
		{
			ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
			ProtoWriter.WriteInt32(this.type,writer);
		}

		if(this.state != default(int))
		{
			ProtoWriter.WriteFieldHeader(2,WireType.Variant,writer);
			ProtoWriter.WriteInt32(this.state,writer);
		}

		if(this.rewardtype != default(int))
		{
			ProtoWriter.WriteFieldHeader(3,WireType.Variant,writer);
			ProtoWriter.WriteInt32(this.rewardtype,writer);
		}

		if(this.reward != default(int))
		{
			ProtoWriter.WriteFieldHeader(4,WireType.Variant,writer);
			ProtoWriter.WriteInt32(this.reward,writer);
		}

		if(this.curtime != default(int))
		{
			ProtoWriter.WriteFieldHeader(5,WireType.Variant,writer);
			ProtoWriter.WriteInt32(this.curtime,writer);
		}

		if(this.aimtime != default(int))
		{
			ProtoWriter.WriteFieldHeader(6,WireType.Variant,writer);
			ProtoWriter.WriteInt32(this.aimtime,writer);
		}

		if(this.questid != default(int))
		{
			ProtoWriter.WriteFieldHeader(7,WireType.Variant,writer);
			ProtoWriter.WriteInt32(this.questid,writer);
		}

		}
	}/* message end */


	[System.Serializable]
	[ProtoContract(Name = "BagData")]
	public class BagData : Msg
	{
		/// <summary>
		/// BagData holds an item id and a count as two int fields with tags 1 and 2; a zero in
		/// either is not sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int itemid = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int num = default(int);

		public BagData()
		{
			this._MsgId = 302870670; 
		}

		/// <summary>
		/// Read runs to the end of the current bounds, which is the enclosing sub-item's length
		/// when BagData is read as an entry of MailData.itemdata.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			while (true)
			{
				int field = reader.ReadFieldHeader();
				if (field <= 0) break;
				switch (field)
				{
					case 1:
						this.itemid = reader.ReadInt32();
						break;
					case 2:
						this.num = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}

        }
	
		/// <summary>
		/// A BagData with itemid = 0 and num = 0 writes no bytes, so the containing sub-item is an
		/// empty length-prefixed entry.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
		if(this.itemid != default(int))
		{
			ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
			ProtoWriter.WriteInt32(this.itemid,writer);
		}

		if(this.num != default(int))
		{
			ProtoWriter.WriteFieldHeader(2,WireType.Variant,writer);
			ProtoWriter.WriteInt32(this.num,writer);
		}

		}
	}/* message end */


	[System.Serializable]
	[ProtoContract(Name = "MailData")]
	public class MailData : Msg
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int id = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string label = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string text = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int coin = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int gold = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int score = default(int);
		/// <summary>
		/// time is the one unsigned field here, read with ReadUInt32 and written with WriteUInt32
		/// to match.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint time = default(uint);
		/// <summary>
		/// Tag 8 is not mapped in this class; state uses tag 9, and any tag-8 field in the input
		/// falls to the default branch of Read and is skipped.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int state = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"extend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string extend = "";
		/// <summary>
		/// The repeated field has no default attribute and is readonly: the list instance is fixed,
		/// and Read adds to it instead of replacing it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, Name = @"itemdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public readonly List<BagData> itemdata = new List<BagData>();
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"logtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int logtype = default(int);

		public MailData()
		{
			this._MsgId = 1250611854; 
		}

		/// <summary>
		/// Entries of itemdata are appended, so reading into an instance whose list already has
		/// items keeps the old items ahead of the new ones.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			while (true)
			{
				int field = reader.ReadFieldHeader();
				if (field <= 0) break;
				switch (field)
				{
					case 1:
						this.id = reader.ReadInt32();
						break;
					case 2:
						this.label = reader.ReadString();
						break;
					case 3:
						this.text = reader.ReadString();
						break;
					case 4:
						this.coin = reader.ReadInt32();
						break;
					case 5:
						this.gold = reader.ReadInt32();
						break;
					case 6:
						this.score = reader.ReadInt32();
						break;
					case 7:
						this.time = reader.ReadUInt32();
						break;
					case 9:
						this.state = reader.ReadInt32();
						break;
					case 10:
						this.extend = reader.ReadString();
						break;
					// Repeated embedded messages arrive as one length-delimited entry per item,
					// each with its own tag-11 header.
					case 11:
					{
						 // The tag is saved so the inner loop can keep taking entries while the
						 // next header still carries the same tag.
						 int field01 = reader.FieldNumber;
                         do
                         {
                             // StartSubItem reads the length prefix and limits the reader to it,
                             // which makes BagData.Read stop at that entry's end; EndSubItem then
                             // restores the outer bounds before the next header is read.
                             SubItemToken token = ProtoReader.StartSubItem(reader);   
                             var val0 = new BagData();                        
                             val0.Read(reader);                                           
                             this.itemdata.Add(val0);					                
                             ProtoReader.EndSubItem(token, reader);
      					} while (reader.TryReadFieldHeader(field01));
					}
					break;
					case 12:
						this.logtype = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}

        }
	
		/// <summary>
		/// Fields are written in tag order; tag 8 never appears because no field uses it.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
		if(this.id != default(int))
		{
			ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
			ProtoWriter.WriteInt32(this.id,writer);
		}

		// Strings are compared with string.Empty, so an empty label, text or extend is left out
		// and reads back as the initializer's "".
		if(this.label != string.Empty)
		{
			ProtoWriter.WriteFieldHeader(2,WireType.String,writer);
			ProtoWriter.WriteString(this.label,writer);
		}

		if(this.text != string.Empty)
		{
			ProtoWriter.WriteFieldHeader(3,WireType.String,writer);
			ProtoWriter.WriteString(this.text,writer);
		}

		if(this.coin != default(int))
		{
			ProtoWriter.WriteFieldHeader(4,WireType.Variant,writer);
			ProtoWriter.WriteInt32(this.coin,writer);
		}

		if(this.gold != default(int))
		{
			ProtoWriter.WriteFieldHeader(5,WireType.Variant,writer);
			ProtoWriter.WriteInt32(this.gold,writer);
		}

		if(this.score != default(int))
		{
			ProtoWriter.WriteFieldHeader(6,WireType.Variant,writer);
			ProtoWriter.WriteInt32(this.score,writer);
		}

		if(this.time != default(uint))
		{
			ProtoWriter.WriteFieldHeader(7,WireType.Variant,writer);
			ProtoWriter.WriteUInt32(this.time,writer);
		}

		if(this.state != default(int))
		{
			ProtoWriter.WriteFieldHeader(9,WireType.Variant,writer);
			ProtoWriter.WriteInt32(this.state,writer);
		}

		if(this.extend != string.Empty)
		{
			ProtoWriter.WriteFieldHeader(10,WireType.String,writer);
			ProtoWriter.WriteString(this.extend,writer);
		}

		// Each BagData is written under its own tag-11 header, so the output has as many tag-11
		// entries as the list has items, and an empty list writes nothing.
		if(this.itemdata != null)
		{
			List<BagData> itemdata_lst =  this.itemdata;
			foreach (var ele in itemdata_lst)
			{
				ProtoWriter.WriteFieldHeader(11,WireType.String,writer);
				// StartSubItem reserves the entry's length prefix, and EndSubItem fills it in once
				// ele.Write has produced the body.
				SubItemToken token = ProtoWriter.StartSubItem(ele, writer);
				ele.Write(writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}

		if(this.logtype != default(int))
		{
			ProtoWriter.WriteFieldHeader(12,WireType.Variant,writer);
			ProtoWriter.WriteInt32(this.logtype,writer);
		}

		}
	}/* message end */

}/* namespace end */
