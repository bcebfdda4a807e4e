/*
 * Network message carrying four unsigned numbers and two strings, encoded by hand-written protobuf
 * Read and Write methods on ProtoReader and ProtoWriter. The constructor fixes the message id and
 * empties both strings. Read fills fields by tag number in whatever order they arrive, and Write
 * emits them in tag order 1 to 6, leaving out zeros and empty strings, so a round trip restores
 * the same values.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name="MsgBecomeVipNotice")]
    public class MsgBecomeVipNotice : Msg
    {
        /// <summary>
        /// Tags do not follow declaration order: the uints use 1, 3, 4 and 5, and the strings use 2
        /// and 6. TwosComplement here means a plain varint.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="playerid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint playerid;
        [ProtoMember(3, IsRequired=false, Name="viplevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint viplevel;
        [ProtoMember(4, IsRequired=false, Name="noticetemplate", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint noticetemplate;
        [ProtoMember(5, IsRequired=false, Name="playerlevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint playerlevel;
        [ProtoMember(2, IsRequired=false, Name="playername", DataFormat=DataFormat.Default), DefaultValue("")]
        public string playername;
        [ProtoMember(6, IsRequired=false, Name="guildname", DataFormat=DataFormat.Default), DefaultValue("")]
        public string guildname;

        /// <summary>
        /// The strings start as empty rather than null so that Write's comparison with string.Empty
        /// skips them; _MsgId is inherited from Msg.
        /// </summary>
        public MsgBecomeVipNotice()
        {
            this.playername = string.Empty;
            this._MsgId = 702601296;
            this.guildname = string.Empty;
        }

        /// <summary>
        /// Loops until ReadFieldHeader returns 0 or less at the end of the message. A tag seen
        /// twice overwrites the earlier value. Tags other than 1 to 6 are skipped, so extra fields
        /// from a newer sender do not break parsing.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            while (true)
            {
                int field = reader.ReadFieldHeader();
                if (field <= 0)
                {
                    break;
                }
                switch (field)
                {
                    case 1:
                    {
                        this.playerid = reader.ReadUInt32();
                        break;
                    }
                    case 2:
                    {
                        this.playername = reader.ReadString();
                        break;
                    }
                    case 3:
                    {
                        this.viplevel = reader.ReadUInt32();
                        break;
                    }
                    case 4:
                    {
                        this.noticetemplate = reader.ReadUInt32();
                        break;
                    }
                    case 5:
                    {
                        this.playerlevel = reader.ReadUInt32();
                        break;
                    }
                    case 6:
                    {
                        this.guildname = reader.ReadString();
                        break;
                    }
                    default:
                    {
                        reader.SkipField();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each field is written only when it differs from its default, matching the DefaultValue
        /// attributes; for example, viplevel 0 produces no bytes and reads back as 0.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.playerid != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.playerid, writer);
            }
            // String != compares contents, so any empty string is skipped.
            if (this.playername != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(this.playername, writer);
            }
            if (this.viplevel != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.viplevel, writer);
            }
            if (this.noticetemplate != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.noticetemplate, writer);
            }
            if (this.playerlevel != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.playerlevel, writer);
            }
            if (this.guildname != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(this.guildname, writer);
            }
        }
    }
}
