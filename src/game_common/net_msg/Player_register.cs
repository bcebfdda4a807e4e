/*
 * Carries the server-list, server-switch, line-switch and password-change messages, plus a static
 * step that registers message types with a MsgFactory. Each message class sets a fixed _MsgId in
 * its constructor and overrides Read and Write against the protobuf-net reader and writer. Write
 * leaves out default-valued scalars and empty strings. Read walks field headers until the current
 * bounds end and skips unmapped tags. ServerStateForClient is the shared entry type:
 * MsgResponseCheckServer and MsgRecommendedServer each hold a list of them, written and read one
 * length-delimited sub-item per entry. RecentData's Read accepts its uint list either packed or as
 * separate entries.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{ 
/// <summary>
/// One entry in a server list, holding an id, a name, an address, a port, an online count, two
/// flags and a level; it is nested inside the list messages below and read through their sub-item
/// bounds.
/// </summary>
[System.Serializable]
[ProtoContract(Name = "ServerStateForClient")]
 public class ServerStateForClient : Msg
{
    
    /// <summary>
    /// The uint fields use varint encoding on tags 1, 4, 5 and 8, and a zero in any of them is not
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint id = default(uint);
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string ip = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint port = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"onlinenumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint onlinenumber = default(uint);
    /// <summary>
    /// The bool fields are written as varints, with false left out; ReadBoolean turns any nonzero
    /// varint into true.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"islastlogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool islastlogin = default(bool);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"hasfriend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool hasfriend = default(bool);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint level = default(uint);

    /// <summary>
    /// The id is fixed per type, so every entry carries the same _MsgId regardless of which server
    /// it describes.
    /// </summary>
    public ServerStateForClient()
    {
        this._MsgId = 1883308089;
    }
	
    /// <summary>
    /// When this runs as a list entry, ReadFieldHeader returns 0 at the entry's length limit, which
    /// ends this loop without consuming the next entry's header.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        while (true)
        {
            int field = reader.ReadFieldHeader();
            if (field <= 0) break;
            switch (field)
            {
                case 1:
                    this.id = reader.ReadUInt32();
                    break;
                case 2:
                    this.name = reader.ReadString();
                    break;
                case 3:
                    this.ip = reader.ReadString();
                    break;
                case 4:
                    this.port = reader.ReadUInt32();
                    break;
                case 5:
                    this.onlinenumber = reader.ReadUInt32();
                    break;
                case 6:
                    this.islastlogin = reader.ReadBoolean();
                    break;
                case 7:
                    this.hasfriend = reader.ReadBoolean();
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
	
    /// <summary>
    /// For example, an entry with id = 2, name = "" and port = 80, with every other field left at
    /// its default, writes only tag 1 with 2 and tag 4 with 80.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
        if(this.id != default(uint))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(this.id, writer);
        }

        if(this.name != string.Empty)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(this.name, writer);
        }

        if(this.ip != string.Empty)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(this.ip, writer);
        }

        if(this.port != default(uint))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(this.port, writer);
        }

        if(this.onlinenumber != default(uint))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(this.onlinenumber, writer);
        }

        if(this.islastlogin != default(bool))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(this.islastlogin, writer);
        }

        if(this.hasfriend != default(bool))
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(this.hasfriend, writer);
        }

        if(this.level != default(uint))
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(this.level, writer);
        }


    }
	
}
	
/// <summary>
/// A reply holding a list of ServerStateForClient entries under tag 1; the list is readonly, and
/// Read appends to it.
/// </summary>
[System.Serializable]
[ProtoContract(Name = "MsgResponseCheckServer")]
 public class MsgResponseCheckServer : Msg
{
    
    [global::ProtoBuf.ProtoMember(1, Name = @"server", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly List<ServerStateForClient> server = new List<ServerStateForClient>();

    public MsgResponseCheckServer()
    {
        this._MsgId = 3784381147;
    }
	
    /// <summary>
    /// Entries already in the list stay there, and each decoded entry is added after them.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        while (true)
        {
            int field = reader.ReadFieldHeader();
            if (field <= 0) break;
            switch (field)
            {
                case 1:
                   {
                        // The tag is kept so that consecutive tag-1 entries are read in this inner
                        // loop; if another tag appears between them, the outer loop reaches case 1
                        // again and keeps appending.
                        int field01 = reader.FieldNumber;
                        do
                        {
                            // StartSubItem bounds the reader to one entry's length, so
                            // ServerStateForClient.Read stops at that entry; EndSubItem checks
                            // that the entry was fully consumed and restores the outer limit.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            var val0 = new ServerStateForClient();
                            val0.Read(reader);
                            this.server.Add(val0);
                            ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(field01));
                    }
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }


    }
	
    public override void Write(ProtoWriter writer)
    {
        // Each entry gets its own tag-1 header and a length prefix that is filled in after the
        // entry's body is written; an empty list writes nothing.
        if(this.server != null)
        {
            List<ServerStateForClient> server_lst = this.server;
            foreach(var ele in server_lst)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(ele, writer);
                ele.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            
        }


    }
	
}
	
/// <summary>
/// Same layout as MsgResponseCheckServer (one repeated ServerStateForClient under tag 1), under a
/// different _MsgId and field name.
/// </summary>
[System.Serializable]
[ProtoContract(Name = "MsgRecommendedServer")]
 public class MsgRecommendedServer : Msg
{
    
    [global::ProtoBuf.ProtoMember(1, Name = @"recmdserver", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly List<ServerStateForClient> recmdserver = new List<ServerStateForClient>();

    public MsgRecommendedServer()
    {
        this._MsgId = 3913918051;
    }
	
    /// <summary>
    /// The decoding steps match MsgResponseCheckServer.Read: entries under tag 1 are appended to
    /// recmdserver one sub-item at a time.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        while (true)
        {
            int field = reader.ReadFieldHeader();
            if (field <= 0) break;
            switch (field)
            {
                case 1:
                   {
                        int field01 = reader.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            var val0 = new ServerStateForClient();
                            val0.Read(reader);
                            this.recmdserver.Add(val0);
                            ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(field01));
                    }
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }


    }
	
    /// <summary>
    /// Each entry is written under its own tag-1 header inside a length-delimited sub-item, so an
    /// empty list produces no bytes.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
        if(this.recmdserver != null)
        {
            List<ServerStateForClient> recmdserver_lst = this.recmdserver;
            foreach(var ele in recmdserver_lst)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(ele, writer);
                ele.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            
        }


    }
	
}
	
/// <summary>
/// Holds a repeated uint list under tag 1; Read takes it in either packed or unpacked form, while
/// Write always emits the unpacked form.
/// </summary>
[System.Serializable]
[ProtoContract(Name = "RecentData")]
 public class RecentData : Msg
{
    
    [global::ProtoBuf.ProtoMember(1, Name = @"areaid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public readonly List<uint> areaid = new List<uint>();

    public RecentData()
    {
        this._MsgId = 2364516101;
    }
	
    public override void Read(ProtoReader reader)
    {
        while (true)
        {
            int field = reader.ReadFieldHeader();
            if (field <= 0) break;
            switch (field)
            {
                case 1:
                   {
                        // A length-delimited wire type on this tag means the values are packed
                        // together inside one length prefix; any other wire type means each value
                        // came with its own header.
                        if (reader.WireType == WireType.String)
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // HasSubValue stays true while bytes remain inside the packed block
                            // and prepares the next varint read; for example, a packed block
                            // holding 3 and 7 adds 3 and then 7 and then ends.
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                this.areaid.Add(reader.ReadUInt32());
                            ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            // In unpacked form the first value follows the header just read, and
                            // further values are taken while the next header keeps tag 1.
                            int field01 = reader.FieldNumber;
                            do
                            {
                                this.areaid.Add(reader.ReadUInt32());
                            } while (reader.TryReadFieldHeader(field01));
                        }
                    }
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }


    }
	
    /// <summary>
    /// Every value is written with its own tag-1 varint header; for example, areaid [3, 7] becomes
    /// header, 3, header, 7, which Read decodes through its unpacked branch.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
        if(this.areaid != null)
        {
            List<uint> areaid_lst = this.areaid;
            foreach(var ele in areaid_lst)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(ele, writer);
            }
            
        }


    }
	
}
	
/// <summary>
/// A server target made of id, address and port; unlike ServerStateForClient, ip is on tag 2 and
/// port on tag 3 here.
/// </summary>
[System.Serializable]
[ProtoContract(Name = "MsgChangeServer")]
 public class MsgChangeServer : Msg
{
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint id = default(uint);
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string ip = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint port = default(uint);

    public MsgChangeServer()
    {
        this._MsgId = 1146723646;
    }
	
    /// <summary>
    /// Unmapped tags are skipped, and fields whose tags are absent keep their current values.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        while (true)
        {
            int field = reader.ReadFieldHeader();
            if (field <= 0) break;
            switch (field)
            {
                case 1:
                    this.id = reader.ReadUInt32();
                    break;
                case 2:
                    this.ip = reader.ReadString();
                    break;
                case 3:
                    this.port = reader.ReadUInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }


    }
	
    /// <summary>
    /// A zero id or port and an empty ip are not written, so they read back as the field
    /// initializers' values.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
        if(this.id != default(uint))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(this.id, writer);
        }

        if(this.ip != string.Empty)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(this.ip, writer);
        }

        if(this.port != default(uint))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(this.port, writer);
        }


    }
	
}
	
/// <summary>
/// Two uint fields on tags 1 and 2, both varint-encoded.
/// </summary>
[System.Serializable]
[ProtoContract(Name = "MsgPlayerChangeLine")]
 public class MsgPlayerChangeLine : Msg
{
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint playerid = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"verifycode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint verifycode = default(uint);

    public MsgPlayerChangeLine()
    {
        this._MsgId = 2251076720;
    }
	
    /// <summary>
    /// Each mapped tag overwrites its field with the value read, and any other tag is skipped.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        while (true)
        {
            int field = reader.ReadFieldHeader();
            if (field <= 0) break;
            switch (field)
            {
                case 1:
                    this.playerid = reader.ReadUInt32();
                    break;
                case 2:
                    this.verifycode = reader.ReadUInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }


    }
	
    /// <summary>
    /// A zero playerid or verifycode is not written, so the receiver sees that field as absent.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
        if(this.playerid != default(uint))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(this.playerid, writer);
        }

        if(this.verifycode != default(uint))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(this.verifycode, writer);
        }


    }
	
}
	
/// <summary>
/// Three string fields on tags 1 to 3; an empty string is not written, and on reading the field
/// keeps its "" initializer.
/// </summary>
[System.Serializable]
[ProtoContract(Name = "MsgPlayerChangePwd")]
 public class MsgPlayerChangePwd : Msg
{
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"OldPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string OldPassword = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"timeflag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string timeflag = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"NewPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string NewPassword = "";

    public MsgPlayerChangePwd()
    {
        this._MsgId = 3517208646;
    }
	
    /// <summary>
    /// Strings are assigned as they arrive, so if a tag appears more than once, the last value read
    /// replaces the earlier ones.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        while (true)
        {
            int field = reader.ReadFieldHeader();
            if (field <= 0) break;
            switch (field)
            {
                case 1:
                    this.OldPassword = reader.ReadString();
                    break;
                case 2:
                    this.timeflag = reader.ReadString();
                    break;
                case 3:
                    this.NewPassword = reader.ReadString();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }


    }
	
    /// <summary>
    /// Fields are written in tag order, and only those that are not equal to string.Empty are sent.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
        if(this.OldPassword != string.Empty)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(this.OldPassword, writer);
        }

        if(this.timeflag != string.Empty)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(this.timeflag, writer);
        }

        if(this.NewPassword != string.Empty)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(this.NewPassword, writer);
        }


    }
	
}
	
/// <summary>
/// A single string result on tag 1, left out of the output when it is empty.
/// </summary>
[System.Serializable]
[ProtoContract(Name = "MsgChangePwdResult")]
 public class MsgChangePwdResult : Msg
{
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string result = "";

    public MsgChangePwdResult()
    {
        this._MsgId = 3966416092;
    }
	
    /// <summary>
    /// Tags other than 1 are skipped, so extra fields in the input do not stop the result from
    /// being read.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        while (true)
        {
            int field = reader.ReadFieldHeader();
            if (field <= 0) break;
            switch (field)
            {
                case 1:
                    this.result = reader.ReadString();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }


    }
	
    public override void Write(ProtoWriter writer)
    {
        if(this.result != string.Empty)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(this.result, writer);
        }


    }
	
}
	 /// <summary>
	 /// Groups the registration calls for this message set in one static entry point that takes the
	 /// factory as an argument.
	 /// </summary>
	 public class Player_register
    {
        /// <summary>
        /// Calls RegCreator once per message type, in a fixed order, on the factory passed in;
        /// QuestData, BagData and MailData from the protocol file are among the types registered.
        /// </summary>
        public static void Register(MsgFactory factory)
        {
			factory.RegCreator<QuestData>();
			factory.RegCreator<BagData>();
			factory.RegCreator<MailData>();
			factory.RegCreator<BuyHeadData>();
			factory.RegCreator<FriendData>();
			factory.RegCreator<PlayerFriends>();
			factory.RegCreator<PlayerData>();
        }
    }
}
