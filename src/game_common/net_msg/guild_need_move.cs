/*
 * Defines three guild alliance messages that convert themselves to and from protocol buffer wire
 * format through ProtoReader and ProtoWriter, plus static Copy and Merge helper classes for guild
 * data and for guild request and response messages. Each message sets its identifier in its
 * constructor. Its Read loops over field headers until none remain and skips field numbers it does
 * not know, and its Write leaves out scalar fields that hold their zero or empty default. Most
 * helpers follow one pattern: Copy overwrites every field of dest from src and deep-copies nested
 * objects and lists, while Merge copies a scalar only when src holds a non-zero or non-empty value
 * but still replaces each list wholesale. Message helpers pass nested guild and member objects to
 * GuildDataHelper and GuildMemberHelper, reusing an existing dest object or creating one when it
 * is null.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Carries only a numeric result code, so when ret is zero the serialized body is empty.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgBreakGuildAllience")]
    public class MsgBreakGuildAllience : Msg
    {
        /// <summary>
        /// Field 1 is encoded as a varint. DefaultValue(0) matches Write, which leaves the field
        /// out when it is zero, so a reader finds no field and keeps the default 0.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="ret", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint ret;

        public MsgBreakGuildAllience()
        {
            // Stores this type's fixed identifier in the base class field at construction; every
            // instance carries the same value.
            base._MsgId = 0x0ec47b5e;
        }

        /// <summary>
        /// Reads fields until ReadFieldHeader returns 0 at the end of the current message. If a
        /// field appears twice, the last value read wins. Fields that never appear keep whatever
        /// value the instance already had.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        this.ret = reader.ReadUInt32();
                        break;

                    // Unknown field numbers are skipped rather than rejected, so a sender that
                    // adds extra fields can still be decoded.
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // Zero is the default, so it is not written; the decoder then leaves ret at 0, which
            // gives the same value in fewer bytes.
            if (this.ret != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                // WireType.Variant with WriteUInt32 writes an unsigned varint, the form ReadUInt32
                // expects when reading.
                ProtoWriter.WriteUInt32(this.ret, writer);
            }
        }
    }

    /// <summary>
    /// Carries a guild name, a reply value and a result code as fields 1, 2 and 3.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgAnswerBuildGuildAllience")]
    public class MsgAnswerBuildGuildAllience : Msg
    {
        /// <summary>
        /// Starts as the empty string, matching its DefaultValue, so a missing field 1 reads back
        /// as empty rather than null.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="guildname", DataFormat=DataFormat.Default), DefaultValue("")]
        public string guildname = string.Empty;
        [ProtoMember(2, IsRequired=false, Name="reply", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint reply;
        [ProtoMember(3, IsRequired=false, Name="ret", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint ret;

        public MsgAnswerBuildGuildAllience()
        {
            base._MsgId = 0x6fd9203e;
        }

        /// <summary>
        /// Uses the same header loop as MsgBreakGuildAllience.Read, dispatching on field numbers 1
        /// to 3, so the order of fields on the wire does not matter.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        this.guildname = reader.ReadString();
                        break;

                    case 2:
                        this.reply = reader.ReadUInt32();
                        break;

                    case 3:
                        this.ret = reader.ReadUInt32();
                        break;

                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // Each field is written only when it differs from its default, in ascending field
            // number order. For example, guildname "A" with reply 0 and ret 2 writes fields 1 and
            // 3 only.
            if (this.guildname != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(this.guildname, writer);
            }
            if (this.reply != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.reply, writer);
            }
            if (this.ret != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.ret, writer);
            }
        }
    }

    /// <summary>
    /// Carries two repeated fields: guild summaries as embedded messages in field 1 and unsigned
    /// integers in field 2. Nothing in this class ties the lengths of the two lists together.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgGetApplyAllienceList")]
    public class MsgGetApplyAllienceList : Msg
    {
        /// <summary>
        /// The field is readonly, so the list instance is never replaced. Read appends to it
        /// without clearing, so reading twice into one instance accumulates entries.
        /// </summary>
        [ProtoMember(1, Name="applylist", DataFormat=DataFormat.Default)]
        public readonly List<GuildSummary> applylist = new List<GuildSummary>();
        /// <summary>
        /// Field 2 uses varint encoding; Read accepts it in two wire forms.
        /// </summary>
        [ProtoMember(2, Name="limittime", DataFormat=DataFormat.TwosComplement)]
        public readonly List<uint> limittime = new List<uint>();

        public MsgGetApplyAllienceList()
        {
            base._MsgId = 0xbd127adf;
        }

        public override void Read(ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    // Field 1 is a length-delimited embedded GuildSummary, and each occurrence
                    // becomes one list element.
                    case 1:
                    {
                        // Keeps the current field number so the inner loop can go on consuming
                        // consecutive occurrences of the same field.
                        int num2 = reader.FieldNumber;
                        // TryReadFieldHeader consumes the next header only when it has the same
                        // field number. Three back-to-back field-1 entries are therefore read here
                        // in three passes, and any other header is left for the outer loop.
                        do
                        {
                            // StartSubItem limits the reader to this element's bytes so
                            // GuildSummary.Read stops at the element's end. EndSubItem must follow
                            // to return to the outer message position.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            GuildSummary item = new GuildSummary();
                            item.Read(reader);
                            this.applylist.Add(item);
                            ProtoReader.EndSubItem(token, reader);
                        }
                        while (reader.TryReadFieldHeader(num2));
                        break;
                    }

                    case 2:
                        // Field 2 may arrive packed, as one length-delimited block of varints, or
                        // unpacked, with one header per value; both forms are accepted.
                        if (reader.WireType == WireType.String)
                        {
                            SubItemToken token2 = ProtoReader.StartSubItem(reader);
                            // Reads varints until the packed block's length is used up. For
                            // example, a block holding 5 and 7 appends 5 and then 7.
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                this.limittime.Add(reader.ReadUInt32());
                            }
                            // Closes the packed block so the reader resumes at the next field of
                            // the outer message.
                            ProtoReader.EndSubItem(token2, reader);
                        }
                        else
                        {
                            // In the unpacked form the current header already points at a varint,
                            // and further headers with the same field number are consumed in this
                            // loop.
                            int num3 = reader.FieldNumber;
                            do
                            {
                                this.limittime.Add(reader.ReadUInt32());
                            }
                            while (reader.TryReadFieldHeader(num3));
                        }
                        break;

                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        /// <summary>
        /// Writes all applylist entries before any limittime values. Read dispatches on field
        /// number, so it accepts either order.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            // Each element gets its own field-1 header, followed by a sub-message with a length
            // prefix.
            if (this.applylist != null)
            {
                foreach (GuildSummary summary in this.applylist)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // StartSubItem and EndSubItem bracket the element's Write so the writer can
                    // record its length prefix.
                    SubItemToken token = ProtoWriter.StartSubItem(summary, writer);
                    summary.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (this.limittime != null)
            {
                // limittime is written unpacked, one header per value. For example, [5, 7] becomes
                // header 2, 5, header 2, 7, which Read accepts just as it accepts the packed form.
                foreach (uint num in this.limittime)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(num, writer);
                }
            }
        }
    }

    /// <summary>
    /// Copy and Merge for alliance application records, each holding a name and a numeric time.
    /// </summary>
    public class GuildAllianceApplyHelper
    {
        public static void Copy(GuildAllianceApply dest, GuildAllianceApply src)
        {
            dest.guildname = src.guildname;
            dest.applytime = src.applytime;
        }

        /// <summary>
        /// Only a non-empty name or a non-zero time overwrites dest. For example, a src with an
        /// empty guildname and applytime 9 changes only dest.applytime, to 9. A null src.guildname
        /// is not equal to string.Empty, so it is copied.
        /// </summary>
        public static void Merge(GuildAllianceApply dest, GuildAllianceApply src)
        {
            if (src.guildname != string.Empty)
            {
                dest.guildname = src.guildname;
            }
            if (src.applytime != 0)
            {
                dest.applytime = src.applytime;
            }
        }
    }

    /// <summary>
    /// Copy and Merge for the full guild record, including its member, apply, message and alliance
    /// application lists.
    /// </summary>
    public class GuildDataHelper
    {
        /// <summary>
        /// Overwrites every field of dest, zero and empty values included, so dest ends with the
        /// same content as src.
        /// </summary>
        public static void Copy(GuildData dest, GuildData src)
        {
            dest.name = src.name;
            dest.flag = src.flag;
            dest.rank = src.rank;
            dest.free_join = src.free_join;
            dest.president = src.president;
            // Each list is cleared and refilled with new element objects copied field by field, so
            // later edits to src's members do not reach dest's elements.
            dest.member.Clear();
            foreach (GuildMember member in src.member)
            {
                GuildMember item = new GuildMember();
                GuildMemberHelper.Copy(item, member);
                dest.member.Add(item);
            }
            dest.apply.Clear();
            foreach (GuildMember member2 in src.apply)
            {
                GuildMember member3 = new GuildMember();
                GuildMemberHelper.Copy(member3, member2);
                dest.apply.Add(member3);
            }
            dest.info = src.info;
            dest.score = src.score;
            // deny_id holds plain uint values, which are copied directly.
            dest.deny_id.Clear();
            foreach (uint num in src.deny_id)
            {
                dest.deny_id.Add(num);
            }
            dest.money = src.money;
            dest.score_in_rank = src.score_in_rank;
            dest.cur_season_rank = src.cur_season_rank;
            dest.msg.Clear();
            foreach (GuildMember member4 in src.msg)
            {
                GuildMember member5 = new GuildMember();
                GuildMemberHelper.Copy(member5, member4);
                dest.msg.Add(member5);
            }
            dest.lastdayscore.Clear();
            foreach (uint num2 in src.lastdayscore)
            {
                dest.lastdayscore.Add(num2);
            }
            dest.dayscoreindex = src.dayscoreindex;
            dest.cday = src.cday;
            dest.alliance = src.alliance;
            dest.des_alliance_time = src.des_alliance_time;
            dest.apply_alliance.Clear();
            foreach (GuildAllianceApply apply in src.apply_alliance)
            {
                GuildAllianceApply apply2 = new GuildAllianceApply();
                GuildAllianceApplyHelper.Copy(apply2, apply);
                dest.apply_alliance.Add(apply2);
            }
            dest.my_apply_alliance.Clear();
            foreach (GuildAllianceApply apply3 in src.my_apply_alliance)
            {
                GuildAllianceApply apply4 = new GuildAllianceApply();
                GuildAllianceApplyHelper.Copy(apply4, apply3);
                dest.my_apply_alliance.Add(apply4);
            }
            dest.version = src.version;
        }

        /// <summary>
        /// Scalars are copied only when src has a non-default value: dest.score 10 with src.score 0
        /// stays 10, while src.score 4 sets it to 4. Lists are not merged element by element; each
        /// is cleared and replaced, so an empty src list empties dest's list.
        /// </summary>
        public static void Merge(GuildData dest, GuildData src)
        {
            if (src.name != string.Empty)
            {
                dest.name = src.name;
            }
            if (src.flag != 0)
            {
                dest.flag = src.flag;
            }
            if (src.rank != 0)
            {
                dest.rank = src.rank;
            }
            if (src.free_join != 0)
            {
                dest.free_join = src.free_join;
            }
            if (src.president != 0)
            {
                dest.president = src.president;
            }
            // Even when src.member is empty, this Clear leaves dest with no members. Elements are
            // copied with GuildMemberHelper.Copy, not Merge.
            dest.member.Clear();
            foreach (GuildMember member in src.member)
            {
                GuildMember item = new GuildMember();
                GuildMemberHelper.Copy(item, member);
                dest.member.Add(item);
            }
            dest.apply.Clear();
            foreach (GuildMember member2 in src.apply)
            {
                GuildMember member3 = new GuildMember();
                GuildMemberHelper.Copy(member3, member2);
                dest.apply.Add(member3);
            }
            if (src.info != string.Empty)
            {
                dest.info = src.info;
            }
            if (src.score != 0)
            {
                dest.score = src.score;
            }
            dest.deny_id.Clear();
            foreach (uint num in src.deny_id)
            {
                dest.deny_id.Add(num);
            }
            if (src.money != 0)
            {
                dest.money = src.money;
            }
            if (src.score_in_rank != 0)
            {
                dest.score_in_rank = src.score_in_rank;
            }
            if (src.cur_season_rank != 0)
            {
                dest.cur_season_rank = src.cur_season_rank;
            }
            dest.msg.Clear();
            foreach (GuildMember member4 in src.msg)
            {
                GuildMember member5 = new GuildMember();
                GuildMemberHelper.Copy(member5, member4);
                dest.msg.Add(member5);
            }
            dest.lastdayscore.Clear();
            foreach (uint num2 in src.lastdayscore)
            {
                dest.lastdayscore.Add(num2);
            }
            if (src.dayscoreindex != 0)
            {
                dest.dayscoreindex = src.dayscoreindex;
            }
            if (src.cday != 0)
            {
                dest.cday = src.cday;
            }
            if (src.alliance != string.Empty)
            {
                dest.alliance = src.alliance;
            }
            if (src.des_alliance_time != 0)
            {
                dest.des_alliance_time = src.des_alliance_time;
            }
            dest.apply_alliance.Clear();
            foreach (GuildAllianceApply apply in src.apply_alliance)
            {
                GuildAllianceApply apply2 = new GuildAllianceApply();
                GuildAllianceApplyHelper.Copy(apply2, apply);
                dest.apply_alliance.Add(apply2);
            }
            dest.my_apply_alliance.Clear();
            foreach (GuildAllianceApply apply3 in src.my_apply_alliance)
            {
                GuildAllianceApply apply4 = new GuildAllianceApply();
                GuildAllianceApplyHelper.Copy(apply4, apply3);
                dest.my_apply_alliance.Add(apply4);
            }
            // version is merged like the other scalars, so a src version of 0 leaves dest's
            // version unchanged.
            if (src.version != 0)
            {
                dest.version = src.version;
            }
        }
    }

    /// <summary>
    /// Copy and Merge for a single guild member record made only of strings and numbers, so no
    /// nested objects are created.
    /// </summary>
    public class GuildMemberHelper
    {
        /// <summary>
        /// Assigns all sixteen fields without conditions, so zeros and empty strings in src replace
        /// dest's values.
        /// </summary>
        public static void Copy(GuildMember dest, GuildMember src)
        {
            dest.name = src.name;
            dest.playerid = src.playerid;
            dest.user_name = src.user_name;
            dest.level = src.level;
            dest.offline_time = src.offline_time;
            dest.contribution = src.contribution;
            dest.contribution_day = src.contribution_day;
            dest.fighting_capacity = src.fighting_capacity;
            dest.guild_level = src.guild_level;
            dest.tank_type = src.tank_type;
            dest.deadline = src.deadline;
            dest.score = src.score;
            dest.viplevel = src.viplevel;
            dest.msg = src.msg;
            dest.headtype = src.headtype;
            dest.usingcustomhead = src.usingcustomhead;
        }

        /// <summary>
        /// Each field is copied only when non-zero or non-empty, so Merge can set a value but never
        /// reset one to 0 or empty. String fields are compared with string.Empty, so a null source
        /// string is copied.
        /// </summary>
        public static void Merge(GuildMember dest, GuildMember src)
        {
            if (src.name != string.Empty)
            {
                dest.name = src.name;
            }
            if (src.playerid != 0)
            {
                dest.playerid = src.playerid;
            }
            if (src.user_name != string.Empty)
            {
                dest.user_name = src.user_name;
            }
            if (src.level != 0)
            {
                dest.level = src.level;
            }
            if (src.offline_time != 0)
            {
                dest.offline_time = src.offline_time;
            }
            if (src.contribution != 0)
            {
                dest.contribution = src.contribution;
            }
            if (src.contribution_day != 0)
            {
                dest.contribution_day = src.contribution_day;
            }
            if (src.fighting_capacity != 0)
            {
                dest.fighting_capacity = src.fighting_capacity;
            }
            if (src.guild_level != 0)
            {
                dest.guild_level = src.guild_level;
            }
            if (src.tank_type != 0)
            {
                dest.tank_type = src.tank_type;
            }
            if (src.deadline != 0)
            {
                dest.deadline = src.deadline;
            }
            if (src.score != 0)
            {
                dest.score = src.score;
            }
            if (src.viplevel != 0)
            {
                dest.viplevel = src.viplevel;
            }
            if (src.msg != string.Empty)
            {
                dest.msg = src.msg;
            }
            if (src.headtype != 0)
            {
                dest.headtype = src.headtype;
            }
            if (src.usingcustomhead != string.Empty)
            {
                dest.usingcustomhead = src.usingcustomhead;
            }
        }
    }

    /// <summary>
    /// Copy and Merge for a rank list made of two lists of nested summaries and ranges.
    /// </summary>
    public class GuildRankListHelper
    {
        public static void Copy(GuildRankList dest, GuildRankList src)
        {
            dest.top_list.Clear();
            foreach (GuildSummary summary in src.top_list)
            {
                GuildSummary item = new GuildSummary();
                GuildSummaryHelper.Copy(item, summary);
                dest.top_list.Add(item);
            }
            dest.range_data.Clear();
            foreach (GuildRankRange range in src.range_data)
            {
                GuildRankRange range2 = new GuildRankRange();
                GuildRankRangeHelper.Copy(range2, range);
                dest.range_data.Add(range2);
            }
        }

        /// <summary>
        /// Identical to Copy: both lists are replaced with deep copies made by the Copy helpers, so
        /// nothing from dest's earlier lists remains.
        /// </summary>
        public static void Merge(GuildRankList dest, GuildRankList src)
        {
            dest.top_list.Clear();
            foreach (GuildSummary summary in src.top_list)
            {
                GuildSummary item = new GuildSummary();
                GuildSummaryHelper.Copy(item, summary);
                dest.top_list.Add(item);
            }
            dest.range_data.Clear();
            foreach (GuildRankRange range in src.range_data)
            {
                GuildRankRange range2 = new GuildRankRange();
                GuildRankRangeHelper.Copy(range2, range);
                dest.range_data.Add(range2);
            }
        }
    }

    public class GuildRankRangeHelper
    {
        public static void Copy(GuildRankRange dest, GuildRankRange src)
        {
            dest.max_score = src.max_score;
            dest.number = src.number;
        }

        /// <summary>
        /// Merges max_score and number independently. For example, src {max_score 0, number 3} over
        /// dest {50, 1} gives {50, 3}.
        /// </summary>
        public static void Merge(GuildRankRange dest, GuildRankRange src)
        {
            if (src.max_score != 0)
            {
                dest.max_score = src.max_score;
            }
            if (src.number != 0)
            {
                dest.number = src.number;
            }
        }
    }

    /// <summary>
    /// Copy and Merge for the guild summary held in lists such as MsgGetApplyAllienceList.applylist
    /// and the rank and search results.
    /// </summary>
    public class GuildSummaryHelper
    {
        /// <summary>
        /// Assigns all thirteen fields without conditions, zeros and empty strings included.
        /// </summary>
        public static void Copy(GuildSummary dest, GuildSummary src)
        {
            dest.name = src.name;
            dest.flag = src.flag;
            dest.rank = src.rank;
            dest.free_join = src.free_join;
            dest.info = src.info;
            dest.score = src.score;
            dest.all_member = src.all_member;
            dest.online_member = src.online_member;
            dest.president_name = src.president_name;
            dest.president_level = src.president_level;
            dest.cur_season_rank = src.cur_season_rank;
            dest.servendayscore = src.servendayscore;
            dest.alliancestate = src.alliancestate;
        }

        /// <summary>
        /// Each of the thirteen fields is copied only when src holds a non-zero or non-empty value.
        /// </summary>
        public static void Merge(GuildSummary dest, GuildSummary src)
        {
            if (src.name != string.Empty)
            {
                dest.name = src.name;
            }
            if (src.flag != 0)
            {
                dest.flag = src.flag;
            }
            if (src.rank != 0)
            {
                dest.rank = src.rank;
            }
            if (src.free_join != 0)
            {
                dest.free_join = src.free_join;
            }
            if (src.info != string.Empty)
            {
                dest.info = src.info;
            }
            if (src.score != 0)
            {
                dest.score = src.score;
            }
            if (src.all_member != 0)
            {
                dest.all_member = src.all_member;
            }
            if (src.online_member != 0)
            {
                dest.online_member = src.online_member;
            }
            if (src.president_name != string.Empty)
            {
                dest.president_name = src.president_name;
            }
            if (src.president_level != 0)
            {
                dest.president_level = src.president_level;
            }
            if (src.cur_season_rank != 0)
            {
                dest.cur_season_rank = src.cur_season_rank;
            }
            if (src.servendayscore != 0)
            {
                dest.servendayscore = src.servendayscore;
            }
            if (src.alliancestate != 0)
            {
                dest.alliancestate = src.alliancestate;
            }
        }
    }

    public class MsgRequestCancelGuildHelper
    {
        /// <summary>
        /// Both methods have empty bodies, so calling either leaves dest unchanged.
        /// </summary>
        public static void Copy(MsgRequestCancelGuild dest, MsgRequestCancelGuild src)
        {
        }

        public static void Merge(MsgRequestCancelGuild dest, MsgRequestCancelGuild src)
        {
        }
    }

    /// <summary>
    /// Helpers for a request that holds one nested GuildData.
    /// </summary>
    public class MsgRequestCreateGuildHelper
    {
        /// <summary>
        /// A null src.guild sets dest.guild to null. Otherwise dest's existing GuildData object is
        /// reused and overwritten in place, so anything else holding that object sees the new
        /// values; a new object is created only when dest has none.
        /// </summary>
        public static void Copy(MsgRequestCreateGuild dest, MsgRequestCreateGuild src)
        {
            if (src.guild == null)
            {
                dest.guild = null;
            }
            else
            {
                if (dest.guild == null)
                {
                    dest.guild = new GuildData();
                }
                GuildDataHelper.Copy(dest.guild, src.guild);
            }
        }

        /// <summary>
        /// Unlike Copy, a null src.guild leaves dest.guild untouched. A non-null one is merged into
        /// dest.guild with GuildDataHelper.Merge, after an empty GuildData is created if dest has
        /// none.
        /// </summary>
        public static void Merge(MsgRequestCreateGuild dest, MsgRequestCreateGuild src)
        {
            if (src.guild != null)
            {
                if (dest.guild == null)
                {
                    dest.guild = new GuildData();
                }
                GuildDataHelper.Merge(dest.guild, src.guild);
            }
        }
    }

    /// <summary>
    /// Single name field: Copy always assigns it, while Merge assigns it only when src.name is not
    /// empty.
    /// </summary>
    public class MsgRequestGuildDataHelper
    {
        public static void Copy(MsgRequestGuildData dest, MsgRequestGuildData src)
        {
            dest.name = src.name;
        }

        public static void Merge(MsgRequestGuildData dest, MsgRequestGuildData src)
        {
            if (src.name != string.Empty)
            {
                dest.name = src.name;
            }
        }
    }

    /// <summary>
    /// Follows the same name-only pattern as MsgRequestGuildDataHelper.
    /// </summary>
    public class MsgRequestJoinGuildHelper
    {
        public static void Copy(MsgRequestJoinGuild dest, MsgRequestJoinGuild src)
        {
            dest.name = src.name;
        }

        public static void Merge(MsgRequestJoinGuild dest, MsgRequestJoinGuild src)
        {
            if (src.name != string.Empty)
            {
                dest.name = src.name;
            }
        }
    }

    /// <summary>
    /// Follows the same name-only pattern as MsgRequestGuildDataHelper.
    /// </summary>
    public class MsgRequestSearchGuildHelper
    {
        public static void Copy(MsgRequestSearchGuild dest, MsgRequestSearchGuild src)
        {
            dest.name = src.name;
        }

        public static void Merge(MsgRequestSearchGuild dest, MsgRequestSearchGuild src)
        {
            if (src.name != string.Empty)
            {
                dest.name = src.name;
            }
        }
    }

    /// <summary>
    /// Follows the same nested GuildData pattern as MsgRequestCreateGuildHelper.
    /// </summary>
    public class MsgRequestSetGuildHelper
    {
        public static void Copy(MsgRequestSetGuild dest, MsgRequestSetGuild src)
        {
            if (src.guild == null)
            {
                dest.guild = null;
            }
            else
            {
                if (dest.guild == null)
                {
                    dest.guild = new GuildData();
                }
                GuildDataHelper.Copy(dest.guild, src.guild);
            }
        }

        public static void Merge(MsgRequestSetGuild dest, MsgRequestSetGuild src)
        {
            if (src.guild != null)
            {
                if (dest.guild == null)
                {
                    dest.guild = new GuildData();
                }
                GuildDataHelper.Merge(dest.guild, src.guild);
            }
        }
    }

    /// <summary>
    /// Handles a nested GuildMember the way MsgRequestCreateGuildHelper handles its nested guild,
    /// plus a scalar kick field.
    /// </summary>
    public class MsgRequestSetGuildMemberHelper
    {
        public static void Copy(MsgRequestSetGuildMember dest, MsgRequestSetGuildMember src)
        {
            if (src.member == null)
            {
                dest.member = null;
            }
            else
            {
                if (dest.member == null)
                {
                    dest.member = new GuildMember();
                }
                GuildMemberHelper.Copy(dest.member, src.member);
            }
            // Copy assigns kick without conditions, including 0.
            dest.kick = src.kick;
        }

        public static void Merge(MsgRequestSetGuildMember dest, MsgRequestSetGuildMember src)
        {
            if (src.member != null)
            {
                if (dest.member == null)
                {
                    dest.member = new GuildMember();
                }
                GuildMemberHelper.Merge(dest.member, src.member);
            }
            // A kick of 0 in src leaves dest.kick as it was.
            if (src.kick != 0)
            {
                dest.kick = src.kick;
            }
        }
    }

    /// <summary>
    /// Holds a nested GuildData plus a fail_reason string; the guild part follows the
    /// MsgRequestCreateGuildHelper pattern.
    /// </summary>
    public class MsgResponseCreateGuildHelper
    {
        public static void Copy(MsgResponseCreateGuild dest, MsgResponseCreateGuild src)
        {
            if (src.guild == null)
            {
                dest.guild = null;
            }
            else
            {
                if (dest.guild == null)
                {
                    dest.guild = new GuildData();
                }
                GuildDataHelper.Copy(dest.guild, src.guild);
            }
            // Copy assigns fail_reason even when it is empty, clearing any earlier reason in dest.
            dest.fail_reason = src.fail_reason;
        }

        public static void Merge(MsgResponseCreateGuild dest, MsgResponseCreateGuild src)
        {
            if (src.guild != null)
            {
                if (dest.guild == null)
                {
                    dest.guild = new GuildData();
                }
                GuildDataHelper.Merge(dest.guild, src.guild);
            }
            // An empty fail_reason in src keeps dest's existing reason.
            if (src.fail_reason != string.Empty)
            {
                dest.fail_reason = src.fail_reason;
            }
        }
    }

    /// <summary>
    /// Same structure and rules as MsgResponseCreateGuildHelper.
    /// </summary>
    public class MsgResponseGuildDataHelper
    {
        public static void Copy(MsgResponseGuildData dest, MsgResponseGuildData src)
        {
            if (src.guild == null)
            {
                dest.guild = null;
            }
            else
            {
                if (dest.guild == null)
                {
                    dest.guild = new GuildData();
                }
                GuildDataHelper.Copy(dest.guild, src.guild);
            }
            dest.fail_reason = src.fail_reason;
        }

        public static void Merge(MsgResponseGuildData dest, MsgResponseGuildData src)
        {
            if (src.guild != null)
            {
                if (dest.guild == null)
                {
                    dest.guild = new GuildData();
                }
                GuildDataHelper.Merge(dest.guild, src.guild);
            }
            if (src.fail_reason != string.Empty)
            {
                dest.fail_reason = src.fail_reason;
            }
        }
    }

    /// <summary>
    /// Two string fields; Copy assigns both, while Merge assigns each one only when it is not
    /// empty.
    /// </summary>
    public class MsgResponseJoinGuildHelper
    {
        public static void Copy(MsgResponseJoinGuild dest, MsgResponseJoinGuild src)
        {
            dest.name = src.name;
            dest.fail_reason = src.fail_reason;
        }

        public static void Merge(MsgResponseJoinGuild dest, MsgResponseJoinGuild src)
        {
            if (src.name != string.Empty)
            {
                dest.name = src.name;
            }
            if (src.fail_reason != string.Empty)
            {
                dest.fail_reason = src.fail_reason;
            }
        }
    }

    /// <summary>
    /// A fail_reason string plus a list of guild summaries.
    /// </summary>
    public class MsgResponseSearchGuildHelper
    {
        public static void Copy(MsgResponseSearchGuild dest, MsgResponseSearchGuild src)
        {
            dest.fail_reason = src.fail_reason;
            dest.guilds.Clear();
            foreach (GuildSummary summary in src.guilds)
            {
                GuildSummary item = new GuildSummary();
                GuildSummaryHelper.Copy(item, summary);
                dest.guilds.Add(item);
            }
        }

        public static void Merge(MsgResponseSearchGuild dest, MsgResponseSearchGuild src)
        {
            if (src.fail_reason != string.Empty)
            {
                dest.fail_reason = src.fail_reason;
            }
            // The guilds list is always replaced, never appended to, even during Merge, and its
            // elements are deep-copied with GuildSummaryHelper.Copy.
            dest.guilds.Clear();
            foreach (GuildSummary summary in src.guilds)
            {
                GuildSummary item = new GuildSummary();
                GuildSummaryHelper.Copy(item, summary);
                dest.guilds.Add(item);
            }
        }
    }

    /// <summary>
    /// Same structure and rules as MsgResponseCreateGuildHelper.
    /// </summary>
    public class MsgResponseSetGuildHelper
    {
        public static void Copy(MsgResponseSetGuild dest, MsgResponseSetGuild src)
        {
            if (src.guild == null)
            {
                dest.guild = null;
            }
            else
            {
                if (dest.guild == null)
                {
                    dest.guild = new GuildData();
                }
                GuildDataHelper.Copy(dest.guild, src.guild);
            }
            dest.fail_reason = src.fail_reason;
        }

        public static void Merge(MsgResponseSetGuild dest, MsgResponseSetGuild src)
        {
            if (src.guild != null)
            {
                if (dest.guild == null)
                {
                    dest.guild = new GuildData();
                }
                GuildDataHelper.Merge(dest.guild, src.guild);
            }
            if (src.fail_reason != string.Empty)
            {
                dest.fail_reason = src.fail_reason;
            }
        }
    }

    /// <summary>
    /// Holds a nested GuildMember plus kick and fail_reason. It combines the member and kick
    /// handling of MsgRequestSetGuildMemberHelper with a fail_reason that Merge copies only when it
    /// is not empty.
    /// </summary>
    public class MsgResponseSetGuildMemberHelper
    {
        public static void Copy(MsgResponseSetGuildMember dest, MsgResponseSetGuildMember src)
        {
            if (src.member == null)
            {
                dest.member = null;
            }
            else
            {
                if (dest.member == null)
                {
                    dest.member = new GuildMember();
                }
                GuildMemberHelper.Copy(dest.member, src.member);
            }
            dest.kick = src.kick;
            dest.fail_reason = src.fail_reason;
        }

        /// <summary>
        /// A null src.member leaves dest.member as it was, while a non-null one is merged field by
        /// field through GuildMemberHelper.Merge.
        /// </summary>
        public static void Merge(MsgResponseSetGuildMember dest, MsgResponseSetGuildMember src)
        {
            if (src.member != null)
            {
                if (dest.member == null)
                {
                    dest.member = new GuildMember();
                }
                GuildMemberHelper.Merge(dest.member, src.member);
            }
            if (src.kick != 0)
            {
                dest.kick = src.kick;
            }
            if (src.fail_reason != string.Empty)
            {
                dest.fail_reason = src.fail_reason;
            }
        }
    }
}
