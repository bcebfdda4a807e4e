/*
 * Defines the friend and blacklist messages for the network layer, plus one method that registers
 * every one of them with a MsgFactory. Each message class stores a fixed _MsgId in its
 * constructor. It overrides Read and Write to move its public fields to and from the protobuf wire
 * format by hand, through protobuf-net's ProtoReader and ProtoWriter. Write omits any scalar equal
 * to its default and any null nested object. Each Read that has fields walks field headers and
 * skips numbers it does not know. Nested FriendData, PlayerFriends and PlayerSummary values are
 * framed as length-delimited sub-items and handed to their own Read and Write.
 */
#pragma warning disable 1591, 0612, 6162
#region Designer generated code

using pb = global::ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Net;
using System;
namespace game_common.net_msg
{

    /// <summary>
    /// Groups the registrations for the message classes below, so a caller can add all of them to
    /// one factory with a single call.
    /// </summary>
    public class Friends_register
    {
        /// <summary>
        /// Calls RegCreator once per message class in this file, 18 calls for 18 classes; a message
        /// class added here is not registered by this method until a matching line is added.
        /// </summary>
        public static void Register(ProtoBuf.Net.MsgFactory factory)
        {
            factory.RegCreator<MsgRequestAddFriend>();
            factory.RegCreator<MsgResponseAddFriend>();
            factory.RegCreator<MsgRequestRemoveFriend>();
            factory.RegCreator<MsgResponseRemoveFriend>();
            factory.RegCreator<MsgRequestAddBlacklist>();
            factory.RegCreator<MsgResponseAddBlacklist>();
            factory.RegCreator<MsgRequestRemoveBlacklist>();
            factory.RegCreator<MsgResponseRemoveBlacklist>();
            factory.RegCreator<MsgRequestFriends>();
            factory.RegCreator<MsgNotifyFriends>();
            factory.RegCreator<MsgNotifyContact>();
            factory.RegCreator<MsgRequestFriendSummary>();
            factory.RegCreator<MsgResponseFriendSummary>();
            factory.RegCreator<MsgRequestFriendSummaryByName>();
            factory.RegCreator<MsgResponseFriendSummaryByName>();
            factory.RegCreator<MsgNotifyFollowed>();
            factory.RegCreator<MsgRequestSummaryList>();
            factory.RegCreator<MsgResponseSummaryList>();
        }
    }

#region Messages
    /// <summary>
    /// Carries a single player id on field 1 and nothing else.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestAddFriend")]
    public class MsgRequestAddFriend : ProtoBuf.Net.Msg
    {

        /// <summary>
        /// TwosComplement makes protobuf-net write the uint as a plain varint, so ids below 128
        /// take one byte and ids at or above 2^28 take five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;
        /// <summary>
        /// Each constructor in this file stores a different literal in the inherited _MsgId;
        /// several of them exceed int.MaxValue, so _MsgId must be wider than int for this to
        /// compile.
        /// </summary>
        public MsgRequestAddFriend() { _MsgId = 4115934023; }

        #region Read and Write Methods
        /// <summary>
        /// Fields are applied in stream order, so if field 1 appears twice the later value wins;
        /// nothing is cleared first, so on a reused instance an absent field keeps its earlier
        /// value.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        this.playerid = reader.ReadUInt32();
                        break;
                    // Unknown field numbers are consumed and dropped, so a body carrying extra
                    // fields still reads; the dropped data is not kept for a later Write.
                    default: reader.SkipField(); break;
                }
            }
        }

        /// <summary>
        /// A playerid of 0 writes nothing and gives an empty body, which reads back as 0 because
        /// that is the field's initial value; playerid 150 encodes as 08 96 01, key 0x08 being (1
        /// &lt;&lt; 3) | 0 for field 1, Variant.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.playerid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.playerid, writer);
            }
        }
        #endregion
    }

    /// <summary>
    /// Pairs an optional FriendData on field 1 with a fail_id on field 2; either, both or neither
    /// may appear on the wire, since Write drops a null data and a zero fail_id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseAddFriend")]
    public class MsgResponseAddFriend : ProtoBuf.Net.Msg
    {

        /// <summary>
        /// DataFormat.Default on a class-typed member means a nested message encoded as a
        /// length-delimited sub-item.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FriendData data;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"fail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint fail_id;
        public MsgResponseAddFriend() { _MsgId = 1059298711; }

        #region Read and Write Methods
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        // StartSubItem reads the length prefix and limits the reader to it, so the
                        // nested Read stops at the end of this FriendData and does not consume the
                        // outer fields; EndSubItem must follow to close that limit.
                        global::ProtoBuf.SubItemToken token_data = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // An existing data object is reused, so a second field-1 entry, or Read on
                        // a reused instance, merges into the earlier FriendData instead of
                        // replacing it.
                        if (this.data == null)
                            this.data = new FriendData();
                        this.data.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_data, reader);
                        break;
                    case 2:
                        this.fail_id = reader.ReadUInt32();
                        break;
                    default: reader.SkipField(); break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // WireType.String is protobuf's length-delimited wire type; StartSubItem opens the
            // length frame and EndSubItem completes it after data.Write has emitted the nested
            // fields, so the two calls must stay paired around that Write.
            if (this.data != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token_data = global::ProtoBuf.ProtoWriter.StartSubItem(this.data, writer);
                this.data.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_data, writer);
            }
            // Only a nonzero fail_id is sent, so an absent field and a fail_id of 0 read back the
            // same.
            if (this.fail_id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.fail_id, writer);
            }
        }
        #endregion
    }

    /// <summary>
    /// Same single-field layout as MsgRequestAddFriend; for the same playerid the two encode to
    /// identical bodies, and only their _MsgId differs.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestRemoveFriend")]
    public class MsgRequestRemoveFriend : ProtoBuf.Net.Msg
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;
        public MsgRequestRemoveFriend() { _MsgId = 2461568563; }

        #region Read and Write Methods
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        this.playerid = reader.ReadUInt32();
                        break;
                    default: reader.SkipField(); break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.playerid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.playerid, writer);
            }
        }
        #endregion
    }

    /// <summary>
    /// Unlike MsgResponseAddFriend, field 1 here is a plain playerid rather than a nested
    /// FriendData, with fail_id again on field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseRemoveFriend")]
    public class MsgResponseRemoveFriend : ProtoBuf.Net.Msg
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"fail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint fail_id;
        public MsgResponseRemoveFriend() { _MsgId = 1674532456; }

        #region Read and Write Methods
        /// <summary>
        /// Both cases read varints, so fields 1 and 2 may arrive in either order and are still
        /// assigned correctly.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        this.playerid = reader.ReadUInt32();
                        break;
                    case 2:
                        this.fail_id = reader.ReadUInt32();
                        break;
                    default: reader.SkipField(); break;
                }
            }
        }

        /// <summary>
        /// Writes field 1 before field 2; with playerid 0 and fail_id 3 the body is just 10 03, key
        /// 0x10 being (2 &lt;&lt; 3) | 0.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.playerid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.playerid, writer);
            }
            if (this.fail_id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.fail_id, writer);
            }
        }
        #endregion
    }

    /// <summary>
    /// Same layout and encoding as MsgRequestAddFriend, with its own _MsgId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestAddBlacklist")]
    public class MsgRequestAddBlacklist : ProtoBuf.Net.Msg
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;
        public MsgRequestAddBlacklist() { _MsgId = 1486962025; }

        #region Read and Write Methods
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        this.playerid = reader.ReadUInt32();
                        break;
                    default: reader.SkipField(); break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.playerid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.playerid, writer);
            }
        }
        #endregion
    }

    /// <summary>
    /// Same FriendData plus fail_id layout as MsgResponseAddFriend, with its own _MsgId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseAddBlacklist")]
    public class MsgResponseAddBlacklist : ProtoBuf.Net.Msg
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FriendData data;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"fail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint fail_id;
        public MsgResponseAddBlacklist() { _MsgId = 2849432882; }

        #region Read and Write Methods
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        // As in the other sub-message reads, the length frame opened here bounds
                        // FriendData.Read, and the matching EndSubItem returns the reader to the
                        // outer message.
                        global::ProtoBuf.SubItemToken token_data = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (this.data == null)
                            this.data = new FriendData();
                        this.data.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_data, reader);
                        break;
                    case 2:
                        this.fail_id = reader.ReadUInt32();
                        break;
                    default: reader.SkipField(); break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.data != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token_data = global::ProtoBuf.ProtoWriter.StartSubItem(this.data, writer);
                this.data.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_data, writer);
            }
            if (this.fail_id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.fail_id, writer);
            }
        }
        #endregion
    }

    /// <summary>
    /// Same single playerid layout as the other requests that carry one id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestRemoveBlacklist")]
    public class MsgRequestRemoveBlacklist : ProtoBuf.Net.Msg
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;
        public MsgRequestRemoveBlacklist() { _MsgId = 1905597309; }

        #region Read and Write Methods
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        this.playerid = reader.ReadUInt32();
                        break;
                    default: reader.SkipField(); break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.playerid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.playerid, writer);
            }
        }
        #endregion
    }

    /// <summary>
    /// Same playerid plus fail_id layout as MsgResponseRemoveFriend.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseRemoveBlacklist")]
    public class MsgResponseRemoveBlacklist : ProtoBuf.Net.Msg
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"fail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint fail_id;
        public MsgResponseRemoveBlacklist() { _MsgId = 2533126485; }

        #region Read and Write Methods
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        this.playerid = reader.ReadUInt32();
                        break;
                    case 2:
                        this.fail_id = reader.ReadUInt32();
                        break;
                    default: reader.SkipField(); break;
                }
            }
        }

        /// <summary>
        /// A message with both fields at 0 encodes as an empty body.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.playerid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.playerid, writer);
            }
            if (this.fail_id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.fail_id, writer);
            }
        }
        #endregion
    }

    /// <summary>
    /// Has no fields, so its body is zero bytes long and its _MsgId is all it carries.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestFriends")]
    public class MsgRequestFriends : ProtoBuf.Net.Msg
    {

        public MsgRequestFriends() { _MsgId = 1512359647; }

        #region Read and Write Methods
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
        #endregion
    }

    /// <summary>
    /// Wraps one PlayerFriends on field 1; a null friends writes an empty body, which reads back
    /// with friends still null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgNotifyFriends")]
    public class MsgNotifyFriends : ProtoBuf.Net.Msg
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerFriends friends;
        public MsgNotifyFriends() { _MsgId = 2263467141; }

        #region Read and Write Methods
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        global::ProtoBuf.SubItemToken token_friends = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // A PlayerFriends is only created when none is present: Read on a new
                        // message allocates one, and Read on a reused message merges into the old
                        // one.
                        if (this.friends == null)
                            this.friends = new PlayerFriends();
                        this.friends.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_friends, reader);
                        break;
                    default: reader.SkipField(); break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.friends != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token_friends = global::ProtoBuf.ProtoWriter.StartSubItem(this.friends, writer);
                this.friends.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_friends, writer);
            }
        }
        #endregion
    }

    /// <summary>
    /// Carries one FriendData, the same nested type the add responses use, but without a fail_id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgNotifyContact")]
    public class MsgNotifyContact : ProtoBuf.Net.Msg
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FriendData data;
        public MsgNotifyContact() { _MsgId = 3949286100; }

        #region Read and Write Methods
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        global::ProtoBuf.SubItemToken token_data = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (this.data == null)
                            this.data = new FriendData();
                        this.data.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_data, reader);
                        break;
                    default: reader.SkipField(); break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.data != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token_data = global::ProtoBuf.ProtoWriter.StartSubItem(this.data, writer);
                this.data.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_data, writer);
            }
        }
        #endregion
    }

    /// <summary>
    /// Same single playerid layout as the other one-id requests.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestFriendSummary")]
    public class MsgRequestFriendSummary : ProtoBuf.Net.Msg
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;
        public MsgRequestFriendSummary() { _MsgId = 1006488346; }

        #region Read and Write Methods
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        this.playerid = reader.ReadUInt32();
                        break;
                    default: reader.SkipField(); break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.playerid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.playerid, writer);
            }
        }
        #endregion
    }

    /// <summary>
    /// Returns an optional PlayerSummary with two uint fields; every field is optional on the wire
    /// and falls back to null or 0 when absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseFriendSummary")]
    public class MsgResponseFriendSummary : ProtoBuf.Net.Msg
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"summary", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerSummary summary;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"fail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint fail_id;

        /// <summary>
        /// online is a uint, not a bool; any nonzero value is sent as is, and 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint online;
        public MsgResponseFriendSummary() { _MsgId = 3350541502; }

        #region Read and Write Methods
        /// <summary>
        /// Case 1 merges into an existing summary like the other nested reads, while cases 2 and 3
        /// overwrite the scalar each time they appear.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        global::ProtoBuf.SubItemToken token_summary = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (this.summary == null)
                            this.summary = new PlayerSummary();
                        this.summary.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_summary, reader);
                        break;
                    case 2:
                        this.fail_id = reader.ReadUInt32();
                        break;
                    case 3:
                        this.online = reader.ReadUInt32();
                        break;
                    default: reader.SkipField(); break;
                }
            }
        }

        /// <summary>
        /// Writes in field order; with summary null, fail_id 3 and online 1 the body is 10 03 18
        /// 01, key 0x18 being (3 &lt;&lt; 3) | 0.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.summary != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token_summary = global::ProtoBuf.ProtoWriter.StartSubItem(this.summary, writer);
                this.summary.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_summary, writer);
            }
            if (this.fail_id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.fail_id, writer);
            }
            if (this.online != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.online, writer);
            }
        }
        #endregion
    }

    /// <summary>
    /// Carries a name on field 1 instead of a numeric id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestFriendSummaryByName")]
    public class MsgRequestFriendSummaryByName : ProtoBuf.Net.Msg
    {

        /// <summary>
        /// DataFormat.Default on a string means UTF-8 bytes behind a length prefix, under the
        /// length-delimited wire type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name = string.Empty;
        public MsgRequestFriendSummaryByName() { _MsgId = 3095378530; }

        #region Read and Write Methods
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        // ReadString replaces the whole name; unlike the nested fields, a repeated
                        // field 1 is not merged, and the last one wins.
                        this.name = reader.ReadString();
                        break;
                    default: reader.SkipField(); break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // The string != operator compares contents, so any empty name is skipped; the name
            // "ab" encodes as 0A 02 61 62, key 0x0A being (1 << 3) | 2.
            if (this.name != string.Empty)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.name, writer);
            }
        }
        #endregion
    }

    /// <summary>
    /// Field layout matches MsgResponseFriendSummary exactly, so the two classes encode identical
    /// bodies and only the _MsgId set here differs.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseFriendSummaryByName")]
    public class MsgResponseFriendSummaryByName : ProtoBuf.Net.Msg
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"summary", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerSummary summary;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"fail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint fail_id;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint online;
        public MsgResponseFriendSummaryByName() { _MsgId = 317248624; }

        #region Read and Write Methods
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        global::ProtoBuf.SubItemToken token_summary = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (this.summary == null)
                            this.summary = new PlayerSummary();
                        this.summary.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_summary, reader);
                        break;
                    case 2:
                        this.fail_id = reader.ReadUInt32();
                        break;
                    case 3:
                        this.online = reader.ReadUInt32();
                        break;
                    default: reader.SkipField(); break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.summary != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token_summary = global::ProtoBuf.ProtoWriter.StartSubItem(this.summary, writer);
                this.summary.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_summary, writer);
            }
            if (this.fail_id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.fail_id, writer);
            }
            if (this.online != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.online, writer);
            }
        }
        #endregion
    }

    /// <summary>
    /// Carries one PlayerSummary on field 1, with no fail_id or online flag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgNotifyFollowed")]
    public class MsgNotifyFollowed : ProtoBuf.Net.Msg
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"summary", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerSummary summary;
        public MsgNotifyFollowed() { _MsgId = 3826849264; }

        #region Read and Write Methods
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        global::ProtoBuf.SubItemToken token_summary = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (this.summary == null)
                            this.summary = new PlayerSummary();
                        this.summary.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_summary, reader);
                        break;
                    default: reader.SkipField(); break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.summary != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token_summary = global::ProtoBuf.ProtoWriter.StartSubItem(this.summary, writer);
                this.summary.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_summary, writer);
            }
        }
        #endregion
    }

    /// <summary>
    /// Carries a list of player ids on repeated field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestSummaryList")]
    public class MsgRequestSummaryList : ProtoBuf.Net.Msg
    {

        /// <summary>
        /// No IsRequired or DefaultValue here: a repeated field has no default, and an empty list
        /// is simply absent from the body.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public readonly global::System.Collections.Generic.List<uint> playerid = new global::System.Collections.Generic.List<uint>();
        public MsgRequestSummaryList() { _MsgId = 2948267472; }

        #region Read and Write Methods
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        // Accepts both wire forms of a repeated uint: one Variant entry per value,
                        // or a packed run of varints under a single length-delimited header.
                        if (reader.WireType != global::ProtoBuf.WireType.String)
                        {
                            // length receives the current field number; TryReadFieldHeader(length)
                            // consumes the next header only if it has that same number, so
                            // adjacent field-1 values are read here and any other header is left
                            // for the outer loop.
                            int length = reader.FieldNumber;
                            do
                            {
                                this.playerid.Add(reader.ReadUInt32());
                            } while (reader.TryReadFieldHeader(length));
                        }
                        else
                        {
                            // For the packed form, StartSubItem bounds the run by its length, and
                            // HasSubValue reports whether another varint remains inside it; the
                            // body 0A 03 05 AC 02 adds 5 and then 300.
                            global::ProtoBuf.SubItemToken token__playerid = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                                this.playerid.Add(reader.ReadUInt32());
                            global::ProtoBuf.ProtoReader.EndSubItem(token__playerid, reader);
                        }
                        break;
                    default: reader.SkipField(); break;
                }
            }
        }

        /// <summary>
        /// Always writes the unpacked form, one header per element, keeping order and duplicates;
        /// [5, 300] becomes 08 05 08 AC 02, and an empty list writes nothing.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.playerid != null)
            {
                foreach (uint i in this.playerid)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(i, writer);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Carries a list of PlayerSummary entries on repeated field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseSummaryList")]
    public class MsgResponseSummaryList : ProtoBuf.Net.Msg
    {

        [global::ProtoBuf.ProtoMember(1, Name = @"summary", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public readonly global::System.Collections.Generic.List<PlayerSummary> summary = new global::System.Collections.Generic.List<PlayerSummary>();
        public MsgResponseSummaryList() { _MsgId = 209773569; }

        #region Read and Write Methods
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        // Unlike the single summary fields, each entry gets a new PlayerSummary,
                        // so entries never merge; adjacent field-1 entries are collected through
                        // TryReadFieldHeader, and a later group re-enters this case and is
                        // appended too.
                        int length = reader.FieldNumber;
                        do
                        {
                            var subBuilder = new PlayerSummary();
                            // Each entry is its own length-delimited frame, so the frame opened
                            // here limits subBuilder.Read to one PlayerSummary.
                            global::ProtoBuf.SubItemToken token_summary = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            subBuilder.Read(reader);
                            this.summary.Add(subBuilder);
                            global::ProtoBuf.ProtoReader.EndSubItem(token_summary, reader);

                        } while (reader.TryReadFieldHeader(length));

                        break;
                    default: reader.SkipField(); break;
                }
            }
        }

        /// <summary>
        /// Each PlayerSummary becomes a separate length-delimited field-1 entry, written in list
        /// order, which is the form Read's loop collects.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.summary != null)
            {
                foreach (PlayerSummary i in this.summary)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_summary = global::ProtoBuf.ProtoWriter.StartSubItem(i, writer);
                    i.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_summary, writer);
                }
            }
        }
        #endregion
    }

#endregion
}

#endregion

#pragma warning restore 1591, 0612, 6162
