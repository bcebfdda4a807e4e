/*
 * Defines the ranking messages and their element records, each a Msg subclass that sets a fixed
 * numeric id in its constructor and serializes itself by hand through protobuf-net's ProtoReader
 * and ProtoWriter. Register passes seventeen types to a MsgFactory through RegCreator. Write skips
 * every scalar equal to 0 or an empty string, and Read leaves such fields at their initial values,
 * so defaults survive a round trip. Lists and nested records are written as length-delimited
 * sub-items: RankListData holds PlayerSummary and RangeNumber entries, MsgResponseTopList holds
 * TopListData entries, and MsgResponseTopSummary holds one PlayerSummary.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;



namespace game_common.net_msg
{
	public class RankListMsg_register {

		/// <summary>
		/// Calls RegCreator once per type, seventeen calls in all, covering the request/response
		/// pairs and also element records such as RangeNumber and TopListData, which are Msg
		/// subclasses too.
		/// </summary>
		static public void Register(MsgFactory factory)
		{
			factory.RegCreator<RangeNumber>();
			factory.RegCreator<RankListData>();
			factory.RegCreator<MsgRequestRank>();
			factory.RegCreator<MsgResponseRank>();
			factory.RegCreator<MsgRequestTopList>();
			factory.RegCreator<TopListData>();
			factory.RegCreator<MsgResponseTopList>();
			factory.RegCreator<MsgRequestTopSummary>();
			factory.RegCreator<MsgResponseTopSummary>();
			factory.RegCreator<CommonListSummary>();
			factory.RegCreator<CommonListData>();
			factory.RegCreator<MsgRequestCommonList>();
			factory.RegCreator<MsgResponseCommonList>();
			factory.RegCreator<MsgRequestCommonListSummary>();
			factory.RegCreator<MsgResponseCommonListSummary>();

			factory.RegCreator<MsgRequestRankReward>();
			factory.RegCreator<MsgResponseRankReward>();
		}
	}

	[Serializable, ProtoContract(Name = @"RangeNumber")]
	public class RangeNumber : Msg
	{
		/// <summary>
		/// The constant assigned to _MsgId differs from every other id in this file. Because it is
		/// set in the constructor, every instance carries it, including the ones that
		/// RankListData.Read creates for its list.
		/// </summary>
		public RangeNumber() { _MsgId = 2883117212u; }
		
		[ProtoMember(1, IsRequired = false, Name=@"max_score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint max_score;
		
		[ProtoMember(2, IsRequired = false, Name=@"number", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint number;

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			Int32 field;
			// ReadFieldHeader returns 0 once the current message or sub-item is used up, and that
			// ends the loop. When this Read runs for a RangeNumber nested in RankListData, the
			// sub-item bounds stop it at the end of that entry.
			while((field = reader.ReadFieldHeader()) > 0) {
				switch(field) {
				case 1:
					this.max_score = reader.ReadUInt32();
					break;
				case 2:
					this.number = reader.ReadUInt32();
					break;
				default:
					// Unknown field numbers are skipped rather than rejected, so a sender that
					// adds extra fields still decodes.
					reader.SkipField();
					break;
				}
			}			
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Example: max_score 0 and number 5 write only field 2, as header byte 0x10 (field 2
			// shifted left by three, wire type 0) followed by 0x05. An all-zero RangeNumber writes
			// nothing.
			if(this.max_score != (uint)0u) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.max_score, writer);
			}
			if(this.number != (uint)0u) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.number, writer);
			}			
		}
	}
	
	// 排行榜数据
	[Serializable, ProtoContract(Name = @"RankListData")]
	public class RankListData : Msg
	{
		public RankListData() { _MsgId = 1947327969u; }
		
		/// <summary>
		/// Readonly and created empty, so Read only appends; decoding into a reused instance adds
		/// to the entries already there.
		/// </summary>
		[ProtoMember(1, Name = @"top_list", DataFormat = DataFormat.Default)]
		public readonly System.Collections.Generic.List<PlayerSummary> top_list = new System.Collections.Generic.List<PlayerSummary>();
		
		[ProtoMember(2, Name = @"range_data", DataFormat = DataFormat.Default)]
		public readonly System.Collections.Generic.List<RangeNumber> range_data = new System.Collections.Generic.List<RangeNumber>();
		
		[ProtoMember(3, IsRequired = false, Name=@"version", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint version;

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			Int32 field;
			while((field = reader.ReadFieldHeader()) > 0) {
				switch(field) {
				case 1:
					// A repeated field arrives as one length-delimited entry per element. The
					// do/while first reads the entry whose header was just consumed.
					// TryReadFieldHeader then takes the next header only if it has the same field
					// number, so consecutive entries are gathered in one pass and any other header
					// is left for the outer loop.
					do {
						// StartSubItem reads the length prefix and bounds the reader, so
						// PlayerSummary.Read stops at this entry's end; EndSubItem must follow to
						// restore the outer bounds.
						var subItemToken = ProtoReader.StartSubItem(reader);
						var val = new PlayerSummary();
						val.Read(reader);
						this.top_list.Add(val);
						ProtoReader.EndSubItem(subItemToken, reader);
					}
					while(reader.TryReadFieldHeader(field));
					break;
				case 2:
					// range_data follows the same pattern with RangeNumber entries. If top_list
					// and range_data entries are interleaved on the wire, each run is gathered
					// separately and appended, so both lists keep wire order.
					do {
						var subItemToken = ProtoReader.StartSubItem(reader);
						var val = new RangeNumber();
						val.Read(reader);
						this.range_data.Add(val);
						ProtoReader.EndSubItem(subItemToken, reader);
					}
					while(reader.TryReadFieldHeader(field));
					break;
				case 3:
					// version is accepted wherever field 3 appears: before, between or after the
					// list entries.
					this.version = reader.ReadUInt32();
					break;
				default:
					reader.SkipField();
					break;
				}
			}			
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.top_list != null)
			{
				foreach(var item in this.top_list)
				{
					// Each element gets its own field-1 header with wire type String
					// (length-delimited), and StartSubItem and EndSubItem around item.Write
					// produce that element's length prefix. An empty list writes nothing.
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					var tmpToken = ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					ProtoWriter.EndSubItem(tmpToken, writer);
				}
			}
			if(this.range_data != null)
			{
				foreach(var item in this.range_data)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					var tmpToken = ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					ProtoWriter.EndSubItem(tmpToken, writer);
				}
			}
			if(this.version != (uint)0u) {
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.version, writer);
			}			
		}
	}
	
	// [pc->pkg]
	[Serializable, ProtoContract(Name = @"MsgRequestRank")]
	public class MsgRequestRank : Msg
	{
		/// <summary>
		/// Has no fields: Read consumes nothing and Write emits nothing, so the message id alone
		/// carries the request.
		/// </summary>
		public MsgRequestRank() { _MsgId = 1652795739u; }
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
	}
	
	// [pkg->pc]
	[Serializable, ProtoContract(Name = @"MsgResponseRank")]
	public class MsgResponseRank : Msg
	{
		public MsgResponseRank() { _MsgId = 3080951845u; }
		
		[ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint rank;
		
		/// <summary>
		/// Initialized to "" so that it matches both DefaultValue("") and the != "" test in Write;
		/// an empty string is never sent.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"rank_str", DataFormat = DataFormat.Default), DefaultValue("")]
		public string rank_str = "";
		
		[ProtoMember(3, IsRequired = false, Name=@"fail_reason", DataFormat = DataFormat.Default), DefaultValue("")]
		public string fail_reason = "";

		/// <summary>
		/// ReadString takes the length-delimited UTF-8 bytes of field 2 or 3. A field that is
		/// absent keeps its initial empty string.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			Int32 field;
			while((field = reader.ReadFieldHeader()) > 0) {
				switch(field) {
				case 1:
					this.rank = reader.ReadUInt32();
					break;
				case 2:
					this.rank_str = reader.ReadString();
					break;
				case 3:
					this.fail_reason = reader.ReadString();
					break;
				default:
					reader.SkipField();
					break;
				}
			}			
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.rank != (uint)0u) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.rank, writer);
			}
			// Strings are compared by value with "". An empty rank_str is left off, and it comes
			// back as "" because Read never assigns it.
			if(this.rank_str != "") {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(this.rank_str, writer);
			}
			if(this.fail_reason != "") {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(this.fail_reason, writer);
			}			
		}
	}
	
	// [pc->pkg]
	[Serializable, ProtoContract(Name = @"MsgRequestTopList")]
	public class MsgRequestTopList : Msg
	{
		/// <summary>
		/// Like MsgRequestRank, it has no body; both Read and Write are empty.
		/// </summary>
		public MsgRequestTopList() { _MsgId = 995051658u; }
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
	}
	
	// [pkg的排行榜数据]
	[Serializable, ProtoContract(Name = @"TopListData")]
	public class TopListData : Msg
	{
		public TopListData() { _MsgId = 3615856155u; }
		
		[ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint playerid;
		
		[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default), DefaultValue("")]
		public string name = "";
		
		[ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint score;
		
		[ProtoMember(4, IsRequired = false, Name=@"headtype", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint headtype;
		
		[ProtoMember(5, IsRequired = false, Name=@"guild_flag", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint guild_flag;
		
		[ProtoMember(6, IsRequired = false, Name=@"guild_name", DataFormat = DataFormat.Default), DefaultValue("")]
		public string guild_name = "";
		
		[ProtoMember(7, IsRequired = false, Name=@"rank", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint rank;
		
		[ProtoMember(8, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint level;

		/// <summary>
		/// Cases follow field numbers 1 to 8. Wire order does not matter because each header is
		/// dispatched on its own, and a field number that repeats overwrites the earlier value.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			Int32 field;
			while((field = reader.ReadFieldHeader()) > 0) {
				switch(field) {
				case 1:
					this.playerid = reader.ReadUInt32();
					break;
				case 2:
					this.name = reader.ReadString();
					break;
				case 3:
					this.score = reader.ReadUInt32();
					break;
				case 4:
					this.headtype = reader.ReadUInt32();
					break;
				case 5:
					this.guild_flag = reader.ReadUInt32();
					break;
				case 6:
					this.guild_name = reader.ReadString();
					break;
				case 7:
					this.rank = reader.ReadUInt32();
					break;
				case 8:
					this.level = reader.ReadUInt32();
					break;
				default:
					reader.SkipField();
					break;
				}
			}			
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Fields go out in ascending number order, each only when nonzero or non-empty. A
			// record with only playerid 7 set encodes as the bytes 0x08 0x07.
			if(this.playerid != (uint)0u) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.playerid, writer);
			}
			if(this.name != "") {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(this.name, writer);
			}
			if(this.score != (uint)0u) {
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.score, writer);
			}
			if(this.headtype != (uint)0u) {
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.headtype, writer);
			}
			if(this.guild_flag != (uint)0u) {
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.guild_flag, writer);
			}
			if(this.guild_name != "") {
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(this.guild_name, writer);
			}
			if(this.rank != (uint)0u) {
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.rank, writer);
			}
			if(this.level != (uint)0u) {
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.level, writer);
			}			
		}
	}
	
	// [pkg->pc]
	[Serializable, ProtoContract(Name = @"MsgResponseTopList")]
	public class MsgResponseTopList : Msg
	{
		public MsgResponseTopList() { _MsgId = 2551392895u; }
		
		/// <summary>
		/// Read fills this with the same same-number do/while used by RankListData, appending
		/// TopListData entries in wire order.
		/// </summary>
		[ProtoMember(1, Name = @"list", DataFormat = DataFormat.Default)]
		public readonly System.Collections.Generic.List<TopListData> list = new System.Collections.Generic.List<TopListData>();
		
		[ProtoMember(2, IsRequired = false, Name=@"fail_reason", DataFormat = DataFormat.Default), DefaultValue("")]
		public string fail_reason = "";

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			Int32 field;
			while((field = reader.ReadFieldHeader()) > 0) {
				switch(field) {
				case 1:
					do {
						var subItemToken = ProtoReader.StartSubItem(reader);
						var val = new TopListData();
						val.Read(reader);
						this.list.Add(val);
						ProtoReader.EndSubItem(subItemToken, reader);
					}
					while(reader.TryReadFieldHeader(field));
					break;
				case 2:
					this.fail_reason = reader.ReadString();
					break;
				default:
					reader.SkipField();
					break;
				}
			}			
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.list != null)
			{
				// Writes one length-delimited field-1 entry per TopListData, in list order, so the
				// reader rebuilds the list in the same order.
				foreach(var item in this.list)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					var tmpToken = ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					ProtoWriter.EndSubItem(tmpToken, writer);
				}
			}
			// fail_reason is written after the list entries. Read accepts it anywhere, even
			// between entries, since a different header only ends the current do/while run.
			if(this.fail_reason != "") {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(this.fail_reason, writer);
			}			
		}
	}
	
	// [pc->pkg]
	[Serializable, ProtoContract(Name = @"MsgRequestTopSummary")]
	public class MsgRequestTopSummary : Msg
	{
		public MsgRequestTopSummary() { _MsgId = 2812719801u; }
		
		[ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint playerid;

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			Int32 field;
			while((field = reader.ReadFieldHeader()) > 0) {
				switch(field) {
				case 1:
					this.playerid = reader.ReadUInt32();
					break;
				default:
					reader.SkipField();
					break;
				}
			}			
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.playerid != (uint)0u) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.playerid, writer);
			}			
		}
	}
	
	// [pkg->pc]
	[Serializable, ProtoContract(Name = @"MsgResponseTopSummary")]
	public class MsgResponseTopSummary : Msg
	{
		public MsgResponseTopSummary() { _MsgId = 566171611u; }
		
		/// <summary>
		/// Null until field 1 is read. Write omits it when null, and a receiver that gets no field
		/// 1 keeps data null.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = DataFormat.Default), DefaultValue(null)]
		public PlayerSummary data;
		
		[ProtoMember(2, IsRequired = false, Name=@"fail_reason", DataFormat = DataFormat.Default), DefaultValue("")]
		public string fail_reason = "";

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			Int32 field;
			while((field = reader.ReadFieldHeader()) > 0) {
				switch(field) {
				case 1:
				{
					var subItemToken = ProtoReader.StartSubItem(reader);
					// The PlayerSummary is created only the first time field 1 is seen. If data is
					// already set, or field 1 appears twice, the entry is read into the existing
					// object instead of a new one.
					if(this.data == null)
						this.data = new PlayerSummary();
					this.data.Read(reader);
					ProtoReader.EndSubItem(subItemToken, reader);
					break;
				}
				case 2:
					this.fail_reason = reader.ReadString();
					break;
				default:
					reader.SkipField();
					break;
				}
			}			
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.data != null) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				var tmpToken = ProtoWriter.StartSubItem(this.data, writer);
				this.data.Write(writer);
				ProtoWriter.EndSubItem(tmpToken, writer);
			}
			if(this.fail_reason != "") {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(this.fail_reason, writer);
			}			
		}
	}
	
	// [pkg的通用数据: 通用排行榜, 列表 ]
	[Serializable, ProtoContract(Name = @"CommonListSummary")]
	public class CommonListSummary : Msg
	{
		public CommonListSummary() { _MsgId = 575064573u; }
		
		[ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint playerid;
		
		[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default), DefaultValue("")]
		public string name = "";
		
		[ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint score;
		
		[ProtoMember(4, IsRequired = false, Name=@"rank", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint rank;
		
		[ProtoMember(5, IsRequired = false, Name=@"guildflag", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint guildflag;
		
		/// <summary>
		/// Field numbers fall in three groups: 1 to 5 for fixed data, 11 to 13 for the generic
		/// integers and 21 to 23 for the generic strings. The strings are declared before the
		/// integers here, but only the numbers matter on the wire.
		/// </summary>
		[ProtoMember(21, IsRequired = false, Name=@"str1", DataFormat = DataFormat.Default), DefaultValue("")]
		public string str1 = "";
		
		[ProtoMember(22, IsRequired = false, Name=@"str2", DataFormat = DataFormat.Default), DefaultValue("")]
		public string str2 = "";
		
		[ProtoMember(23, IsRequired = false, Name=@"str3", DataFormat = DataFormat.Default), DefaultValue("")]
		public string str3 = "";
		
		[ProtoMember(11, IsRequired = false, Name=@"int1", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint int1;
		
		[ProtoMember(12, IsRequired = false, Name=@"int2", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint int2;
		
		[ProtoMember(13, IsRequired = false, Name=@"int3", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint int3;

		/// <summary>
		/// The switch lists 21 to 23 before 11 to 13, and that makes no difference: each header is
		/// matched by its number wherever it appears in the stream.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			Int32 field;
			while((field = reader.ReadFieldHeader()) > 0) {
				switch(field) {
				case 1:
					this.playerid = reader.ReadUInt32();
					break;
				case 2:
					this.name = reader.ReadString();
					break;
				case 3:
					this.score = reader.ReadUInt32();
					break;
				case 4:
					this.rank = reader.ReadUInt32();
					break;
				case 5:
					this.guildflag = reader.ReadUInt32();
					break;
				case 21:
					this.str1 = reader.ReadString();
					break;
				case 22:
					this.str2 = reader.ReadString();
					break;
				case 23:
					this.str3 = reader.ReadString();
					break;
				case 11:
					this.int1 = reader.ReadUInt32();
					break;
				case 12:
					this.int2 = reader.ReadUInt32();
					break;
				case 13:
					this.int3 = reader.ReadUInt32();
					break;
				default:
					reader.SkipField();
					break;
				}
			}			
		}

		/// <summary>
		/// Emits fields in ascending number order (1 to 5, then 11 to 13, then 21 to 23), whatever
		/// the declaration order. Numbers above 15 need a two-byte header: field 21 as a string is
		/// tag 21×8+2 = 170, written as the varint 0xAA 0x01.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.playerid != (uint)0u) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.playerid, writer);
			}
			if(this.name != "") {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(this.name, writer);
			}
			if(this.score != (uint)0u) {
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.score, writer);
			}
			if(this.rank != (uint)0u) {
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.rank, writer);
			}
			if(this.guildflag != (uint)0u) {
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.guildflag, writer);
			}
			if(this.int1 != (uint)0u) {
				ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.int1, writer);
			}
			if(this.int2 != (uint)0u) {
				ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.int2, writer);
			}
			if(this.int3 != (uint)0u) {
				ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.int3, writer);
			}
			if(this.str1 != "") {
				ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
				ProtoWriter.WriteString(this.str1, writer);
			}
			if(this.str2 != "") {
				ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
				ProtoWriter.WriteString(this.str2, writer);
			}
			if(this.str3 != "") {
				ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
				ProtoWriter.WriteString(this.str3, writer);
			}			
		}
	}
	
}
