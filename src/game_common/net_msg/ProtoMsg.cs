/*
 * Defines network message classes that map protobuf contracts onto public fields, each with
 * hand-written Read and Write overrides of ProtoBuf.Net.Msg. Each constructor stamps a fixed
 * number into the inherited _MsgId, and no two classes here share a value. Read walks field
 * headers until the reader reports none left, dispatches on the field number, and skips numbers it
 * does not know. Write emits fields in ascending number order, leaves out scalars equal to 0 or
 * "", and writes one header per list element. DungeonData_register hands three further message
 * types to a MsgFactory supplied by the caller.
 */
namespace game_common.net_msg
{
    /// <summary>
    /// Three independent repeated int32 fields. Nothing in this class ties the three list lengths
    /// together, so a consumer that pairs entries by index depends on the sender keeping them
    /// aligned.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgUpdateLandingBaseRangeInfo")]
    public class MsgUpdateLandingBaseRangeInfo : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Readonly fixes the list instance for the object's lifetime, so Read fills it in place
        /// and callers change its contents only through List methods.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"cur_tanknum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public readonly global::System.Collections.Generic.List<int> cur_tanknum = new global::System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMember(2, Name = @"max_tanknum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public readonly global::System.Collections.Generic.List<int> max_tanknum = new global::System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMember(3, Name = @"progressbar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public readonly global::System.Collections.Generic.List<int> progressbar = new global::System.Collections.Generic.List<int>();

        /// <summary>
        /// The number is an opaque constant held in the inherited _MsgId field, and no other class
        /// in this namespace uses it.
        /// </summary>
        public MsgUpdateLandingBaseRangeInfo() { _MsgId = 2868103443; }

        /// <summary>
        /// Read only appends and never clears the lists, so reading twice into the same instance
        /// concatenates the two messages' values.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns 0 once the message data is exhausted, which ends the loop;
            // each positive result is a field number whose value has not yet been consumed.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        // Both repeated-field encodings are accepted here. In the unpacked form
                        // each value has its own Variant header, for example bytes 08 03 08 05
                        // yield 3 then 5. In the packed form a single String header carries a
                        // length and the varints, for example 0A 02 03 05 yields the same 3 and 5.
                        if (reader.WireType != global::ProtoBuf.WireType.String)
                        {
                            // The field number is saved so that TryReadFieldHeader can consume the
                            // next header only when it repeats this field. A header for a
                            // different number is left for the outer ReadFieldHeader call.
                            int key = reader.FieldNumber;
                            // A do-while is used because the first value is already positioned
                            // after the header read by the outer loop.
                            do
                            {
                                cur_tanknum.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(key));
                        }
                        else
                        {
                            // StartSubItem reads the length prefix and bounds the reader to it,
                            // and HasSubValue stays true while bytes remain inside that bound. The
                            // token must go back to EndSubItem afterwards so reading resumes in
                            // the enclosing message.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                cur_tanknum.Add(reader.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        break;
                    // Field 2 is decoded exactly like field 1, packed or unpacked, into
                    // max_tanknum.
                    case 2:
                        if (reader.WireType != global::ProtoBuf.WireType.String)
                        {
                            int key = reader.FieldNumber;
                            do
                            {
                                max_tanknum.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(key));
                        }
                        else
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                max_tanknum.Add(reader.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        break;
                    // Field 3 is decoded exactly like field 1, packed or unpacked, into
                    // progressbar.
                    case 3:
                        if (reader.WireType != global::ProtoBuf.WireType.String)
                        {
                            int key = reader.FieldNumber;
                            do
                            {
                                progressbar.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(key));
                        }
                        else
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                progressbar.Add(reader.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        break;
                    // Unknown field numbers are consumed and discarded, so a message carrying
                    // extra fields still parses, but those values are not kept for a later Write.
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        /// <summary>
        /// Write always uses the unpacked form, even though Read also accepts packed input. With
        /// cur_tanknum = [3, 5] and the other lists empty, the output is 08 03 08 05. An empty list
        /// writes nothing, which a reader cannot tell apart from an absent field.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (cur_tanknum != null)
            {
                foreach (int i in cur_tanknum)
                {
                    // The header is repeated for every element with wire type Variant; a packed
                    // layout would instead need one String header plus a length.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(i, writer);
                }
            }
            if (max_tanknum != null)
            {
                foreach (int i in max_tanknum)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(i, writer);
                }
            }
            if (progressbar != null)
            {
                foreach (int i in progressbar)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(i, writer);
                }
            }
        }
    }

    /// <summary>
    /// Five uint fields, all optional on the wire. Zero doubles as "not sent" because Write skips
    /// zeros and Read leaves absent fields untouched.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgEnrollToMatch")]
    public class MsgEnrollToMatch : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// The DefaultValue attribute and the zero check in Write both treat 0 as the absent value.
        /// The hand-written Read and Write never consult the attribute, so changing one does not
        /// change the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"enrollid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint enrollid = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint action = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint state = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"context", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint context = default(uint);

        /// <summary>
        /// The constructor assigns an opaque constant to the inherited _MsgId field.
        /// </summary>
        public MsgEnrollToMatch() { _MsgId = 2665792288; }

        /// <summary>
        /// Scalars are assigned rather than accumulated, so if a field number appears twice the
        /// later value wins. A field missing from the input keeps whatever value the instance
        /// already had, which is 0 for a fresh object.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        // ReadUInt32 decodes a plain varint; DataFormat is TwosComplement, so no
                        // ZigZag step is involved.
                        enrollid = reader.ReadUInt32();
                        break;
                    case 2:
                        playerid = reader.ReadUInt32();
                        break;
                    case 3:
                        action = reader.ReadUInt32();
                        break;
                    case 4:
                        state = reader.ReadUInt32();
                        break;
                    case 5:
                        context = reader.ReadUInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        /// <summary>
        /// Fields are written in number order and only when nonzero. With enrollid = 7 and
        /// everything else 0, the whole body is the two bytes 08 07, and with all fields 0 it is
        /// empty.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (enrollid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(enrollid, writer);
            }
            if (playerid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (action != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(action, writer);
            }
            if (state != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(state, writer);
            }
            if (context != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(context, writer);
            }
        }

    }

    /// <summary>
    /// This class has the same shape as MsgEnrollToMatch, but here answer takes field 3 and context
    /// takes field 4, so a same-named field does not keep its number across messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgEnterOrNotToMatch")]
    public class MsgEnterOrNotToMatch : global::ProtoBuf.Net.Msg
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"enrollid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint enrollid = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"answer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint answer = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"context", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint context = default(uint);

        /// <summary>
        /// The constructor assigns an opaque constant to the inherited _MsgId field.
        /// </summary>
        public MsgEnterOrNotToMatch() { _MsgId = 3570802172; }

        /// <summary>
        /// The rules match MsgEnrollToMatch.Read: the last occurrence wins, absent fields stay
        /// unchanged, and unknown numbers are skipped.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        enrollid = reader.ReadUInt32();
                        break;
                    case 2:
                        playerid = reader.ReadUInt32();
                        break;
                    case 3:
                        answer = reader.ReadUInt32();
                        break;
                    case 4:
                        context = reader.ReadUInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        /// <summary>
        /// Each of the four fields is written only when nonzero, in order 1 to 4; all zeros produce
        /// an empty body.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (enrollid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(enrollid, writer);
            }
            if (playerid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (answer != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(answer, writer);
            }
            if (context != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(context, writer);
            }
        }

    }

    /// <summary>
    /// Carries an unsigned item number, a signed result code and a text reason.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgUseItemInDungeon")]
    public class MsgUseItemInDungeon : global::ProtoBuf.Net.Msg
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint itemid = default(uint);
        /// <summary>
        /// ret is signed and uses TwosComplement rather than ZigZag. A negative value is therefore
        /// sign-extended by WriteInt32 and, under the protobuf varint rules, takes ten bytes on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int ret = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"reason", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string reason = "";

        /// <summary>
        /// The constructor assigns an opaque constant to the inherited _MsgId field.
        /// </summary>
        public MsgUseItemInDungeon() { _MsgId = 1575443893; }

        /// <summary>
        /// The last occurrence of each field wins; a missing reason stays at its current value, ""
        /// for a new instance.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        itemid = reader.ReadUInt32();
                        break;
                    case 2:
                        ret = reader.ReadInt32();
                        break;
                    case 3:
                        // ReadString decodes a length-prefixed UTF-8 value and replaces reason
                        // outright.
                        reason = reader.ReadString();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        /// <summary>
        /// Fields are written in order 1 to 3, each omitted at its default.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (itemid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(itemid, writer);
            }
            if (ret != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(ret, writer);
            }
            // The != on strings compares contents, so an empty reason is omitted and a receiver
            // cannot tell it from no reason. For example, "ok" is written as 1A 02 followed by the
            // two UTF-8 bytes.
            if (reason != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(reason, writer);
            }
        }

    }

    /// <summary>
    /// The field numbers, types and defaults match MsgUseItemInDungeon field for field, so equal
    /// values produce identical bodies; only _MsgId differs between the two classes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgUseSkillInDungeon")]
    public class MsgUseSkillInDungeon : global::ProtoBuf.Net.Msg
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint skillid = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int ret = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"reason", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string reason = "";

        /// <summary>
        /// The constructor assigns an opaque constant to the inherited _MsgId field.
        /// </summary>
        public MsgUseSkillInDungeon() { _MsgId = 3555336038; }

        /// <summary>
        /// The rules match MsgUseItemInDungeon.Read: the last occurrence of a scalar wins and
        /// unknown numbers are skipped.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        skillid = reader.ReadUInt32();
                        break;
                    case 2:
                        ret = reader.ReadInt32();
                        break;
                    case 3:
                        reason = reader.ReadString();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        /// <summary>
        /// This mirrors MsgUseItemInDungeon.Write: skillid and ret are omitted at 0 and reason is
        /// omitted at "".
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (skillid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(skillid, writer);
            }
            if (ret != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(ret, writer);
            }
            if (reason != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(reason, writer);
            }
        }
    }

    /// <summary>
    /// Holds a repeated string list plus two single strings.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgNotifyViewer")]
    public class MsgNotifyViewer : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Readonly means Read appends into this one list instance; names from an earlier read stay
        /// unless the caller clears the list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"view_names", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public readonly global::System.Collections.Generic.List<string> view_names = new global::System.Collections.Generic.List<string>();

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"add_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string add_name = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"remove_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string remove_name = "";

        /// <summary>
        /// The constructor assigns an opaque constant to the inherited _MsgId field.
        /// </summary>
        public MsgNotifyViewer() { _MsgId = 1674453425; }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        // Strings are always length-delimited and never packed, so unlike the
                        // integer lists there is no wire-type branch. The saved key lets
                        // TryReadFieldHeader swallow consecutive field-1 headers. A field-1 entry
                        // that appears after other fields re-enters this case through the outer
                        // loop and is still appended.
                        int key = reader.FieldNumber;
                        do
                        {
                            // Duplicates and empty strings are kept, and arrival order is
                            // preserved.
                            view_names.Add(reader.ReadString());
                        } while (reader.TryReadFieldHeader(key));
                        break;
                    case 2:
                        // This is a plain assignment, so a repeated field 2 keeps only the last
                        // string.
                        add_name = reader.ReadString();
                        break;
                    case 3:
                        remove_name = reader.ReadString();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        /// <summary>
        /// Every list element gets its own header, including empty strings, which are written with
        /// length 0. The single string fields below are instead dropped when they equal "".
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (view_names != null)
            {
                foreach (string i in view_names)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(i, writer);
                }
            }
            // An add_name of "" is not sent, so the receiver keeps its current value and cannot
            // distinguish empty from absent.
            if (add_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(add_name, writer);
            }
            if (remove_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(remove_name, writer);
            }
        }
    }

    /// <summary>
    /// Four signed int32 fields. Nothing here checks lefthp against maxhp or restricts camp to any
    /// range.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBaseSyncInfo")]
    public class MsgBaseSyncInfo : global::ProtoBuf.Net.Msg
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int id = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"maxhp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int maxhp = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"lefthp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int lefthp = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int camp = default(int);

        /// <summary>
        /// The constructor assigns an opaque constant to the inherited _MsgId field.
        /// </summary>
        public MsgBaseSyncInfo() { _MsgId = 4007057472; }

        /// <summary>
        /// The last occurrence of each field wins, absent fields keep their current values, and
        /// unknown numbers are skipped.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        id = reader.ReadInt32();
                        break;
                    case 2:
                        maxhp = reader.ReadInt32();
                        break;
                    case 3:
                        lefthp = reader.ReadInt32();
                        break;
                    case 4:
                        camp = reader.ReadInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        /// <summary>
        /// Each field is written only when nonzero. Negative values are sent sign-extended because
        /// the format is TwosComplement; for example lefthp = -1 costs ten varint bytes, while
        /// lefthp = 0 costs none.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (id != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            }
            if (maxhp != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(maxhp, writer);
            }
            if (lefthp != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(lefthp, writer);
            }
            if (camp != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(camp, writer);
            }
        }
    }

    /// <summary>
    /// Fifteen unsigned fields whose field numbers equal the numeric suffixes of their names, from
    /// int1 at 1 to int15 at 15.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgClientInfo")]
    public class MsgClientInfo : global::ProtoBuf.Net.Msg
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"int1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int1 = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"int2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int2 = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"int3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int3 = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"int4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int4 = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"int5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int5 = default(uint);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"int6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int6 = default(uint);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"int7", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int7 = default(uint);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"int8", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int8 = default(uint);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"int9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int9 = default(uint);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"int10", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int10 = default(uint);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"int11", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int11 = default(uint);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"int12", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int12 = default(uint);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"int13", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int13 = default(uint);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"int14", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int14 = default(uint);
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"int15", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int15 = default(uint);

        /// <summary>
        /// The constructor assigns an opaque constant to the inherited _MsgId field.
        /// </summary>
        public MsgClientInfo() { _MsgId = 838904006; }

        /// <summary>
        /// Numbers 1 to 15 each map to the field with the same suffix; 16 and above fall through to
        /// SkipField.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        int1 = reader.ReadUInt32();
                        break;
                    case 2:
                        int2 = reader.ReadUInt32();
                        break;
                    case 3:
                        int3 = reader.ReadUInt32();
                        break;
                    case 4:
                        int4 = reader.ReadUInt32();
                        break;
                    case 5:
                        int5 = reader.ReadUInt32();
                        break;
                    case 6:
                        int6 = reader.ReadUInt32();
                        break;
                    case 7:
                        int7 = reader.ReadUInt32();
                        break;
                    case 8:
                        int8 = reader.ReadUInt32();
                        break;
                    case 9:
                        int9 = reader.ReadUInt32();
                        break;
                    case 10:
                        int10 = reader.ReadUInt32();
                        break;
                    case 11:
                        int11 = reader.ReadUInt32();
                        break;
                    case 12:
                        int12 = reader.ReadUInt32();
                        break;
                    case 13:
                        int13 = reader.ReadUInt32();
                        break;
                    case 14:
                        int14 = reader.ReadUInt32();
                        break;
                    case 15:
                        int15 = reader.ReadUInt32();
                        break;
                    // Skipping here lets a sender add fields above 15 without this reader failing.
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        /// <summary>
        /// Fields are emitted in ascending order from 1 to 15, each only when nonzero. With int3 =
        /// 2 and int15 = 1, the body is 18 02 78 01; with all fields zero it is empty.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (int1 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(int1, writer);
            }
            if (int2 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(int2, writer);
            }
            if (int3 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(int3, writer);
            }
            if (int4 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(int4, writer);
            }
            if (int5 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(int5, writer);
            }
            if (int6 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(int6, writer);
            }
            if (int7 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(int7, writer);
            }
            if (int8 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(int8, writer);
            }
            if (int9 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(int9, writer);
            }
            if (int10 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(int10, writer);
            }
            if (int11 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(int11, writer);
            }
            if (int12 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(int12, writer);
            }
            if (int13 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(int13, writer);
            }
            if (int14 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(int14, writer);
            }
            if (int15 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(int15, writer);
            }
        }
    }

    /// <summary>
    /// A single unsigned field at number 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgFriendWithdraw")]
    public class MsgFriendWithdraw : global::ProtoBuf.Net.Msg
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"int1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int1 = default(uint);

        /// <summary>
        /// The constructor assigns an opaque constant to the inherited _MsgId field.
        /// </summary>
        public MsgFriendWithdraw() { _MsgId = 172144108; }

        /// <summary>
        /// Repeated field-1 entries overwrite one another; anything else is skipped.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        int1 = reader.ReadUInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        /// <summary>
        /// A zero int1 yields an empty body, while 300 yields 08 AC 02 under varint encoding.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (int1 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(int1, writer);
            }
        }
    }
    /// <summary>
    /// Holds only the static Register method; the empty constructor does no setup, so no instance
    /// is needed.
    /// </summary>
    public class DungeonData_register
    {
        public DungeonData_register()
        {
        }

        /// <summary>
        /// Passes each of the three named types to factory.RegCreator, one call per type in the
        /// order listed. Any later lookup that depends on these registrations requires this method
        /// to run on that factory first.
        /// </summary>
        public static void Register(global::ProtoBuf.Net.MsgFactory factory)
        {
            factory.RegCreator<game_common.net_msg.BufferData>();
            factory.RegCreator<game_common.net_msg.DungeonPlayerInfo>();
            factory.RegCreator<game_common.net_msg.DungeonCrewInfo>();
        }
    }
}
