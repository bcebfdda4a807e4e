/*
 * Defines more guild network messages in the same hand-written protobuf pattern: two strong-point
 * notices, a guild member record and an alliance application entry, each stamping its id into
 * _MsgId in the constructor. Read walks field headers until the input ends, assigning known
 * numbers and skipping the rest; Write emits fields in ascending number order and leaves out zero
 * uints and empty strings, so omitted fields fall back to the receiver's initializers.
 * GuildMsg_register.Register passes 45 types, including GuildMember and GuildAllianceApply, one by
 * one to MsgFactory.RegCreator.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.ComponentModel;
namespace game_common.net_msg {
	/// <summary>
	/// Reports a strong point in a city together with a state value; all three fields are uint
	/// varints.
	/// </summary>
	[Serializable, ProtoContract(Name="MsgStrongPointLost")]
	public class MsgStrongPointLost : Msg {
		[DefaultValue((long) 0L), ProtoMember(1, IsRequired=false, Name="cityid", DataFormat=DataFormat.TwosComplement)]
		public uint cityid = 0;
		[DefaultValue((long) 0L), ProtoMember(2, IsRequired=false, Name="strongpoint", DataFormat=DataFormat.TwosComplement)]
		public uint strongpoint = 0;
		[DefaultValue((long) 0L), ProtoMember(3, IsRequired=false, Name="state", DataFormat=DataFormat.TwosComplement)]
		public uint state = 0;

		public MsgStrongPointLost()
		{
			// The id is assigned per instance at construction, so a Read into this object does not
			// change it.
			this._MsgId = 2643270756;
		}

		public override void Read(ProtoReader reader)
		{
			// The loop stops when ReadFieldHeader returns 0; fields missing from the input stay at
			// 0.
			while (reader.ReadFieldHeader() > 0)
			{
				int fieldNumber = reader.FieldNumber;
				switch (fieldNumber)
				{
				case 1:
					this.cityid = reader.ReadUInt32();
					break;
				case 2:
					this.strongpoint = reader.ReadUInt32();
					break;
				case 3:
					this.state = reader.ReadUInt32();
					break;
				default:
					// An unrecognised number is skipped, so extra fields from a sender do not stop
					// the parse.
					reader.SkipField();
					break;
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			// Each field is written only when non-zero. A message with all three at 0 therefore
			// produces no bytes, and reading it back yields the same all-zero object.
			if (this.cityid != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.cityid, writer);
			}
			if (this.strongpoint != 0u)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.strongpoint, writer);
			}
			if (this.state != 0u)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.state, writer);
			}
		}
	}
	/// <summary>
	/// Same layout as the strong-point-lost message (city, strong point, one uint) but with a
	/// different id, and the third field is named type.
	/// </summary>
	[Serializable, ProtoContract(Name="MsgStrongPointAlert")]
	public class MsgStrongPointAlert : Msg {
		[DefaultValue((long) 0L), ProtoMember(1, IsRequired=false, Name="cityid", DataFormat=DataFormat.TwosComplement)]
		public uint cityid = 0;
		[DefaultValue((long) 0L), ProtoMember(2, IsRequired=false, Name="strongpoint", DataFormat=DataFormat.TwosComplement)]
		public uint strongpoint = 0;
		[DefaultValue((long) 0L), ProtoMember(3, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement)]
		public uint type = 0;

		public MsgStrongPointAlert()
		{
			this._MsgId = 1811702254;
		}

		public override void Read(ProtoReader reader)
		{
			while (reader.ReadFieldHeader() > 0)
			{
				int fieldNumber = reader.FieldNumber;
				switch (fieldNumber)
				{
				case 1:
					this.cityid = reader.ReadUInt32();
					break;
				case 2:
					this.strongpoint = reader.ReadUInt32();
					break;
				case 3:
					// Stored as a raw uint; the code gives no meaning to its values.
					this.type = reader.ReadUInt32();
					break;
				default:
					reader.SkipField();
					break;
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if (this.cityid != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.cityid, writer);
			}
			if (this.strongpoint != 0u)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.strongpoint, writer);
			}
			// Written last as field 3, and omitted when 0 like the others.
			if (this.type != 0u)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.type, writer);
			}
		}
	}
	/// <summary>
	/// Only the static Register method does work here; the public constructor is empty.
	/// </summary>
	public class GuildMsg_register {
		public GuildMsg_register()
		{
		}
		/// <summary>
		/// Each RegCreator&lt;T&gt; call hands one message type to the factory, in the order
		/// listed; a new type is only covered by this method once a line for it is added here.
		/// </summary>
		public static void Register(MsgFactory factory)
		{
			factory.RegCreator<GuildMember>();
			factory.RegCreator<GuildAllianceApply>();
			factory.RegCreator<GuildData>();
			factory.RegCreator<GuildSummary>();
			factory.RegCreator<GuildRankRange>();
			factory.RegCreator<GuildRankList>();
			// Request and response types are listed side by side as pairs, for example
			// create-guild request followed by its response.
			factory.RegCreator<MsgRequestCreateGuild>();
			factory.RegCreator<MsgResponseCreateGuild>();
			factory.RegCreator<MsgRequestSetGuild>();
			factory.RegCreator<MsgResponseSetGuild>();
			factory.RegCreator<MsgRequestSetGuildMember>();
			factory.RegCreator<MsgResponseSetGuildMember>();
			factory.RegCreator<MsgRequestSearchGuild>();
			factory.RegCreator<MsgResponseSearchGuild>();
			factory.RegCreator<MsgRequestJoinGuild>();
			factory.RegCreator<MsgResponseJoinGuild>();
			factory.RegCreator<MsgRequestGuildData>();
			factory.RegCreator<MsgResponseGuildData>();
			factory.RegCreator<MsgRequestCancelGuild>();
			factory.RegCreator<MsgResponseCancelGuild>();
			factory.RegCreator<MsgRequestExamineGuildApplication>();
			factory.RegCreator<MsgResponseExamineGuildApplication>();
			factory.RegCreator<MsgRequestGuildApplication>();
			factory.RegCreator<MsgResponseGuildApplication>();
			factory.RegCreator<MsgRequestGuildRank>();
			factory.RegCreator<MsgResponseGuildRank>();
			factory.RegCreator<MsgRequestGuildTopList>();
			factory.RegCreator<MsgResponseGuildTopList>();
			factory.RegCreator<MsgRequestGuildSummary>();
			factory.RegCreator<MsgResponseGuildSummary>();
			factory.RegCreator<MsgRequestRecommandGuild>();
			factory.RegCreator<MsgResponseRecommandGuild>();
			factory.RegCreator<MsgRequestBuyGuildScore>();
			factory.RegCreator<MsgResponseBuyGuildScore>();
			factory.RegCreator<MsgRequestBuyGuildSkill>();
			// GuildSkillInfo is registered between the buy-skill request and response, so the
			// pairing pattern is broken at this point.
			factory.RegCreator<GuildSkillInfo>();
			factory.RegCreator<MsgResponseBuyGuildSkill>();
			factory.RegCreator<MsgRequestGuildSkillInfo>();
			factory.RegCreator<MsgResponseGuildSkillInfo>();
			// From here the alliance messages are single entries rather than request/response
			// pairs.
			factory.RegCreator<MsgGetRecommandAllienceGuild>();
			factory.RegCreator<MsgSearchAllienceGuild>();
			factory.RegCreator<MsgBuildGuildAllience>();
			factory.RegCreator<MsgBreakGuildAllience>();
			factory.RegCreator<MsgAnswerBuildGuildAllience>();
			factory.RegCreator<MsgGetApplyAllienceList>();
		}
	}
	/// <summary>
	/// Describes one guild member with 16 optional fields: four strings (fields 1, 3, 14, 16) and
	/// twelve uints.
	/// </summary>
	[Serializable, ProtoContract(Name="GuildMember")]
	public class GuildMember : Msg {
		[DefaultValue(""), ProtoMember(1, IsRequired=false, Name="name", DataFormat=DataFormat.Default)]
		public string name = string.Empty;
		[DefaultValue((long) 0L), ProtoMember(2, IsRequired=false, Name="playerid", DataFormat=DataFormat.TwosComplement)]
		public uint playerid = 0;
		[DefaultValue(""), ProtoMember(3, IsRequired=false, Name="user_name", DataFormat=DataFormat.Default)]
		public string user_name = string.Empty;
		[DefaultValue((long) 0L), ProtoMember(4, IsRequired=false, Name="level", DataFormat=DataFormat.TwosComplement)]
		public uint level = 0;
		[DefaultValue((long) 0L), ProtoMember(5, IsRequired=false, Name="offline_time", DataFormat=DataFormat.TwosComplement)]
		public uint offline_time = 0;
		[DefaultValue((long) 0L), ProtoMember(6, IsRequired=false, Name="contribution", DataFormat=DataFormat.TwosComplement)]
		public uint contribution = 0;
		[DefaultValue((long) 0L), ProtoMember(7, IsRequired=false, Name="contribution_day", DataFormat=DataFormat.TwosComplement)]
		public uint contribution_day = 0;
		[DefaultValue((long) 0L), ProtoMember(8, IsRequired=false, Name="fighting_capacity", DataFormat=DataFormat.TwosComplement)]
		public uint fighting_capacity = 0;
		[DefaultValue((long) 0L), ProtoMember(9, IsRequired=false, Name="guild_level", DataFormat=DataFormat.TwosComplement)]
		public uint guild_level = 0;
		[DefaultValue((long) 0L), ProtoMember(10, IsRequired=false, Name="tank_type", DataFormat=DataFormat.TwosComplement)]
		public uint tank_type = 0;
		[DefaultValue((long) 0L), ProtoMember(11, IsRequired=false, Name="deadline", DataFormat=DataFormat.TwosComplement)]
		public uint deadline = 0;
		[DefaultValue((long) 0L), ProtoMember(12, IsRequired=false, Name="score", DataFormat=DataFormat.TwosComplement)]
		public uint score = 0;
		[DefaultValue((long) 0L), ProtoMember(13, IsRequired=false, Name="viplevel", DataFormat=DataFormat.TwosComplement)]
		public uint viplevel = 0;
		[DefaultValue(""), ProtoMember(14, IsRequired=false, Name="msg", DataFormat=DataFormat.Default)]
		public string msg = string.Empty;
		[DefaultValue((long) 0L), ProtoMember(15, IsRequired=false, Name="headtype", DataFormat=DataFormat.TwosComplement)]
		public uint headtype = 0;
		[DefaultValue(""), ProtoMember(16, IsRequired=false, Name="usingcustomhead", DataFormat=DataFormat.Default)]
		public string usingcustomhead = string.Empty;

		public GuildMember()
		{
			// Fixed per-type id, set before any Read or Write.
			this._MsgId = 590624384;
		}

		public override void Read(ProtoReader reader)
		{
			// Each header is handled by number; since no field is required, any subset may arrive
			// and the rest keep their initializers.
			while (reader.ReadFieldHeader() > 0)
			{
				int fieldNumber = reader.FieldNumber;
				switch (fieldNumber)
				{
				// Strings are read with ReadString and numbers with ReadUInt32. Each case must
				// keep the same number and type as the matching branch in Write, or values land in
				// the wrong field.
				case 1:
					this.name = reader.ReadString();
					break;
				case 2:
					this.playerid = reader.ReadUInt32();
					break;
				case 3:
					this.user_name = reader.ReadString();
					break;
				case 4:
					this.level = reader.ReadUInt32();
					break;
				case 5:
					this.offline_time = reader.ReadUInt32();
					break;
				case 6:
					this.contribution = reader.ReadUInt32();
					break;
				case 7:
					this.contribution_day = reader.ReadUInt32();
					break;
				case 8:
					this.fighting_capacity = reader.ReadUInt32();
					break;
				case 9:
					this.guild_level = reader.ReadUInt32();
					break;
				case 10:
					this.tank_type = reader.ReadUInt32();
					break;
				case 11:
					this.deadline = reader.ReadUInt32();
					break;
				case 12:
					this.score = reader.ReadUInt32();
					break;
				case 13:
					this.viplevel = reader.ReadUInt32();
					break;
				case 14:
					this.msg = reader.ReadString();
					break;
				case 15:
					this.headtype = reader.ReadUInt32();
					break;
				case 16:
					this.usingcustomhead = reader.ReadString();
					break;
				default:
					// Unknown numbers, including anything above 16, are skipped so the remaining
					// fields still parse.
					reader.SkipField();
					break;
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			// Strings are sent only when their contents differ from string.Empty, so an empty name
			// is simply absent on the wire.
			if (this.name != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(this.name, writer);
			}
			// A playerid of 0 is not sent, and the reader's initializer restores it as 0.
			if (this.playerid != 0u)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.playerid, writer);
			}
			if (this.user_name != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(this.user_name, writer);
			}
			if (this.level != 0u)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.level, writer);
			}
			if (this.offline_time != 0u)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.offline_time, writer);
			}
			if (this.contribution != 0u)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.contribution, writer);
			}
			if (this.contribution_day != 0u)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.contribution_day, writer);
			}
			if (this.fighting_capacity != 0u)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.fighting_capacity, writer);
			}
			if (this.guild_level != 0u)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.guild_level, writer);
			}
			if (this.tank_type != 0u)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.tank_type, writer);
			}
			if (this.deadline != 0u)
			{
				ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.deadline, writer);
			}
			if (this.score != 0u)
			{
				ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.score, writer);
			}
			if (this.viplevel != 0u)
			{
				ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.viplevel, writer);
			}
			// Field 14 is a free text string and follows the same rule: not written when empty.
			if (this.msg != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
				ProtoWriter.WriteString(this.msg, writer);
			}
			if (this.headtype != 0u)
			{
				ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.headtype, writer);
			}
			// Although headtype is numeric, usingcustomhead is a string and is only written when
			// non-empty.
			if (this.usingcustomhead != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
				ProtoWriter.WriteString(this.usingcustomhead, writer);
			}
		}
	}
	/// <summary>
	/// One alliance application entry: a guild name and an application time, both optional.
	/// </summary>
	[Serializable, ProtoContract(Name="GuildAllianceApply")]
	public class GuildAllianceApply : Msg {
		[DefaultValue(""), ProtoMember(1, IsRequired=false, Name="guildname", DataFormat=DataFormat.Default)]
		public string guildname = string.Empty;
		[DefaultValue((long) 0L), ProtoMember(2, IsRequired=false, Name="applytime", DataFormat=DataFormat.TwosComplement)]
		public uint applytime = 0;

		public GuildAllianceApply()
		{
			// Each instance receives this type's id at construction.
			this._MsgId = 827425032;
		}

		public override void Read(ProtoReader reader)
		{
			// Field 1 is read as a string and field 2 as a uint; other numbers are skipped.
			while (reader.ReadFieldHeader() > 0)
			{
				int fieldNumber = reader.FieldNumber;
				switch (fieldNumber)
				{
				case 1:
					this.guildname = reader.ReadString();
					break;
				case 2:
					this.applytime = reader.ReadUInt32();
					break;
				default:
					reader.SkipField();
					break;
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			// An empty guild name or an applytime of 0 is left out, and the reader keeps its
			// defaults for them.
			if (this.guildname != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(this.guildname, writer);
			}
			if (this.applytime != 0u)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.applytime, writer);
			}
		}
	}
}
