/*
 * Defines a set of protobuf network message classes, each deriving from ProtoBuf.Net.Msg and
 * encoding its own fields by hand instead of relying on reflection. Each constructor assigns a
 * fixed _MsgId, Read loops over field headers and dispatches on the field number while skipping
 * unknown ones, and Write emits fields in ascending number order. Scalar and string fields are
 * written only when they differ from their declared default, so a reader that sees no header keeps
 * that same default. MsgNotifyPlayerAdd nests DungeonPlayerInfo, PickItemInfo and DungeonCrewInfo
 * as length-delimited sub-messages, and their own Read and Write handle the inner fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace game_common.net_msg
{
    /// <summary>
    /// Uses field numbers 3 and 4 only, so fields 1 or 2 arriving on the wire fall to the default
    /// branch and are skipped.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgResponseLoadOver")]
    public class MsgResponseLoadOver : ProtoBuf.Net.Msg
    {

        [ProtoMember(3, IsRequired = false, Name = @"framestart", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint framestart = default(uint);

        [ProtoMember(4, IsRequired = false, Name = @"frameleft", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint frameleft = default(uint);

        public MsgResponseLoadOver()
        {
            // Fixed identifier stored in the inherited _MsgId; every class in this file assigns a
            // different value.
            _MsgId = 3926199910;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            int key;
            // ReadFieldHeader yields the next field number, or 0 at the end of the current
            // message, which ends the loop.
            while ((key = reader.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 3:
                        // A repeated field 3 overwrites the earlier value, so the last occurrence
                        // wins.
                        framestart = reader.ReadUInt32();
                        break;

                    case 4:
                        frameleft = reader.ReadUInt32();
                        break;

                    default:
                        // Unknown fields are skipped rather than rejected, so a sender that adds
                        // fields still decodes here.
                        reader.SkipField();
                        break;
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Zero is the default and is left off the wire; the reader keeps the initializer's
            // zero, so an omitted field and an explicit zero decode the same way.
            if (framestart != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(framestart, writer);
            }
            if (frameleft != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(frameleft, writer);
            }
        }
    }

    [Serializable, ProtoContract(Name = @"MsgNotifyInviteEnterDungeon")]
    public class MsgNotifyInviteEnterDungeon : ProtoBuf.Net.Msg
    {

        [ProtoMember(1, IsRequired = false, Name = @"dungeonid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint dungeonid = default(uint);

        [ProtoMember(2, IsRequired = false, Name = @"lineid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint lineid = default(uint);

        [ProtoMember(3, IsRequired = false, Name = @"ip", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string ip = "";

        [ProtoMember(4, IsRequired = false, Name = @"port", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint port = default(uint);

        public MsgNotifyInviteEnterDungeon()
        {
            _MsgId = 3154577213;
        }

        /// <summary>
        /// Reads four fields: varints for 1, 2 and 4, and a length-delimited string for 3.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            int key;
            while ((key = reader.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                        dungeonid = reader.ReadUInt32();
                        break;

                    case 2:
                        lineid = reader.ReadUInt32();
                        break;

                    case 3:
                        ip = reader.ReadString();
                        break;

                    case 4:
                        port = reader.ReadUInt32();
                        break;

                    default:
                        reader.SkipField();
                        break;
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (dungeonid != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(dungeonid, writer);
            }
            if (lineid != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(lineid, writer);
            }
            // The empty string is the default and is not written, so a message with no ip set
            // carries no field 3.
            if (ip != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(ip, writer);
            }
            if (port != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(port, writer);
            }
        }
    }

    [Serializable, ProtoContract(Name = @"MsgRequestLeaveDungeon")]
    public class MsgRequestLeaveDungeon : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Has no fields, so both Read and Write below are empty and the message body carries
        /// nothing.
        /// </summary>
        public MsgRequestLeaveDungeon()
        {
            _MsgId = 3370057849;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    [Serializable, ProtoContract(Name = @"MsgResponseLeaveDungeon")]
    public class MsgResponseLeaveDungeon : ProtoBuf.Net.Msg
    {

        /// <summary>
        /// Empty when no reason is set; an empty value is omitted from the wire by Write.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"failreason", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string failreason = "";

        public MsgResponseLeaveDungeon()
        {
            _MsgId = 967366690;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            int key;
            while ((key = reader.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                        failreason = reader.ReadString();
                        break;

                    default:
                        reader.SkipField();
                        break;
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (failreason != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(failreason, writer);
            }
        }
    }

    [Serializable, ProtoContract(Name = @"MsgNotifyPlayerAdd")]
    public class MsgNotifyPlayerAdd : ProtoBuf.Net.Msg
    {

        /// <summary>
        /// Repeated field 1, where each element is its own length-delimited DungeonPlayerInfo. The
        /// lists are readonly and created here, and Read appends without clearing, so reading twice
        /// into one instance accumulates entries.
        /// </summary>
        [ProtoMember(1, Name = @"data", DataFormat = DataFormat.Default)]
        public readonly List<game_common.net_msg.DungeonPlayerInfo> data = new List<game_common.net_msg.DungeonPlayerInfo>();

        [ProtoMember(2, Name = @"destroyed_items", DataFormat = DataFormat.TwosComplement)]
        public readonly List<uint> destroyed_items = new List<uint>();

        [ProtoMember(3, Name = @"pick_items", DataFormat = DataFormat.Default)]
        public readonly List<game_common.net_msg.PickItemInfo> pick_items = new List<game_common.net_msg.PickItemInfo>();

        [ProtoMember(4, Name = @"crewinfos", DataFormat = DataFormat.Default)]
        public readonly List<game_common.net_msg.DungeonCrewInfo> crewinfos = new List<game_common.net_msg.DungeonCrewInfo>();

        public MsgNotifyPlayerAdd()
        {
            _MsgId = 70740378;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            int key;
            while ((key = reader.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                        // Keeps the field number so TryReadFieldHeader can consume consecutive
                        // field-1 entries in this one pass; a field 1 that reappears after other
                        // fields re-enters this case and keeps appending.
                        int num = reader.FieldNumber;
                        do
                        {
                            // StartSubItem limits the reader to this element's length prefix, so
                            // playerInfo.Read stops at the element's end; EndSubItem then returns
                            // to the outer message.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            game_common.net_msg.DungeonPlayerInfo playerInfo = new game_common.net_msg.DungeonPlayerInfo();

                            playerInfo.Read(reader);
                            data.Add(playerInfo);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        while (reader.TryReadFieldHeader(num));
                        break;

                    case 2:
                        // Field 2 accepts both encodings: unpacked, where each value has its own
                        // varint header, or packed, where one length-delimited block holds several
                        // varints. For example, values 5 and 7 unpacked arrive as two field-2
                        // headers, while packed they arrive as one header with a two-byte payload.
                        if (reader.WireType != WireType.String)
                        {
                            // Stores the field number so the loop keeps reading while the next
                            // header is also field 2.
                            int num2 = reader.FieldNumber;
                            do
                            {
                                destroyed_items.Add(reader.ReadUInt32());
                            }
                            while (reader.TryReadFieldHeader(num2));
                        }
                        else
                        {
                            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // HasSubValue reports whether varint data remains before the packed
                            // block's end; an empty block adds nothing.
                            while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader))
                                destroyed_items.Add(reader.ReadUInt32());
                            ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                        }
                        break;

                    case 3:
                        int num3 = reader.FieldNumber;
                        do
                        {
                            // Same sub-item pattern as field 1, reading each PickItemInfo inside
                            // its own length bounds.
                            ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            game_common.net_msg.PickItemInfo pickItem = new game_common.net_msg.PickItemInfo();
                            pickItem.Read(reader);
                            pick_items.Add(pickItem);
                            ProtoBuf.ProtoReader.EndSubItem(token3, reader);
                        }
                        while (reader.TryReadFieldHeader(num3));
                        break;

                    case 4:
                        int num4 = reader.FieldNumber;
                        do
                        {
                            // Same sub-item pattern again for DungeonCrewInfo entries under field
                            // 4.
                            ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            game_common.net_msg.DungeonCrewInfo crewInfo = new game_common.net_msg.DungeonCrewInfo();
                            crewInfo.Read(reader);
                            crewinfos.Add(crewInfo);
                            ProtoBuf.ProtoReader.EndSubItem(token4, reader);
                        }
                        while (reader.TryReadFieldHeader(num4));
                        break;

                    default:
                        reader.SkipField();
                        break;
                }
            }
        }
        /// <summary>
        /// Writes every element in list order; an empty list emits nothing, which the reader turns
        /// back into an empty list.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.data != null)
            {
                List<game_common.net_msg.DungeonPlayerInfo> list = this.data;
                foreach (game_common.net_msg.DungeonPlayerInfo current in list)
                {
                    // Nested messages use the String wire type, meaning length-delimited;
                    // StartSubItem and EndSubItem bracket current.Write so the element gets its
                    // length prefix.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                    current.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (destroyed_items != null)
            {
                // Unlike Read, this writes destroyed_items unpacked, one field-2 header per value.
                // Read accepts this form as well as the packed one, so a round trip through this
                // class still works.
                List<uint>.Enumerator enumerator2 = this.destroyed_items.GetEnumerator();
                while (enumerator2.MoveNext())
                {
                    uint current2 = enumerator2.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(current2, writer);
                }
            }
            if (pick_items != null)
            {
                List<game_common.net_msg.PickItemInfo> list2 = this.pick_items;
                foreach (game_common.net_msg.PickItemInfo current3 in list2)
                {
                    // PickItemInfo entries are framed as field 3 with the same length-delimited
                    // bracketing.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(current3, writer);
                    current3.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
                }
            }
            if (crewinfos != null)
            {
                List<game_common.net_msg.DungeonCrewInfo> list3 = this.crewinfos;
                foreach (game_common.net_msg.DungeonCrewInfo current4 in list3)
                {
                    // DungeonCrewInfo entries are framed as field 4 in the same way, after all
                    // field 1 to 3 entries.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(current4, writer);
                    current4.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
                }
            }
        }
    }

    [Serializable, ProtoContract(Name = @"MsgNotifyPlayerLeave")]
    public class MsgNotifyPlayerLeave : ProtoBuf.Net.Msg
    {

        /// <summary>
        /// Field 1 as a varint; zero is the default and is not transmitted.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint playerid = default(uint);

        public MsgNotifyPlayerLeave()
        {
            _MsgId = 4232283964;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            int key;
            while ((key = reader.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                        // A repeated field 1 overwrites the earlier value, so the last occurrence
                        // wins.
                        playerid = reader.ReadUInt32();
                        break;

                    default:
                        reader.SkipField();
                        break;
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Zero is omitted, so a receiver cannot tell an explicit zero from an unset playerid.
            if (playerid != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
        }
    }
}
