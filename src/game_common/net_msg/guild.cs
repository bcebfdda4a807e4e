/*
 * Defines guild messages. Each one is a Msg subclass that sets its _MsgId in the constructor and
 * hand-codes protobuf serialization through protobuf-net's ProtoReader and ProtoWriter. Write
 * emits a field only when it differs from its default (empty string, zero or null), so on the wire
 * an absent field and a default value look the same. Read loops over field headers until the
 * reader reports 0, dispatches on the field number and skips unknown numbers, so input field order
 * does not matter. Nested GuildSummary and GuildSkillInfo values are framed with StartSubItem and
 * EndSubItem, and their own Read and Write run between those two calls.
 */
namespace game_common.net_msg {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using ProtoBuf;
	using ProtoBuf.Net;

	#region Messages
	/// <summary>
	/// 获取公会排行
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestGuildTopList")]
	public class MsgRequestGuildTopList : Msg
	{
		/// <summary>
		/// Only the message id is set: there are no fields, so Write emits an empty body and Read
		/// consumes nothing.
		/// </summary>
		public MsgRequestGuildTopList()
		{_MsgId = 2388068757;
}
		public override void Read(ProtoReader reader)
		{
		}

		public override void Write(ProtoWriter writer)
		{
		}
	}

	[Serializable, ProtoContract(Name = @"MsgResponseGuildTopList")]
	public class MsgResponseGuildTopList : Msg
	{
		public MsgResponseGuildTopList()
		{_MsgId = 2132857294;
}
		/// <summary>
		/// The list is readonly and created once, so Read appends to whatever it already holds
		/// instead of replacing it; each element travels as its own field-1 entry, not as a packed
		/// array.
		/// </summary>
		[ProtoMember(1, Name = @"list", DataFormat = DataFormat.Default)]
		public readonly List<GuildSummary> list = new List<GuildSummary>();

		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name = @"fail_reason", DataFormat = DataFormat.Default)]
		public string fail_reason = "";

		public override void Read(ProtoReader reader)
		{
			// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
			// which ends the loop; a scalar field that appears twice keeps the last value read.
			while (reader.ReadFieldHeader() > 0)
			{
				int field = reader.FieldNumber;
switch (field)
				{
					case 1:
						{
							// The current field number is kept so that TryReadFieldHeader below
							// continues only while the next header is also field 1; a field-1 run
							// broken by another field is picked up again by the outer loop and
							// still appended.
							int num2 = reader.FieldNumber;
							do
							{
								// StartSubItem limits the reader to this element's
								// length-delimited bytes, so the header loop in item.Read stops at
								// the element's end instead of consuming the parent's fields; the
								// token must be passed back to EndSubItem.
								SubItemToken token = ProtoReader.StartSubItem(reader);
								GuildSummary item = new GuildSummary();
								item.Read(reader);
								list.Add(item);
								ProtoReader.EndSubItem(token, reader);
							}
							while (reader.TryReadFieldHeader(num2));
							break;
						}
					case 2:
						{
							fail_reason = reader.ReadString();
							break;
						}
					// Unknown field numbers are skipped, so extra fields are ignored instead of
					// failing the parse.
					default:
						reader.SkipField();
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (list != null)
			{
				foreach (GuildSummary item in list)
				{
					// Wire type String marks a length-delimited entry; StartSubItem and EndSubItem
					// frame the bytes written by item.Write with their length, one header per
					// element.
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			// An empty reason is not written, and a reader then keeps its own empty default; for
			// example, fail_reason "x" writes header byte 0x12 ((2<<3)|2), length 1, then the
			// character.
			if (fail_reason != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(fail_reason, writer);
			}
		}
	}
	/// <summary>
	/// 获取某个公会的详细信息
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestGuildSummary")]
	public class MsgRequestGuildSummary : Msg
	{
		public MsgRequestGuildSummary()
		{_MsgId = 16421322;
}
		[ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name = "";

		public override void Read(ProtoReader reader)
		{
			while (reader.ReadFieldHeader() > 0)
			{
				int field = reader.FieldNumber;
switch (field)
				{
					case 1:
						{
							name = reader.ReadString();
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// An empty name is omitted, and the receiver's field stays at its empty-string
			// initializer.
			if (name != "")
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(name, writer);
			}
		}
	}

	[Serializable, ProtoContract(Name = @"MsgResponseGuildSummary")]
	public class MsgResponseGuildSummary : Msg
	{
		public MsgResponseGuildSummary()
		{_MsgId = 4052568465;
}
		[ProtoMember(1, IsRequired = false, Name = @"data", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public GuildSummary data;

		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name = @"fail_reason", DataFormat = DataFormat.Default)]
		public string fail_reason = "";

		public override void Read(ProtoReader reader)
		{
			while (reader.ReadFieldHeader() > 0)
			{
				int field = reader.FieldNumber;
switch (field)
				{
					case 1:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// An existing data object is read into rather than replaced; a new
							// GuildSummary is created only when the field is still null.
							if (data == null)
								data = new GuildSummary();
							data.Read(reader);
							ProtoReader.EndSubItem(token, reader);
							break;
						}
					case 2:
						{
							fail_reason = reader.ReadString();
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// A null data writes nothing for field 1, so after Read on a fresh instance the
			// receiver's data stays null.
			if (data != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(data, writer);
				data.Write(writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			if (fail_reason != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(fail_reason, writer);
			}
		}
	}
	/// <summary>
	/// 获取推荐公会
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestRecommandGuild")]
	public class MsgRequestRecommandGuild : Msg
	{
		public MsgRequestRecommandGuild()
		{_MsgId = 1779462177;
}
		[ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name = "";

		public override void Read(ProtoReader reader)
		{
			while (reader.ReadFieldHeader() > 0)
			{
				int field = reader.FieldNumber;
switch (field)
				{
					case 1:
						{
							name = reader.ReadString();
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (name != "")
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(name, writer);
			}
		}
	}

	[Serializable, ProtoContract(Name = @"MsgResponseRecommandGuild")]
	public class MsgResponseRecommandGuild : Msg
	{
		public MsgResponseRecommandGuild()
		{_MsgId = 3143065391;
}
		/// <summary>
		/// This class uses field numbers 2 and 3 and no field 1, so a field-1 entry from a peer
		/// falls to the default branch and is skipped.
		/// </summary>
		[ProtoMember(3, Name = @"guilds", DataFormat = DataFormat.Default)]
		public readonly List<GuildSummary> guilds = new List<GuildSummary>();

		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name = @"fail_reason", DataFormat = DataFormat.Default)]
		public string fail_reason = "";

		public override void Read(ProtoReader reader)
		{
			while (reader.ReadFieldHeader() > 0)
			{
				int field = reader.FieldNumber;
switch (field)
				{
					case 2:
						{
							fail_reason = reader.ReadString();
							break;
						}
					case 3:
						{
							// This is the same run-reading pattern as the top-list response, keyed
							// on field 3 here.
							int num2 = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								GuildSummary item = new GuildSummary();
								item.Read(reader);
								guilds.Add(item);
								ProtoReader.EndSubItem(token, reader);
							}
							while (reader.TryReadFieldHeader(num2));
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// Field 2 is written before field 3, the reverse of the declaration order; Read
			// accepts either order.
			if (fail_reason != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(fail_reason, writer);
			}
			if (guilds != null)
			{
				foreach (GuildSummary item in guilds)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}
	/// <summary>
	/// 购买公会贡献
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestBuyGuildScore")]
	public class MsgRequestBuyGuildScore : Msg
	{
		public MsgRequestBuyGuildScore()
		{_MsgId = 2850198092;
}
		/// <summary>
		/// DataFormat.TwosComplement on a uint gives a plain varint; for example, gold_num 300 is
		/// written as header 0x08 ((1&lt;&lt;3)|0) followed by bytes 0xAC 0x02, and 0 is not
		/// written at all.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"gold_num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint gold_num;

		public override void Read(ProtoReader reader)
		{
			while (reader.ReadFieldHeader() > 0)
			{
				int field = reader.FieldNumber;
switch (field)
				{
					case 1:
						{
							gold_num = reader.ReadUInt32();
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (gold_num != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(gold_num, writer);
			}
		}
	}

	[Serializable, ProtoContract(Name = @"MsgResponseBuyGuildScore")]
	public class MsgResponseBuyGuildScore : Msg
	{
		public MsgResponseBuyGuildScore()
		{_MsgId = 1437232616;
}
		[ProtoMember(1, IsRequired = false, Name = @"gold_num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint gold_num;

		[DefaultValue(default(uint))]
		[ProtoMember(2, IsRequired = false, Name = @"guild_score", DataFormat = DataFormat.TwosComplement)]
		public uint guild_score;

		[DefaultValue(default(uint))]
		[ProtoMember(3, IsRequired = false, Name = @"guild_point", DataFormat = DataFormat.TwosComplement)]
		public uint guild_point;

		[DefaultValue(default(uint))]
		[ProtoMember(4, IsRequired = false, Name = @"fail_id", DataFormat = DataFormat.TwosComplement)]
		public uint fail_id;

		/// <summary>
		/// The four uint fields are independent; any field missing from the payload keeps its
		/// current value, which is 0 on a fresh instance.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			while (reader.ReadFieldHeader() > 0)
			{
				int field = reader.FieldNumber;
switch (field)
				{
					case 1:
						{
							gold_num = reader.ReadUInt32();
							break;
						}
					case 2:
						{
							guild_score = reader.ReadUInt32();
							break;
						}
					case 3:
						{
							guild_point = reader.ReadUInt32();
							break;
						}
					case 4:
						{
							fail_id = reader.ReadUInt32();
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
		}

		/// <summary>
		/// Each field is written only when nonzero, so a response whose values are all 0 serializes
		/// to an empty body.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (gold_num != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(gold_num, writer);
			}
			if (guild_score != default(uint))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(guild_score, writer);
			}
			if (guild_point != default(uint))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(guild_point, writer);
			}
			if (fail_id != default(uint))
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(fail_id, writer);
			}
		}
	}
	/// <summary>
	/// 购买公会技能
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestBuyGuildSkill")]
	public class MsgRequestBuyGuildSkill : Msg
	{
		public MsgRequestBuyGuildSkill()
		{_MsgId = 3309715818;
}
		[DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)]
		public uint skill_id;

		[DefaultValue(default(uint))]
		[ProtoMember(2, IsRequired = false, Name = @"skill_level", DataFormat = DataFormat.TwosComplement)]
		public uint skill_level;

		[ProtoMember(3, IsRequired = false, Name = @"act", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint act;

		public override void Read(ProtoReader reader)
		{
			while (reader.ReadFieldHeader() > 0)
			{
				int field = reader.FieldNumber;
switch (field)
				{
					case 1:
						{
							skill_id = reader.ReadUInt32();
							break;
						}
					case 2:
						{
							skill_level = reader.ReadUInt32();
							break;
						}
					case 3:
						{
							act = reader.ReadUInt32();
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (skill_id != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(skill_id, writer);
			}
			if (skill_level != default(uint))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(skill_level, writer);
			}
			if (act != default(uint))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(act, writer);
			}
		}
	}
	/// <summary>
	/// 玩家所在公会对应技能信息
	/// </summary>
	[Serializable, ProtoContract(Name = @"GuildSkillInfo")]
	public class GuildSkillInfo : Msg
	{
		/// <summary>
		/// This type is used as a nested element in the two skill responses below, yet it is still
		/// a Msg and sets its own id here.
		/// </summary>
		public GuildSkillInfo()
		{_MsgId = 2412258000;
}
		[DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		public uint id;

		[DefaultValue(default(uint))]
		[ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
		public uint level;

		[DefaultValue(default(uint))]
		[ProtoMember(3, IsRequired = false, Name = @"end_time", DataFormat = DataFormat.TwosComplement)]
		public uint end_time;

		[DefaultValue(default(uint))]
		[ProtoMember(4, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
		public uint state;

		/// <summary>
		/// Owning messages call this between StartSubItem and EndSubItem, so the header loop ends
		/// at the element's boundary and not at the end of the whole message.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			while (reader.ReadFieldHeader() > 0)
			{
				int field = reader.FieldNumber;
switch (field)
				{
					case 1:
						{
							id = reader.ReadUInt32();
							break;
						}
					case 2:
						{
							level = reader.ReadUInt32();
							break;
						}
					case 3:
						{
							end_time = reader.ReadUInt32();
							break;
						}
					case 4:
						{
							state = reader.ReadUInt32();
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
		}

		/// <summary>
		/// A zero end_time or state is omitted, so on the wire a zero value cannot be told apart
		/// from an absent field.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (id != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(id, writer);
			}
			if (level != default(uint))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(level, writer);
			}
			if (end_time != default(uint))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(end_time, writer);
			}
			if (state != default(uint))
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(state, writer);
			}
		}
	}

	[Serializable, ProtoContract(Name = @"MsgResponseBuyGuildSkill")]
	public class MsgResponseBuyGuildSkill : Msg
	{
		public MsgResponseBuyGuildSkill()
		{_MsgId = 957267662;
}
		[ProtoMember(1, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public GuildSkillInfo info;

		/// <summary>
		/// This field is numbered 4 and the class declares no fields 2 or 3; entries with those
		/// numbers go to the default branch and are skipped.
		/// </summary>
		[DefaultValue(default(uint))]
		[ProtoMember(4, IsRequired = false, Name = @"fail_id", DataFormat = DataFormat.TwosComplement)]
		public uint fail_id;

		public override void Read(ProtoReader reader)
		{
			while (reader.ReadFieldHeader() > 0)
			{
				int field = reader.FieldNumber;
switch (field)
				{
					case 1:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The reuse rule from the guild summary response applies: an existing
							// info object is read into, otherwise a new GuildSkillInfo is made.
							if (info == null)
								info = new GuildSkillInfo();
							info.Read(reader);
							ProtoReader.EndSubItem(token, reader);
							break;
						}
					case 4:
						{
							fail_id = reader.ReadUInt32();
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// A null info omits field 1 entirely.
			if (info != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(info, writer);
				info.Write(writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			if (fail_id != default(uint))
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(fail_id, writer);
			}
		}
	}
	/// <summary>
	/// 请求技能信息
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestGuildSkillInfo")]
	public class MsgRequestGuildSkillInfo : Msg
	{
		/// <summary>
		/// There are no fields, so the body is empty in both directions.
		/// </summary>
		public MsgRequestGuildSkillInfo()
		{_MsgId = 2308957360;
}
		public override void Read(ProtoReader reader)
		{
		}

		public override void Write(ProtoWriter writer)
		{
		}
	}

	[Serializable, ProtoContract(Name = @"MsgResponseGuildSkillInfo")]
	public class MsgResponseGuildSkillInfo : Msg
	{
		public MsgResponseGuildSkillInfo()
		{_MsgId = 1490602942;
}
		[ProtoMember(1, Name = @"infos", DataFormat = DataFormat.Default)]
		public readonly List<GuildSkillInfo> infos = new List<GuildSkillInfo>();

		[DefaultValue(default(uint))]
		[ProtoMember(2, IsRequired = false, Name = @"fail_id", DataFormat = DataFormat.TwosComplement)]
		public uint fail_id;

		public override void Read(ProtoReader reader)
		{
			while (reader.ReadFieldHeader() > 0)
			{
				int field = reader.FieldNumber;
switch (field)
				{
					case 1:
						{
							// The run of consecutive field-1 headers is consumed here; for
							// example, three skill entries in a row become three appended
							// GuildSkillInfo objects within one pass of the outer loop.
							int num2 = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								GuildSkillInfo item = new GuildSkillInfo();
								item.Read(reader);
								infos.Add(item);
								ProtoReader.EndSubItem(token, reader);
							}
							while (reader.TryReadFieldHeader(num2));
							break;
						}
					case 2:
						{
							fail_id = reader.ReadUInt32();
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (infos != null)
			{
				foreach (GuildSkillInfo item in infos)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (fail_id != default(uint))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(fail_id, writer);
			}
		}
	}
	/// <summary>
	/// 推荐联盟
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgGetRecommandAllienceGuild")]
	public class MsgGetRecommandAllienceGuild : Msg
	{
		public MsgGetRecommandAllienceGuild()
		{_MsgId = 1516488249;
}
		/// <summary>
		/// This type holds a result list (field 2) and fail_reason (field 1) and has no query
		/// field; Write emits fail_reason before the list.
		/// </summary>
		[ProtoMember(2, Name = @"guilds", DataFormat = DataFormat.Default)]
		public readonly List<GuildSummary> guilds = new List<GuildSummary>();

		[DefaultValue("")]
		[ProtoMember(1, IsRequired = false, Name = @"fail_reason", DataFormat = DataFormat.Default)]
		public string fail_reason = "";

		public override void Read(ProtoReader reader)
		{
			while (reader.ReadFieldHeader() > 0)
			{
				int field = reader.FieldNumber;
switch (field)
				{
					case 1:
						{
							fail_reason = reader.ReadString();
							break;
						}
					case 2:
						{
							int num2 = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								GuildSummary item = new GuildSummary();
								item.Read(reader);
								guilds.Add(item);
								ProtoReader.EndSubItem(token, reader);
							}
							while (reader.TryReadFieldHeader(num2));
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (fail_reason != "")
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(fail_reason, writer);
			}
			if (guilds != null)
			{
				foreach (GuildSummary item in guilds)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}
	/// <summary>
	/// 搜索联盟公会
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgSearchAllienceGuild")]
	public class MsgSearchAllienceGuild : Msg
	{
		public MsgSearchAllienceGuild()
		{_MsgId = 2714779484;
}
		[ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name = "";

		[ProtoMember(2, IsRequired = false, Name = @"fail_reason", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string fail_reason = "";

		/// <summary>
		/// The name, fail_reason and result list share one message type; an empty list writes no
		/// field 3 at all, and Read adds to any existing entries.
		/// </summary>
		[ProtoMember(3, Name = @"guilds", DataFormat = DataFormat.Default)]
		public readonly List<GuildSummary> guilds = new List<GuildSummary>();

		public override void Read(ProtoReader reader)
		{
			while (reader.ReadFieldHeader() > 0)
			{
				int field = reader.FieldNumber;
switch (field)
				{
					case 1:
						{
							name = reader.ReadString();
							break;
						}
					case 2:
						{
							fail_reason = reader.ReadString();
							break;
						}
					case 3:
						{
							// The field-3 run is collected the same way as the other repeated
							// GuildSummary fields, each element framed as its own sub-item.
							int num2 = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								GuildSummary item = new GuildSummary();
								item.Read(reader);
								guilds.Add(item);
								ProtoReader.EndSubItem(token, reader);
							}
							while (reader.TryReadFieldHeader(num2));
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (name != "")
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(name, writer);
			}
			if (fail_reason != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(fail_reason, writer);
			}
			if (guilds != null)
			{
				foreach (GuildSummary item in guilds)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}
	/// <summary>
	/// 增加联盟工会
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgBuildGuildAllience")]
	public class MsgBuildGuildAllience : Msg
	{
		public MsgBuildGuildAllience()
		{_MsgId = 602804775;
}
		/// <summary>
		/// ret is declared first but numbered 2; Write still emits guildname (field 1) before ret.
		/// </summary>
		[DefaultValue(default(uint))]
		[ProtoMember(2, IsRequired = false, Name = @"ret", DataFormat = DataFormat.TwosComplement)]
		public uint ret;

		[ProtoMember(1, IsRequired = false, Name = @"guildname", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string guildname = "";

		public override void Read(ProtoReader reader)
		{
			while (reader.ReadFieldHeader() > 0)
			{
				int field = reader.FieldNumber;
switch (field)
				{
					case 1:
						{
							guildname = reader.ReadString();
							break;
						}
					case 2:
						{
							ret = reader.ReadUInt32();
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
		}

		/// <summary>
		/// A zero ret and an empty guildname are both omitted, so a default instance writes an
		/// empty body.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (guildname != "")
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(guildname, writer);
			}
			if (ret != default(uint))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(ret, writer);
			}
		}
	}
	#endregion

}
