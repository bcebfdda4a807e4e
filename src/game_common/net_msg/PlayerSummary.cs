/*
 * Describes a player through scalar stats, strings, one optional nested TankSummary and three
 * repeated nested lists (two of TankSummary, one of Crew), mapped to protobuf fields 1 to 20. Read
 * dispatches on field number: it reads scalars directly and hands each nested record to that
 * type's own Read inside a StartSubItem/EndSubItem pair. Write mirrors this, emitting fields in
 * ascending number order and skipping defaults. No field is cleared before reading, so the lists
 * grow and the existing nested record is reused when an instance is read again.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace game_common.net_msg
{
	/// <summary>
	/// Field numbers in these attributes are repeated by hand in Read and Write, so all three
	/// places must change together.
	/// </summary>
	[Serializable, ProtoContract(Name="PlayerSummary")]
	public class PlayerSummary : Msg
	{
		[ProtoMember(1, IsRequired=false, Name="playerid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint playerid;
		[ProtoMember(2, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
		public string name = string.Empty;
		[ProtoMember(3, IsRequired=false, Name="level", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint level;
		[ProtoMember(4, IsRequired=false, Name="competition_level", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint competition_level;
		[ProtoMember(5, IsRequired=false, Name="score", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint score;
		[ProtoMember(6, IsRequired=false, Name="game_times", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint game_times;
		[ProtoMember(7, IsRequired=false, Name="kill_count", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint kill_count;
		[ProtoMember(8, IsRequired=false, Name="destroy_count", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint destroy_count;
		[ProtoMember(9, IsRequired=false, Name="win_rate", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint win_rate;
		[ProtoMember(10, IsRequired=false, Name="viplevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint viplevel;
		[ProtoMember(11, IsRequired=false, Name="info", DataFormat=DataFormat.Default), DefaultValue("")]
		public string info = string.Empty;
		[ProtoMember(12, IsRequired=false, Name="guild_flag", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint guild_flag;
		[ProtoMember(13, IsRequired=false, Name="guild_name", DataFormat=DataFormat.Default), DefaultValue("")]
		public string guild_name = string.Empty;
		/// <summary>
		/// The three list fields are readonly and initialized, so they are never null. An empty
		/// list writes nothing for its field number.
		/// </summary>
		[ProtoMember(14, Name="tanks", DataFormat=DataFormat.Default)]
		public readonly List<TankSummary> tanks = new List<TankSummary>();
		[ProtoMember(15, IsRequired=false, Name="headtype", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint headtype;
		/// <summary>
		/// Null means absent. Write sends field 16 only when this is set, and Read creates an
		/// instance only when one is missing.
		/// </summary>
		[ProtoMember(16, IsRequired=false, Name="cur_tank", DataFormat=DataFormat.Default), DefaultValue(null)]
		public TankSummary cur_tank = null;
		[ProtoMember(17, IsRequired=false, Name="state", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint state;
		[ProtoMember(18, Name="tanksuper", DataFormat=DataFormat.Default)]
		public readonly List<TankSummary> tanksuper = new List<TankSummary>();
		[ProtoMember(19, Name="fightcrews", DataFormat=DataFormat.Default)]
		public readonly List<Crew> fightcrews = new List<Crew>();
		[ProtoMember(20, IsRequired=false, Name="usingcustomhead", DataFormat=DataFormat.Default), DefaultValue("")]
		public string usingcustomhead = string.Empty;

		public PlayerSummary()
		{
			_MsgId = 2492847592u;
		}

		/// <summary>
		/// Each loop pass reads one header. ReadFieldHeader returns 0 at the end of the current
		/// message or sub-item, which ends the loop.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					this.playerid = reader.ReadUInt32();
					break;
				case 2:
					this.name = reader.ReadString();
					break;
				case 3:
					this.level = reader.ReadUInt32();
					break;
				case 4:
					this.competition_level = reader.ReadUInt32();
					break;
				case 5:
					this.score = reader.ReadUInt32();
					break;
				case 6:
					this.game_times = reader.ReadUInt32();
					break;
				case 7:
					this.kill_count = reader.ReadUInt32();
					break;
				case 8:
					this.destroy_count = reader.ReadUInt32();
					break;
				case 9:
					this.win_rate = reader.ReadUInt32();
					break;
				case 10:
					this.viplevel = reader.ReadUInt32();
					break;
				case 11:
					this.info = reader.ReadString();
					break;
				case 12:
					this.guild_flag = reader.ReadUInt32();
					break;
				case 13:
					this.guild_name = reader.ReadString();
					break;
				case 14:
					// Captures 14 so the loop can check whether the next entry has the same
					// number. For example, three tanks written back to back are read in one pass
					// of this case. If field 15 sits between two tank entries, the second is
					// picked up by a later pass and still appended, so list order follows input
					// order.
					int fieldNumber = reader.FieldNumber;
					do
					{
						// StartSubItem reads the length prefix and limits the reader to it, so the
						// nested Read sees the record's end as the end of input. EndSubItem must
						// receive this same token to restore the outer limit.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						TankSummary item = new TankSummary();
						item.Read(reader);
						this.tanks.Add(item);
						ProtoReader.EndSubItem(token, reader);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				case 15:
					this.headtype = reader.ReadUInt32();
					break;
				case 16:
					// A second field 16 in the input is read into the existing instance rather
					// than into a new one.
					SubItemToken token2 = ProtoReader.StartSubItem(reader);
					if (this.cur_tank == null)
					{
						this.cur_tank = new TankSummary();
					}
					this.cur_tank.Read(reader);
					ProtoReader.EndSubItem(token2, reader);
					break;
				case 17:
					this.state = reader.ReadUInt32();
					break;
				case 18:
					int fieldNumber2 = reader.FieldNumber;
					do
					{
						SubItemToken token3 = ProtoReader.StartSubItem(reader);
						TankSummary item2 = new TankSummary();
						item2.Read(reader);
						this.tanksuper.Add(item2);
						ProtoReader.EndSubItem(token3, reader);
					}
					while (reader.TryReadFieldHeader(fieldNumber2));
					break;
				case 19:
					// Uses the same repeated-entry pattern as field 14, but builds Crew records
					// into fightcrews.
					int fieldNumber3 = reader.FieldNumber;
					do
					{
						SubItemToken token4 = ProtoReader.StartSubItem(reader);
						Crew item3 = new Crew();
						item3.Read(reader);
						this.fightcrews.Add(item3);
						ProtoReader.EndSubItem(token4, reader);
					}
					while (reader.TryReadFieldHeader(fieldNumber3));
					break;
				case 20:
					this.usingcustomhead = reader.ReadString();
					break;
				// Skipping unknown numbers by wire type lets this reader accept input that carries
				// fields beyond 20.
				default:
					reader.SkipField();
					break;
				}
			}
		}

		/// <summary>
		/// Writes fields in ascending number order, interleaving scalars and nested records. A zero
		/// number, empty string, null record or empty list produces no output for that field.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.playerid != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.playerid, writer);
			}
			if (this.name != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(this.name, writer);
			}
			if (this.level != 0u)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.level, writer);
			}
			if (this.competition_level != 0u)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.competition_level, writer);
			}
			if (this.score != 0u)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.score, writer);
			}
			if (this.game_times != 0u)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.game_times, writer);
			}
			if (this.kill_count != 0u)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.kill_count, writer);
			}
			if (this.destroy_count != 0u)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.destroy_count, writer);
			}
			if (this.win_rate != 0u)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.win_rate, writer);
			}
			if (this.viplevel != 0u)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.viplevel, writer);
			}
			if (this.info != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
				ProtoWriter.WriteString(this.info, writer);
			}
			if (this.guild_flag != 0u)
			{
				ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.guild_flag, writer);
			}
			if (this.guild_name != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
				ProtoWriter.WriteString(this.guild_name, writer);
			}
			List<TankSummary> list = this.tanks;
			if (list != null)
			{
				foreach (TankSummary current in list)
				{
					// Each list entry gets its own header. WireType.String tells the reader that a
					// length-delimited record follows.
					ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
					// StartSubItem and EndSubItem bracket the nested record so the writer can emit
					// its byte length ahead of it. The header must come before StartSubItem, and
					// EndSubItem must receive the same token.
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					current.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (this.headtype != 0u)
			{
				ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.headtype, writer);
			}
			if (this.cur_tank != null)
			{
				ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
				// cur_tank is written separately from the tanks list, so a record held in both
				// places is emitted twice, once under field 14 and once here.
				SubItemToken token2 = ProtoWriter.StartSubItem(this.cur_tank, writer);
				this.cur_tank.Write(writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
			if (this.state != 0u)
			{
				ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.state, writer);
			}
			List<TankSummary> list2 = this.tanksuper;
			if (list2 != null)
			{
				foreach (TankSummary current2 in list2)
				{
					ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
					SubItemToken token3 = ProtoWriter.StartSubItem(current2, writer);
					current2.Write(writer);
					ProtoWriter.EndSubItem(token3, writer);
				}
			}
			List<Crew> list3 = this.fightcrews;
			if (list3 != null)
			{
				foreach (Crew current3 in list3)
				{
					// Field 19 entries follow all field 18 entries. Read accepts them in either
					// order because each list has its own case.
					ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
					SubItemToken token4 = ProtoWriter.StartSubItem(current3, writer);
					current3.Write(writer);
					ProtoWriter.EndSubItem(token4, writer);
				}
			}
			if (this.usingcustomhead != string.Empty)
			{
				// Field 20 takes a two-byte header, (20 << 3) | 2 = 162, written as the varint
				// 0xA2 0x01 ahead of the string's length and UTF-8 bytes.
				ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
				ProtoWriter.WriteString(this.usingcustomhead, writer);
			}
		}
	}
}
