/*
 * Declares the scene-service network messages: picked-up items, dungeon find and enter requests
 * and responses, globe-match replies and cancels, line changes, and a load-finished signal. Each
 * class derives from Msg and sets a fixed _MsgId in its constructor. Read and Write encode fields
 * by hand through protobuf-net's ProtoReader and ProtoWriter, using the same field numbers the
 * ProtoMember attributes declare. Write leaves out every field still at zero or empty. Read only
 * assigns fields it finds in the input, so a fresh instance is the usual target for decoding.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// Carries one item on the ground as seven varint fields. Six are unsigned, so a negative
	/// position or count cannot be represented. Only time is signed.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PickItemInfo")]
	public class PickItemInfo : Msg
	{
				/// <summary>
				/// DefaultValue(default(uint)) matches the zero test in Write: a field equal to
				/// this default is never put on the wire.
				/// </summary>
				[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint id;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint type;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"born_place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint born_place;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint pos_x;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"pos_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint pos_z;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint count;
		/// <summary>
		/// time is written with WriteInt32 on the Variant wire type, and protobuf sign-extends
		/// negative int32 values to 64 bits. So time = -1 takes ten bytes, while time = 1 takes
		/// one.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int time;

		/// <summary>
		/// Sets the message identifier. _MsgId is not one of the fields Write emits, so it is not
		/// part of the protobuf body this class produces.
		/// </summary>
		public PickItemInfo():base()
		{
			this._MsgId = 1207635104;
		}

		/// <summary>
		/// Decodes fields in whatever order they arrive. Each known tag is matched to its field,
		/// and unknown tags are passed over.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			int fieldNumberTag;
			// ReadFieldHeader returns the field number of the next key and returns 0 once the
			// current message has no more fields. The loop therefore stops at the end of the body,
			// and an empty body leaves every field untouched.
			while ((fieldNumberTag = reader.ReadFieldHeader()) > 0)
			{
				// A tag that appears twice is assigned twice, so the last value wins. A tag that
				// never appears keeps whatever the field already held, which is why a reused
				// instance can carry stale values forward.
				switch (fieldNumberTag)
				{
				case 1:
					this.id = reader.ReadUInt32();
					break;
				case 2:
					this.type = reader.ReadUInt32();
					break;
				case 3:
					this.born_place = reader.ReadUInt32();
					break;
				case 4:
					this.pos_x = reader.ReadUInt32();
					break;
				case 5:
					this.pos_z = reader.ReadUInt32();
					break;
				case 6:
					this.count = reader.ReadUInt32();
					break;
				case 7:
					this.time = reader.ReadInt32();
					break;
				// SkipField consumes the unknown field's value according to its wire type. A
				// sender that adds new field numbers can still be read by this class, and the
				// extra data is dropped.
				default:
					reader.SkipField();
					break;
				}
			}
		}

		/// <summary>
		/// Emits fields in ascending tag order, each as a header followed by a varint. Zero-valued
		/// fields are left out entirely, so an all-zero instance writes no bytes, and a receiver
		/// cannot tell a zero apart from an absent field.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.id != 0u)
			{
				// The header is (field number << 3) | wire type, so field 1 with Variant (0) is
				// the single byte 0x08. With id = 300 the field encodes as 08 AC 02: 300 is
				// 0b100101100, split into 7-bit groups, low group first, with the high bit set on
				// every byte but the last.
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.id, writer);
			}
			if (this.type != 0u)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.type, writer);
			}
			if (this.born_place != 0u)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.born_place, writer);
			}
			if (this.pos_x != 0u)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.pos_x, writer);
			}
			if (this.pos_z != 0u)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.pos_z, writer);
			}
			if (this.count != 0u)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.count, writer);
			}
			// This test compares against zero rather than checking for positive, so negative times
			// are written too, each taking the ten bytes noted on the field.
			if (this.time != 0)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.time, writer);
			}
		}
	}
	
	/// <summary>
	/// A single-field request carrying playerid as field 1. When playerid is 0 the encoded body is
	/// empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestFindDungeon")]
	public class MsgRequestFindDungeon : Msg
	{
		
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint playerid;
		
		public MsgRequestFindDungeon():base()
		{
			this._MsgId = 1547160508;
		}
		
		public override void Read(ProtoReader reader)
		{
			int fieldNumberTag;
			while ((fieldNumberTag = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumberTag)
				{
				case 1:
					this.playerid = reader.ReadUInt32();
					break;
				default:
					reader.SkipField();
					break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// Leaving out playerid = 0 means the receiver's Read sees no fields, and the value
			// stays 0 only if it decodes into a fresh instance.
			if (this.playerid != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.playerid, writer);
			}
		}
		
	}
	
	/// <summary>
	/// Returns playerid on field 1 and dungeonid on field 2. Either one is omitted from the wire
	/// when it is 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseFindDungeon")]
	public class MsgResponseFindDungeon : Msg
	{
				[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint playerid;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"dungeonid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint dungeonid;
		
		public MsgResponseFindDungeon():base()
		{
			// This literal is greater than int.MaxValue, so C# gives it the type uint even without
			// a u suffix.
			this._MsgId = 4279095917;
		}
		
		public override void Read(ProtoReader reader)
		{
			int fieldNumberTag;
			while ((fieldNumberTag = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumberTag)
				{
					case 1:
						this.playerid = reader.ReadUInt32();
						break;
					case 2:
						this.dungeonid = reader.ReadUInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (this.playerid != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.playerid, writer);
			}
			if (this.dungeonid != 0u)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.dungeonid, writer);
			}
		}
		
	}
	
	/// <summary>
	/// Field numbers run 1 through 9, then jump to 13 and 14. Tags 10 to 12 are not assigned in
	/// this contract.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestEnterDungeon")]
	public class MsgRequestEnterDungeon : Msg
	{
		
		
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"changeline", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint changeline;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rejoin_dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint rejoin_dungeon_id;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"battletype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint battletype;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"invite_dungeonid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint invite_dungeonid;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"view_dungeonid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint view_dungeonid;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"prac_tanktype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint prac_tanktype;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"quest_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint quest_id;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"int1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint int1;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"int2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint int2;
		/// <summary>
		/// Field 13 carries match_id. Tags from 1 to 15 have one-byte headers, so this key costs
		/// the same as field 1.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"match_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint match_id;
		/// <summary>
		/// golbematch is field 14. Its header byte is (14 &lt;&lt; 3) | 0 = 0x70.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"golbematch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint golbematch;

		public MsgRequestEnterDungeon():base()
		{
			this._MsgId = 1424208262u;
		}

		/// <summary>
		/// Follows the same read loop as PickItemInfo: assign on a known tag, skip on anything
		/// else, stop at header 0.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			int fieldNumberTag;
			while ((fieldNumberTag = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumberTag)
				{
					case 1:
						changeline = reader.ReadUInt32();
						break;
					case 2:
						rejoin_dungeon_id = reader.ReadUInt32();
						break;
					case 3:
						battletype = reader.ReadUInt32();
						break;
					case 4:
						invite_dungeonid = reader.ReadUInt32();
						break;
					case 5:
						view_dungeonid = reader.ReadUInt32();
						break;
					case 6:
						prac_tanktype = reader.ReadUInt32();
						break;
					case 7:
						quest_id = reader.ReadUInt32();
						break;
					case 8:
						int1 = reader.ReadUInt32();
						break;
					case 9:
						int2 = reader.ReadUInt32();
						break;
					// Tags 13 and 14 are matched directly after 9. A body carrying tag 10, 11 or
					// 12 reaches the default branch.
					case 13:
						match_id = reader.ReadUInt32();
						break;
					case 14:
						golbematch = reader.ReadUInt32();
						break;
					// Unused tags 10 to 12, along with any other unknown tag, are skipped here
					// rather than stored.
					default:
						reader.SkipField();
						break;
				}
			}
		}

		/// <summary>
		/// Writes in the same ascending tag order Read accepts, omitting zeros, so one instance
		/// round-trips into another fresh instance with identical values.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.changeline != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.changeline, writer);
			}
			if (this.rejoin_dungeon_id != 0u)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.rejoin_dungeon_id, writer);
			}
			if (this.battletype != 0u)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.battletype, writer);
			}
			if (this.invite_dungeonid != 0u)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.invite_dungeonid, writer);
			}
			if (this.view_dungeonid != 0u)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.view_dungeonid, writer);
			}
			if (this.prac_tanktype != 0u)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.prac_tanktype, writer);
			}
			if (this.quest_id != 0u)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.quest_id, writer);
			}
			if (this.int1 != 0u)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.int1, writer);
			}
			if (this.int2 != 0u)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.int2, writer);
			}
			if (this.match_id != 0u)
			{
				// Header for field 13 Variant: 13 << 3 = 104, or 0x68. match_id = 5 therefore
				// encodes as 68 05.
				ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.match_id, writer);
			}
			if (this.golbematch != 0u)
			{
				ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.golbematch, writer);
			}
		}
	}
	

	
	/// <summary>
	/// A three-field reply: result, waittime and battletype, each an unsigned varint on tags 1 to
	/// 3.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseGlobeMatch")]
	public class MsgResponseGlobeMatch : Msg
	{
				[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint result;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"waittime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint waittime;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"battletype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint battletype;
		
		public MsgResponseGlobeMatch():base()
		{
			this._MsgId = 3563154634;
		}
		
		public override void Read(ProtoReader reader)
		{
			int fieldNumberTag;
			while ((fieldNumberTag = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumberTag)
				{
					case 1:
						this.result = reader.ReadUInt32();
						break;
					case 2:
						this.waittime = reader.ReadUInt32();
						break;
					case 3:
						this.battletype = reader.ReadUInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// A result of 0 is never sent, so on the receiving side "no result field" and "result
			// 0" decode to the same value.
			if (this.result != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.result, writer);
			}
			if (this.waittime != 0u)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.waittime, writer);
			}
			if (this.battletype != 0u)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.battletype, writer);
			}
		}
	}
	
	/// <summary>
	/// Holds a single result value on tag 1. With result at 0 the body is empty, and the message is
	/// carried only by its _MsgId.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCancelGlobeMatch")]
	public class MsgCancelGlobeMatch : Msg
	{
				[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint result;
		
		public MsgCancelGlobeMatch():base()
		{
			this._MsgId = 644668953;
		}
		
		public override void Read(ProtoReader reader)
		{
			int fieldNumberTag;
			while ((fieldNumberTag = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumberTag)
				{
					case 1:
						this.result = reader.ReadUInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (this.result != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.result, writer);
			}
		}
		
	}

	/// <summary>
	/// Mixes varint fields with two length-delimited strings, failreason on tag 2 and ip on tag 6.
	/// The string fields start as string.Empty, and Write leaves them out while they stay empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseEnterDungeon")]
	public class MsgResponseEnterDungeon : Msg
	{
				[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"dungeonid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint dungeonid;
		/// <summary>
		/// Starting at string.Empty, rather than null, lines the field up with DefaultValue("") and
		/// with the string.Empty test in Write.
		/// </summary>
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"failreason", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string failreason = string.Empty;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"framestart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint framestart;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"frameleft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint frameleft;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"otherlineid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint otherlineid;
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ip = string.Empty;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint port;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"sceneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint sceneid;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"battletype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint battletype;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"view_dungeon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint view_dungeon;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"int1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint int1;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"int2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint int2;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"match_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint match_id;

		public MsgResponseEnterDungeon():base()
		{
			this._MsgId = 2777967069u;
		}
		
		public override void Read(ProtoReader reader)
		{
			int fieldNumberTag;
			while ((fieldNumberTag = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumberTag)
				{
					case 1:
						this.dungeonid = reader.ReadUInt32();
						break;
					case 2:
						// ReadString replaces the initial empty string only when tag 2 is present.
						// Otherwise failreason stays whatever it was before Read.
						this.failreason = reader.ReadString();
						break;
					case 3:
						this.framestart = reader.ReadUInt32();
						break;
					case 4:
						this.frameleft = reader.ReadUInt32();
						break;
					case 5:
						this.otherlineid = reader.ReadUInt32();
						break;
					case 6:
						this.ip = reader.ReadString();
						break;
					case 7:
						this.port = reader.ReadUInt32();
						break;
					case 8:
						this.sceneid = reader.ReadUInt32();
						break;
					case 9:
						this.battletype = reader.ReadUInt32();
						break;
					case 10:
						this.view_dungeon = reader.ReadUInt32();
						break;
					case 11:
						this.int1 = reader.ReadUInt32();
						break;
					case 12:
						this.int2 = reader.ReadUInt32();
						break;
					case 13:
						this.match_id = reader.ReadUInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (this.dungeonid != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.dungeonid, writer);
			}
			// In C#, != on two strings compares their contents, so only an empty failreason is
			// suppressed. Any non-empty value goes out as header 0x12 ((2 << 3) | 2), then a
			// varint byte length, then the UTF-8 bytes. A two-character ASCII reason takes 1 + 1 +
			// 2 = 4 bytes.
			if (this.failreason != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(this.failreason, writer);
			}
			if (this.framestart != 0u)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.framestart, writer);
			}
			if (this.frameleft != 0u)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.frameleft, writer);
			}
			if (this.otherlineid != 0u)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.otherlineid, writer);
			}
			// ip uses the String wire type on field 6, so its header is (6 << 3) | 2 = 0x32,
			// followed by its length and UTF-8 bytes.
			if (this.ip != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(this.ip, writer);
			}
			if (this.port != 0u)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.port, writer);
			}
			if (this.sceneid != 0u)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.sceneid, writer);
			}
			if (this.battletype != 0u)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.battletype, writer);
			}
			if (this.view_dungeon != 0u)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.view_dungeon, writer);
			}
			if (this.int1 != 0u)
			{
				ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.int1, writer);
			}
			if (this.int2 != 0u)
			{
				ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.int2, writer);
			}
			if (this.match_id != 0u)
			{
				ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.match_id, writer);
			}
		}
	}
	
	/// <summary>
	/// Uses the same tag numbers and value types for otherlineid through match_id (tags 5 to 13) as
	/// MsgResponseEnterDungeon, and adds rejoin_key on tag 14. Those shared fields therefore decode
	/// to the same values in either class.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgNotifyChangeLine")]
	public class MsgNotifyChangeLine : Msg
	{
		
		
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"otherlineid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint otherlineid;
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ip = string.Empty;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint port;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"sceneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint sceneid;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"battletype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint battletype;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"view_dungeon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint view_dungeon;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"int1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint int1;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"int2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint int2;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"match_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint match_id;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"rejoin_key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint rejoin_key;

		public MsgNotifyChangeLine():base()
		{
			this._MsgId = 1398650707u;
		}

		public override void Read(ProtoReader reader)
		{
			int fieldNumberTag;
			while ((fieldNumberTag = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumberTag)
				{
					// The first known tag is 5. Tags 1 to 4 are not mapped in this class and fall
					// through to SkipField.
					case 5:
						this.otherlineid = reader.ReadUInt32();
						break;
					case 6:
						this.ip = reader.ReadString();
						break;
					case 7:
						this.port = reader.ReadUInt32();
						break;
					case 8:
						this.sceneid = reader.ReadUInt32();
						break;
					case 9:
						this.battletype = reader.ReadUInt32();
						break;
					case 10:
						this.view_dungeon = reader.ReadUInt32();
						break;
					case 11:
						this.int1 = reader.ReadUInt32();
						break;
					case 12:
						this.int2 = reader.ReadUInt32();
						break;
					case 13:
						this.match_id = reader.ReadUInt32();
						break;
					case 14:
						this.rejoin_key = reader.ReadUInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (this.otherlineid != 0u)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.otherlineid, writer);
			}
			if (this.ip != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(this.ip, writer);
			}
			if (this.port != 0u)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.port, writer);
			}
			if (this.sceneid != 0u)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.sceneid, writer);
			}
			if (this.battletype != 0u)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.battletype, writer);
			}
			if (this.view_dungeon != 0u)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.view_dungeon, writer);
			}
			if (this.int1 != 0u)
			{
				ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.int1, writer);
			}
			if (this.int2 != 0u)
			{
				ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.int2, writer);
			}
			if (this.match_id != 0u)
			{
				ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.match_id, writer);
			}
			// rejoin_key is the only field here with no counterpart in MsgResponseEnterDungeon.
			// MsgResponseEnterDungeon's Read would skip tag 14.
			if (this.rejoin_key != 0u)
			{
				ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.rejoin_key, writer);
			}
		}
	}

	/// <summary>
	/// Has no fields. Both Read and Write are empty, so the body is always zero bytes, and only the
	/// _MsgId set in the constructor identifies the message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestLoadOver")]
	public class MsgRequestLoadOver : Msg
	{

		/// <summary>
		/// Omits the explicit base() the other classes write. C# still calls Msg's parameterless
		/// constructor before this body runs.
		/// </summary>
		public MsgRequestLoadOver()
		{
			this._MsgId = 661738647u;
		}

		/// <summary>
		/// Reads nothing from the reader: there is no header loop and no SkipField call here.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
		}

		public override void Write(ProtoWriter writer)
		{
		}
	}
}
