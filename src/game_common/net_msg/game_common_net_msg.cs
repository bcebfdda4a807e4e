/*
 * Guild message helpers give each message type two static operations. Copy overwrites every field
 * of dest from src, building new GuildSummary or GuildSkillInfo objects for list elements. Merge
 * overwrites a scalar field only when src holds a non-default value (a non-empty string or a
 * nonzero number), merges nested objects field by field, and replaces lists wholesale.
 * Login_register hands the login message types to a MsgFactory. MsgRequestLogin is a protobuf
 * message whose Read and Write map field numbers to fields by hand, skipping unknown fields on
 * read and omitting default values on write.
 */
namespace game_common.net_msg
{
	public class MsgResponseCancelGuildHelper
	{
		/// <summary>
		/// Assigns unconditionally, so an empty src.fail_reason also clears a non-empty
		/// dest.fail_reason; strings are immutable, so sharing the reference is harmless.
		/// </summary>
		public static void Copy(MsgResponseCancelGuild dest, MsgResponseCancelGuild src)
		{
			dest.fail_reason= src.fail_reason;
		}

		/// <summary>
		/// Treats string.Empty as "not set": with dest "full" and src "", dest stays "full"; with
		/// src "denied", dest becomes "denied". The != is string value comparison, so a null src
		/// value is not equal to Empty and would be assigned.
		/// </summary>
		public static void Merge(MsgResponseCancelGuild dest, MsgResponseCancelGuild src)
		{
			if(src.fail_reason != string.Empty)
			{
				dest.fail_reason = src.fail_reason;
			}
		}
	}
}


namespace game_common.net_msg
{
	/// <summary>
	/// Helper for a request carrying a player id and an admit value.
	/// </summary>
	public class MsgRequestExamineGuildApplicationHelper
	{
		public static void Copy(MsgRequestExamineGuildApplication dest, MsgRequestExamineGuildApplication src)
		{
			dest.playerid= src.playerid;
			dest.admit= src.admit;
		}

		/// <summary>
		/// Zero counts as "not set" for both fields, so Merge can never lower admit to 0: with
		/// dest.admit 1 and src.admit 0, dest keeps 1. Use Copy when a zero must be transferred.
		/// </summary>
		public static void Merge(MsgRequestExamineGuildApplication dest, MsgRequestExamineGuildApplication src)
		{
			if(src.playerid != 0)
			{
				dest.playerid = src.playerid;
			}
			if(src.admit != 0)
			{
				dest.admit = src.admit;
			}
		}
	}
}


namespace game_common.net_msg
{
	/// <summary>
	/// Same single-field pattern as the cancel-guild response helper above.
	/// </summary>
	public class MsgResponseExamineGuildApplicationHelper
	{
		public static void Copy(MsgResponseExamineGuildApplication dest, MsgResponseExamineGuildApplication src)
		{
			dest.fail_reason= src.fail_reason;
		}

		public static void Merge(MsgResponseExamineGuildApplication dest, MsgResponseExamineGuildApplication src)
		{
			if(src.fail_reason != string.Empty)
			{
				dest.fail_reason = src.fail_reason;
			}
		}
	}
}


namespace game_common.net_msg
{
	public class MsgRequestGuildApplicationHelper
	{
		/// <summary>
		/// Both bodies are empty, so calling Copy or Merge leaves dest unchanged.
		/// </summary>
		public static void Copy(MsgRequestGuildApplication dest, MsgRequestGuildApplication src)
		{
		}

		public static void Merge(MsgRequestGuildApplication dest, MsgRequestGuildApplication src)
		{
		}
	}
}


namespace game_common.net_msg
{
	public class MsgResponseGuildApplicationHelper
	{
		/// <summary>
		/// Copies all three fields, including empty strings and a zero state.
		/// </summary>
		public static void Copy(MsgResponseGuildApplication dest, MsgResponseGuildApplication src)
		{
			dest.fail_reason= src.fail_reason;
			dest.state= src.state;
			dest.name= src.name;
		}

		/// <summary>
		/// Each field is tested on its own, so a partial src updates only what it sets: dest
		/// {fail_reason "", state 2, name "A"} merged with src {fail_reason "", state 0, name "B"}
		/// gives {"", 2, "B"}.
		/// </summary>
		public static void Merge(MsgResponseGuildApplication dest, MsgResponseGuildApplication src)
		{
			if(src.fail_reason != string.Empty)
			{
				dest.fail_reason = src.fail_reason;
			}
			if(src.state != 0)
			{
				dest.state = src.state;
			}
			if(src.name != string.Empty)
			{
				dest.name = src.name;
			}
		}
	}
}


namespace game_common.net_msg
{
	public class MsgRequestGuildRankHelper
	{
		public static void Copy(MsgRequestGuildRank dest, MsgRequestGuildRank src)
		{
			dest.name= src.name;
		}

		public static void Merge(MsgRequestGuildRank dest, MsgRequestGuildRank src)
		{
			if(src.name != string.Empty)
			{
				dest.name = src.name;
			}
		}
	}
}


namespace game_common.net_msg
{
	/// <summary>
	/// Rank response helper; rank is numeric and rank_str is its string counterpart, each merged
	/// independently.
	/// </summary>
	public class MsgResponseGuildRankHelper
	{
		public static void Copy(MsgResponseGuildRank dest, MsgResponseGuildRank src)
		{
			dest.name= src.name;
			dest.rank= src.rank;
			dest.rank_str= src.rank_str;
			dest.fail_reason= src.fail_reason;
		}

		/// <summary>
		/// Because rank and rank_str are checked separately, a src with rank 0 but rank_str "10"
		/// updates only rank_str, so the two can disagree after a Merge.
		/// </summary>
		public static void Merge(MsgResponseGuildRank dest, MsgResponseGuildRank src)
		{
			if(src.name != string.Empty)
			{
				dest.name = src.name;
			}
			if(src.rank != 0)
			{
				dest.rank = src.rank;
			}
			if(src.rank_str != string.Empty)
			{
				dest.rank_str = src.rank_str;
			}
			if(src.fail_reason != string.Empty)
			{
				dest.fail_reason = src.fail_reason;
			}
		}
	}
}


namespace game_common.net_msg
{
	/// <summary>
	/// Empty bodies again; calling them has no effect.
	/// </summary>
	public class MsgRequestGuildTopListHelper
	{
		public static void Copy(MsgRequestGuildTopList dest, MsgRequestGuildTopList src)
		{
		}

		public static void Merge(MsgRequestGuildTopList dest, MsgRequestGuildTopList src)
		{
		}
	}
}


namespace game_common.net_msg
{
	public class MsgResponseGuildTopListHelper
	{
		/// <summary>
		/// Clears dest.list first so no old entries survive, then builds a fresh GuildSummary for
		/// each source element through GuildSummaryHelper.Copy. Order is kept, and dest ends up
		/// holding its own element objects rather than src's.
		/// </summary>
		public static void Copy(MsgResponseGuildTopList dest, MsgResponseGuildTopList src)
		{
			dest.list.Clear();
			foreach(var x1 in src.list)
			{
				var x2 = new GuildSummary();
				GuildSummaryHelper.Copy(x2, x1);
				dest.list.Add(x2);
			}
			dest.fail_reason= src.fail_reason;
		}

		/// <summary>
		/// Unlike the scalar field, the list is not merged: it is replaced exactly as in Copy. An
		/// empty src.list therefore empties dest.list, and elements are copied, not merged with
		/// existing ones.
		/// </summary>
		public static void Merge(MsgResponseGuildTopList dest, MsgResponseGuildTopList src)
		{
			dest.list.Clear();
			foreach(var x1 in src.list)
			{
				var x2 = new GuildSummary();
				GuildSummaryHelper.Copy(x2, x1);
				dest.list.Add(x2);
			}
			if(src.fail_reason != string.Empty)
			{
				dest.fail_reason = src.fail_reason;
			}
		}
	}
}


namespace game_common.net_msg
{
	public class MsgRequestGuildSummaryHelper
	{
		public static void Copy(MsgRequestGuildSummary dest, MsgRequestGuildSummary src)
		{
			dest.name= src.name;
		}

		public static void Merge(MsgRequestGuildSummary dest, MsgRequestGuildSummary src)
		{
			if(src.name != string.Empty)
			{
				dest.name = src.name;
			}
		}
	}
}


namespace game_common.net_msg
{
	public class MsgResponseGuildSummaryHelper
	{
		/// <summary>
		/// A null src.data makes dest.data null. Otherwise an existing dest.data instance is reused
		/// and overwritten in place, so anything holding that instance sees the new values; only a
		/// null dest.data gets a new object.
		/// </summary>
		public static void Copy(MsgResponseGuildSummary dest, MsgResponseGuildSummary src)
		{
			if(src.data == null)
			{
				dest.data = null;
			}
			else
			{
			    if(dest.data == null)
				{
					dest.data = new GuildSummary();
				}
				GuildSummaryHelper.Copy(dest.data, src.data);
			}
			dest.fail_reason= src.fail_reason;
		}

		/// <summary>
		/// A null src.data leaves dest.data untouched. Otherwise the nested object is merged with
		/// GuildSummaryHelper.Merge, so its own zero or empty fields do not overwrite dest's, in
		/// contrast to the list handling elsewhere.
		/// </summary>
		public static void Merge(MsgResponseGuildSummary dest, MsgResponseGuildSummary src)
		{
			if(src.data != null)
			{
			    if(dest.data == null)
				{
					dest.data = new GuildSummary();
				}
				GuildSummaryHelper.Merge(dest.data, src.data);
			}
			if(src.fail_reason != string.Empty)
			{
				dest.fail_reason = src.fail_reason;
			}
		}
	}
}


namespace game_common.net_msg
{
	public class MsgRequestRecommandGuildHelper
	{
		public static void Copy(MsgRequestRecommandGuild dest, MsgRequestRecommandGuild src)
		{
			dest.name= src.name;
		}

		public static void Merge(MsgRequestRecommandGuild dest, MsgRequestRecommandGuild src)
		{
			if(src.name != string.Empty)
			{
				dest.name = src.name;
			}
		}
	}
}


namespace game_common.net_msg
{
	public class MsgResponseRecommandGuildHelper
	{
		/// <summary>
		/// Same behaviour as the top-list helper, with fail_reason handled before the list; the
		/// order does not change the result.
		/// </summary>
		public static void Copy(MsgResponseRecommandGuild dest, MsgResponseRecommandGuild src)
		{
			dest.fail_reason= src.fail_reason;
			dest.guilds.Clear();
			foreach(var x1 in src.guilds)
			{
				var x2 = new GuildSummary();
				GuildSummaryHelper.Copy(x2, x1);
				dest.guilds.Add(x2);
			}
		}

		/// <summary>
		/// fail_reason follows the non-empty rule while guilds is always rebuilt from src, even
		/// when src.guilds is empty.
		/// </summary>
		public static void Merge(MsgResponseRecommandGuild dest, MsgResponseRecommandGuild src)
		{
			if(src.fail_reason != string.Empty)
			{
				dest.fail_reason = src.fail_reason;
			}
			dest.guilds.Clear();
			foreach(var x1 in src.guilds)
			{
				var x2 = new GuildSummary();
				GuildSummaryHelper.Copy(x2, x1);
				dest.guilds.Add(x2);
			}
		}
	}
}


namespace game_common.net_msg
{
	public class MsgRequestBuyGuildScoreHelper
	{
		public static void Copy(MsgRequestBuyGuildScore dest, MsgRequestBuyGuildScore src)
		{
			// gold_num is copied unconditionally.
			dest.gold_num= src.gold_num;
		}

		public static void Merge(MsgRequestBuyGuildScore dest, MsgRequestBuyGuildScore src)
		{
			// A src.gold_num of 0 leaves dest.gold_num unchanged.
			if(src.gold_num != 0)
			{
				dest.gold_num = src.gold_num;
			}
		}
	}
}


namespace game_common.net_msg
{
	public class MsgResponseBuyGuildScoreHelper
	{
		public static void Copy(MsgResponseBuyGuildScore dest, MsgResponseBuyGuildScore src)
		{
			dest.gold_num= src.gold_num;
			dest.guild_score= src.guild_score;
			dest.guild_point= src.guild_point;
			dest.fail_id= src.fail_id;
		}

		/// <summary>
		/// fail_id 0 counts as "not set": dest.fail_id 3 merged with src.fail_id 0 keeps 3, so
		/// merging a src with no failure code does not clear an earlier one.
		/// </summary>
		public static void Merge(MsgResponseBuyGuildScore dest, MsgResponseBuyGuildScore src)
		{
			if(src.gold_num != 0)
			{
				dest.gold_num = src.gold_num;
			}
			if(src.guild_score != 0)
			{
				dest.guild_score = src.guild_score;
			}
			if(src.guild_point != 0)
			{
				dest.guild_point = src.guild_point;
			}
			if(src.fail_id != 0)
			{
				dest.fail_id = src.fail_id;
			}
		}
	}
}


namespace game_common.net_msg
{
	public class MsgRequestBuyGuildSkillHelper
	{
		public static void Copy(MsgRequestBuyGuildSkill dest, MsgRequestBuyGuildSkill src)
		{
			dest.skill_id= src.skill_id;
			dest.skill_level= src.skill_level;
			dest.act= src.act;
		}

		/// <summary>
		/// skill_id, skill_level and act are merged independently; a src with only act set changes
		/// only act.
		/// </summary>
		public static void Merge(MsgRequestBuyGuildSkill dest, MsgRequestBuyGuildSkill src)
		{
			if(src.skill_id != 0)
			{
				dest.skill_id = src.skill_id;
			}
			if(src.skill_level != 0)
			{
				dest.skill_level = src.skill_level;
			}
			if(src.act != 0)
			{
				dest.act = src.act;
			}
		}
	}
}


namespace game_common.net_msg
{
	/// <summary>
	/// Per-skill record helper used by the skill messages below for single records and list
	/// elements.
	/// </summary>
	public class GuildSkillInfoHelper
	{
		public static void Copy(GuildSkillInfo dest, GuildSkillInfo src)
		{
			dest.id= src.id;
			dest.level= src.level;
			dest.end_time= src.end_time;
			dest.state= src.state;
		}

		/// <summary>
		/// An end_time of 0 in src never overwrites dest's end_time; the same holds for id, level
		/// and state.
		/// </summary>
		public static void Merge(GuildSkillInfo dest, GuildSkillInfo src)
		{
			if(src.id != 0)
			{
				dest.id = src.id;
			}
			if(src.level != 0)
			{
				dest.level = src.level;
			}
			if(src.end_time != 0)
			{
				dest.end_time = src.end_time;
			}
			if(src.state != 0)
			{
				dest.state = src.state;
			}
		}
	}
}


namespace game_common.net_msg
{
	public class MsgResponseBuyGuildSkillHelper
	{
		public static void Copy(MsgResponseBuyGuildSkill dest, MsgResponseBuyGuildSkill src)
		{
			// Same null rule as MsgResponseGuildSummaryHelper.Copy: null src.info nulls dest.info,
			// otherwise an existing dest.info is overwritten in place or a new one is allocated.
			if(src.info == null)
			{
				dest.info = null;
			}
			else
			{
			    if(dest.info == null)
				{
					dest.info = new GuildSkillInfo();
				}
				GuildSkillInfoHelper.Copy(dest.info, src.info);
			}
			dest.fail_id= src.fail_id;
		}

		/// <summary>
		/// Merges info recursively through GuildSkillInfoHelper.Merge only when src.info is
		/// non-null; fail_id follows the nonzero rule.
		/// </summary>
		public static void Merge(MsgResponseBuyGuildSkill dest, MsgResponseBuyGuildSkill src)
		{
			if(src.info != null)
			{
			    if(dest.info == null)
				{
					dest.info = new GuildSkillInfo();
				}
				GuildSkillInfoHelper.Merge(dest.info, src.info);
			}
			if(src.fail_id != 0)
			{
				dest.fail_id = src.fail_id;
			}
		}
	}
}


namespace game_common.net_msg
{
	public class MsgRequestGuildSkillInfoHelper
	{
		public static void Copy(MsgRequestGuildSkillInfo dest, MsgRequestGuildSkillInfo src)
		{
		}

		public static void Merge(MsgRequestGuildSkillInfo dest, MsgRequestGuildSkillInfo src)
		{
		}
	}
}


namespace game_common.net_msg
{
	public class MsgResponseGuildSkillInfoHelper
	{
		/// <summary>
		/// dest.infos is cleared and refilled with new GuildSkillInfo objects, one per src element
		/// in the same order.
		/// </summary>
		public static void Copy(MsgResponseGuildSkillInfo dest, MsgResponseGuildSkillInfo src)
		{
			dest.infos.Clear();
			foreach(var x1 in src.infos)
			{
				var x2 = new GuildSkillInfo();
				GuildSkillInfoHelper.Copy(x2, x1);
				dest.infos.Add(x2);
			}
			dest.fail_id= src.fail_id;
		}

		/// <summary>
		/// Identical list handling to Copy: the list is replaced and its elements copied, not
		/// merged.
		/// </summary>
		public static void Merge(MsgResponseGuildSkillInfo dest, MsgResponseGuildSkillInfo src)
		{
			dest.infos.Clear();
			foreach(var x1 in src.infos)
			{
				var x2 = new GuildSkillInfo();
				GuildSkillInfoHelper.Copy(x2, x1);
				dest.infos.Add(x2);
			}
			if(src.fail_id != 0)
			{
				dest.fail_id = src.fail_id;
			}
		}
	}
}


namespace game_common.net_msg
{
	/// <summary>
	/// Helper for a recommended-alliance message that carries fail_reason and a guild list on one
	/// type.
	/// </summary>
	public class MsgGetRecommandAllienceGuildHelper
	{
		public static void Copy(MsgGetRecommandAllienceGuild dest, MsgGetRecommandAllienceGuild src)
		{
			dest.fail_reason= src.fail_reason;
			dest.guilds.Clear();
			foreach(var x1 in src.guilds)
			{
				var x2 = new GuildSummary();
				GuildSummaryHelper.Copy(x2, x1);
				dest.guilds.Add(x2);
			}
		}

		/// <summary>
		/// fail_reason is kept when src's is empty, but guilds is always replaced by copies of
		/// src.guilds.
		/// </summary>
		public static void Merge(MsgGetRecommandAllienceGuild dest, MsgGetRecommandAllienceGuild src)
		{
			if(src.fail_reason != string.Empty)
			{
				dest.fail_reason = src.fail_reason;
			}
			dest.guilds.Clear();
			foreach(var x1 in src.guilds)
			{
				var x2 = new GuildSummary();
				GuildSummaryHelper.Copy(x2, x1);
				dest.guilds.Add(x2);
			}
		}
	}
}


namespace game_common.net_msg
{
	/// <summary>
	/// Search helper; name, fail_reason and guilds are all copied, the list element by element.
	/// </summary>
	public class MsgSearchAllienceGuildHelper
	{
		public static void Copy(MsgSearchAllienceGuild dest, MsgSearchAllienceGuild src)
		{
			dest.name= src.name;
			dest.fail_reason= src.fail_reason;
			dest.guilds.Clear();
			foreach(var x1 in src.guilds)
			{
				var x2 = new GuildSummary();
				GuildSummaryHelper.Copy(x2, x1);
				dest.guilds.Add(x2);
			}
		}

		/// <summary>
		/// name and fail_reason follow the non-empty rule, and guilds is replaced even if
		/// src.guilds is empty.
		/// </summary>
		public static void Merge(MsgSearchAllienceGuild dest, MsgSearchAllienceGuild src)
		{
			if(src.name != string.Empty)
			{
				dest.name = src.name;
			}
			if(src.fail_reason != string.Empty)
			{
				dest.fail_reason = src.fail_reason;
			}
			dest.guilds.Clear();
			foreach(var x1 in src.guilds)
			{
				var x2 = new GuildSummary();
				GuildSummaryHelper.Copy(x2, x1);
				dest.guilds.Add(x2);
			}
		}
	}
}


namespace game_common.net_msg
{
	/// <summary>
	/// guildname is a string and ret is numeric; each is merged by its own emptiness or zero test.
	/// </summary>
	public class MsgBuildGuildAllienceHelper
	{
		public static void Copy(MsgBuildGuildAllience dest, MsgBuildGuildAllience src)
		{
			dest.guildname= src.guildname;
			dest.ret= src.ret;
		}

		/// <summary>
		/// A src with ret 0 leaves dest.ret unchanged.
		/// </summary>
		public static void Merge(MsgBuildGuildAllience dest, MsgBuildGuildAllience src)
		{
			if(src.guildname != string.Empty)
			{
				dest.guildname = src.guildname;
			}
			if(src.ret != 0)
			{
				dest.ret = src.ret;
			}
		}
	}
}


namespace game_common.net_msg
{
	/// <summary>
	/// Single-field helper; Merge skips a ret of 0.
	/// </summary>
	public class MsgBreakGuildAllienceHelper
	{
		public static void Copy(MsgBreakGuildAllience dest, MsgBreakGuildAllience src)
		{
			dest.ret= src.ret;
		}

		public static void Merge(MsgBreakGuildAllience dest, MsgBreakGuildAllience src)
		{
			if(src.ret != 0)
			{
				dest.ret = src.ret;
			}
		}
	}
}


namespace game_common.net_msg
{
	/// <summary>
	/// reply and ret are both numeric, so 0 in either is treated as not set by Merge.
	/// </summary>
	public class MsgAnswerBuildGuildAllienceHelper
	{
		public static void Copy(MsgAnswerBuildGuildAllience dest, MsgAnswerBuildGuildAllience src)
		{
			dest.guildname= src.guildname;
			dest.reply= src.reply;
			dest.ret= src.ret;
		}

		public static void Merge(MsgAnswerBuildGuildAllience dest, MsgAnswerBuildGuildAllience src)
		{
			if(src.guildname != string.Empty)
			{
				dest.guildname = src.guildname;
			}
			if(src.reply != 0)
			{
				dest.reply = src.reply;
			}
			if(src.ret != 0)
			{
				dest.ret = src.ret;
			}
		}
	}
}


namespace game_common.net_msg
{
	public class MsgGetApplyAllienceListHelper
	{
		public static void Copy(MsgGetApplyAllienceList dest, MsgGetApplyAllienceList src)
		{
			// applylist elements are rebuilt through GuildSummaryHelper.Copy, whereas limittime
			// elements are added as they are, with no helper call per element.
			dest.applylist.Clear();
			foreach(var x1 in src.applylist)
			{
				var x2 = new GuildSummary();
				GuildSummaryHelper.Copy(x2, x1);
				dest.applylist.Add(x2);
			}
			dest.limittime.Clear();
			foreach(var x1 in src.limittime)
			{
				dest.limittime.Add(x1);
			}
		}

		/// <summary>
		/// Merge has no scalar fields to filter here, so it behaves exactly like Copy: both lists
		/// are cleared and refilled from src.
		/// </summary>
		public static void Merge(MsgGetApplyAllienceList dest, MsgGetApplyAllienceList src)
		{
			dest.applylist.Clear();
			foreach(var x1 in src.applylist)
			{
				var x2 = new GuildSummary();
				GuildSummaryHelper.Copy(x2, x1);
				dest.applylist.Add(x2);
			}
			dest.limittime.Clear();
			foreach(var x1 in src.limittime)
			{
				dest.limittime.Add(x1);
			}
		}
	}
}


namespace game_common.net_msg
{
	public class Login_register
	{
		/// <summary>
		/// Passes each login-related message type to factory.RegCreator as a type argument. A type
		/// missing from this list is not handed to the factory by this method.
		/// </summary>
		public static void Register(ProtoBuf.Net.MsgFactory factory)
		{
			factory.RegCreator<MsgRequestLogin>();
			factory.RegCreator<MsgFnRequestLogin>();
			factory.RegCreator<MsgIosRequestLogin>();
			factory.RegCreator<AreaCacheData>();
			factory.RegCreator<MsgRequestAreaInfo>();
			factory.RegCreator<ClientAreaInfo>();
			factory.RegCreator<MsgResponseAreaInfo>();
			factory.RegCreator<MsgRequestPublishVersion>();
			factory.RegCreator<MsgResponsePublishVersion>();
			factory.RegCreator<AreaInfo>();
			factory.RegCreator<WorldInfo>();
			factory.RegCreator<MsgResponseLogin>();
			factory.RegCreator<MsgRequestChooseArea>();
			factory.RegCreator<MsgResponseChooseArea>();
			factory.RegCreator<MsgRequestCreatePlayer>();
			factory.RegCreator<MsgResponseCreatePlayer>();
			factory.RegCreator<MsgRequestSelectLine>();
			factory.RegCreator<MsgResponseSelectLine>();
			factory.RegCreator<MsgResponseJoinGame>();
			factory.RegCreator<MsgRequestRandomName>();
			factory.RegCreator<MsgResponseRandomName>();
			factory.RegCreator<MsgRequestCheckServer>();
			factory.RegCreator<ServerStateForClient>();
			factory.RegCreator<MsgResponseCheckServer>();
			factory.RegCreator<MsgRecommendedServer>();
			factory.RegCreator<RecentData>();
			factory.RegCreator<MsgChangeServer>();
			factory.RegCreator<MsgPlayerChangeLine>();
			factory.RegCreator<MsgPlayerChangePwd>();
			factory.RegCreator<MsgChangePwdResult>();
		}
	}
}


namespace game_common.net_msg
{
	/// <summary>
	/// Serializable and ProtoContract mark the class for serialization; Read and Write below encode
	/// the fields by hand, using the same tag numbers as the ProtoMember attributes.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name="MsgRequestLogin")]
	public  class MsgRequestLogin : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Sets _MsgId, which is not declared in this class and so comes from the base Msg, to a
		/// fixed value on every new instance.
		/// </summary>
		public MsgRequestLogin()
		{
			_MsgId = 2252058586;
		}

		/// <summary>
		/// Fields are declared out of tag order (isgm has tag 7); a tag change here must be matched
		/// in the Read switch and the Write headers.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(false)]
		[ProtoBuf.ProtoMember(7, IsRequired = false, Name="isgm", DataFormat = ProtoBuf.DataFormat.Default)]
		public bool isgm = default(bool);
		/// <summary>
		/// TwosComplement means a plain varint; Write emits it with WireType.Variant and
		/// WriteInt32, and in protobuf a negative int32 encoded this way takes ten bytes.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(0)]
		[ProtoBuf.ProtoMember(9, IsRequired = false, Name="platformtype", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int platformtype = default(int);
		/// <summary>
		/// String fields start as string.Empty, matching both the DefaultValue attribute and the
		/// emptiness test Write uses to skip them.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute("")]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="username", DataFormat = ProtoBuf.DataFormat.Default)]
		public string username = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="uid", DataFormat = ProtoBuf.DataFormat.Default)]
		public string uid = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name="time", DataFormat = ProtoBuf.DataFormat.Default)]
		public string time = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name="flag", DataFormat = ProtoBuf.DataFormat.Default)]
		public string flag = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name="cm", DataFormat = ProtoBuf.DataFormat.Default)]
		public string cm = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name="site", DataFormat = ProtoBuf.DataFormat.Default)]
		public string site = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		[ProtoBuf.ProtoMember(8, IsRequired = false, Name="stalker", DataFormat = ProtoBuf.DataFormat.Default)]
		public string stalker = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		[ProtoBuf.ProtoMember(10, IsRequired = false, Name="platformname", DataFormat = ProtoBuf.DataFormat.Default)]
		public string platformname = string.Empty;
		/// <summary>
		/// ReadFieldHeader returns the next field number, and the loop ends when it is no longer
		/// positive. Each case reads the value type its field expects. Fields absent from the
		/// stream keep their initializer defaults, and a tag seen twice leaves the last value read.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				int objId = num;
				switch (objId)
				{
					case 1:
					{
						username = reader.ReadString();
						break;
					}
					case 2:
					{
						uid = reader.ReadString();
						break;
					}
					case 3:
					{
						time = reader.ReadString();
						break;
					}
					case 4:
					{
						flag = reader.ReadString();
						break;
					}
					case 5:
					{
						cm = reader.ReadString();
						break;
					}
					case 6:
					{
						site = reader.ReadString();
						break;
					}
					case 7:
					{
						isgm = reader.ReadBoolean();
						break;
					}
					case 8:
					{
						stalker = reader.ReadString();
						break;
					}
					case 9:
					{
						platformtype = reader.ReadInt32();
						break;
					}
					case 10:
					{
						platformname = reader.ReadString();
						break;
					}
					// Unknown field numbers are skipped rather than rejected, so a stream carrying
					// fields this class does not know still decodes.
					default:
					{
						reader.SkipField();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Fields are written in tag order 1 to 10, and only non-default values are written. A
		/// default value round-trips anyway: with isgm false and platformtype 0, tags 7 and 9 are
		/// absent, and Read leaves false and 0 in place.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(username != string.Empty)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(username, writer);
			}
			if(uid != string.Empty)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(uid, writer);
			}
			if(time != string.Empty)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(time, writer);
			}
			if(flag != string.Empty)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(flag, writer);
			}
			if(cm != string.Empty)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(cm, writer);
			}
			if(site != string.Empty)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(site, writer);
			}
			// A boolean goes out as a varint, paired with ReadBoolean in the Read switch.
			if(isgm != false)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteBoolean(isgm, writer);
			}
			if(stalker != string.Empty)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(stalker, writer);
			}
			// A platformtype of 0 is omitted, so the receiver cannot tell an explicit 0 from an
			// unset value.
			if(platformtype != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(platformtype, writer);
			}
			if(platformname != string.Empty)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(platformname, writer);
			}
		}
	}
}
