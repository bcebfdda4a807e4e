/*
 * Defines two protobuf messages for player account data, plus a routine that registers the account
 * message types with a ProtoBuf.Net.MsgFactory. Each message class derives from Msg, puts its own
 * fixed identifier into the inherited _MsgId when constructed, and encodes its public fields by
 * hand in Read and Write using protobuf-net's ProtoReader and ProtoWriter. Write emits a field
 * only when its value differs from that field's default. Read assigns only the fields found on the
 * wire, so a missing field keeps whatever value the instance already held. PlayerInfo nests
 * TankData sub-messages, while TankSummary has fields whose default is -1 rather than zero.
 */
namespace game_common.net_msg
{
    using System;
    using ProtoBuf;
    using ProtoBuf.Net;
    using System.ComponentModel;

	/// <summary>
	/// Holds the single static entry point that tells a message factory about every account-related
	/// message type listed below.
	/// </summary>
	public class PlayerMsg_register
    {
        /// <summary>
        /// Registers one creator per message type, in a fixed sequence, by calling RegCreator once
        /// for each type on the supplied factory. A new message class in this group needs its own
        /// line here, or the factory will not know about it.
        /// </summary>
        public static void Register(ProtoBuf.Net.MsgFactory factory)
        {
            factory.RegCreator<game_common.net_msg.PlayerInfo>();
            factory.RegCreator<game_common.net_msg.TankSummary>();
            factory.RegCreator<game_common.net_msg.PlayerSummary>();
            factory.RegCreator<game_common.net_msg.MsgNewHand>();
            factory.RegCreator<game_common.net_msg.MsgChat>();
            factory.RegCreator<game_common.net_msg.MsgRequestVoice>();
            factory.RegCreator<game_common.net_msg.MsgResponseVoice>();
            factory.RegCreator<game_common.net_msg.MsgClientChatLog>();
            factory.RegCreator<game_common.net_msg.MsgUpdatePlayer>();
            factory.RegCreator<game_common.net_msg.MsgPayNotice>();
            factory.RegCreator<game_common.net_msg.MsgChangeName>();
            factory.RegCreator<game_common.net_msg.MsgChangeHeadType>();
            factory.RegCreator<game_common.net_msg.MsgChangeNameNeedMoney>();
            factory.RegCreator<game_common.net_msg.MsgExchangePrize>();
            factory.RegCreator<game_common.net_msg.MsgServerReturn>();
            factory.RegCreator<game_common.net_msg.MsgClientReturn>();
            factory.RegCreator<game_common.net_msg.MsgOldInfo>();
            factory.RegCreator<game_common.net_msg.MsgRefresh>();
            factory.RegCreator<game_common.net_msg.MsgResponseRefresh>();
            factory.RegCreator<game_common.net_msg.MsgReconnect>();
            factory.RegCreator<game_common.net_msg.MsgUpdateQuestInfo>();
            factory.RegCreator<game_common.net_msg.MsgGetQuestReward>();
            factory.RegCreator<game_common.net_msg.MsgNewbieGuild>();
            factory.RegCreator<game_common.net_msg.MsgReqCriticalEle>();
            factory.RegCreator<game_common.net_msg.MsgResponCriticalEle>();
            factory.RegCreator<game_common.net_msg.MsgBuyEnergy>();
            factory.RegCreator<game_common.net_msg.MsgGetLevelReward>();
            factory.RegCreator<game_common.net_msg.MsgNewMail>();
            factory.RegCreator<game_common.net_msg.MsgGetMailReward>();
            factory.RegCreator<game_common.net_msg.MsgMailInfo>();
            factory.RegCreator<game_common.net_msg.MsgOffLineReward>();
            factory.RegCreator<game_common.net_msg.MsgClientReady>();
            factory.RegCreator<game_common.net_msg.MsgDailySign>();
            factory.RegCreator<game_common.net_msg.MsgServerTime>();
            factory.RegCreator<game_common.net_msg.MsgClientError>();
            factory.RegCreator<game_common.net_msg.MsgUpdateBagInfo>();
            factory.RegCreator<game_common.net_msg.MsgUseItem>();
            factory.RegCreator<game_common.net_msg.MsgPlayerGuideStep>();
            factory.RegCreator<game_common.net_msg.MsgRequestStoreInfo>();
            factory.RegCreator<game_common.net_msg.MsgResponseStoreInfo>();
            factory.RegCreator<game_common.net_msg.MsgChangeSignInfo>();
            factory.RegCreator<game_common.net_msg.MsgRequestGoldLock>();
            factory.RegCreator<game_common.net_msg.MsgMonthCardState>();
            factory.RegCreator<game_common.net_msg.MsgRecommendFriends>();
            factory.RegCreator<game_common.net_msg.SevenQuestData>();
            factory.RegCreator<game_common.net_msg.MsgSevenQuestState>();
            factory.RegCreator<game_common.net_msg.MsgGetSevenQuestReward>();
            factory.RegCreator<game_common.net_msg.MsgGetBuyHeadData>();
            factory.RegCreator<game_common.net_msg.MsgCustomHeadTypeInfo>();
            factory.RegCreator<game_common.net_msg.MsgUseCustomHeadType>();
            factory.RegCreator<game_common.net_msg.MsgAuditingHeadType>();
            factory.RegCreator<game_common.net_msg.MsgAskPictureData>();
            factory.RegCreator<game_common.net_msg.MsgNotifyAuditingHeadType>();
            factory.RegCreator<game_common.net_msg.MsgPaySuccess>();

		}
	}

	/// <summary>
	/// Player profile message covering identity, currencies, progression, guild standing and two
	/// nested TankData records. Every scalar defaults to zero and every string to empty, and Write
	/// leaves out any field still at that default.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PlayerInfo")]
    public class PlayerInfo : Msg
    {

        /// <summary>
        /// Sets the message identifier for this type. Every PlayerInfo instance carries the same
        /// value from construction onward.
        /// </summary>
        public PlayerInfo()
        {
            this._MsgId = 1159722995u;
        }

        /// <summary>
        /// The uint fields use plain varints: ReadUInt32 and WriteUInt32 in the handwritten code
        /// below must stay matched to these field numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint playerid;

        /// <summary>
        /// Initialised to string.Empty rather than null, so a message that never receives field 2
        /// still has a usable name, and Write's comparison against string.Empty treats it as
        /// absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string name = string.Empty;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint gender;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="gmflag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint gmflag;

        /// <summary>
        /// Signed field. Through WriteInt32 a negative value goes out as a two's-complement varint,
        /// which for int32 takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="bornplace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int bornplace;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint level;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="headtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint headtype;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="goldnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint goldnum;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="coinnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint coinnum;

        /// <summary>
        /// A double. Write sends it as Fixed64 through WriteDouble, and Read uses ReadDouble, so
        /// both sides use eight raw bytes regardless of the DataFormat named in the attribute.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0D)]
        public double experience;

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int energy;

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="curtanktype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int curtanktype;

        /// <summary>
        /// Nested message, null until Read meets field 13 or a caller assigns one. Write skips it
        /// entirely while it is null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="tankdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public TankData tankdata;

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int score;

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name="cal_energy_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint cal_energy_time;

        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name="guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string guild_name = string.Empty;

        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name="apply_guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string apply_guild = string.Empty;

        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name="viplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint viplevel;

        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name="vipexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint vipexp;

        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name="guild_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint guild_point;

        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name="joinguild", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint joinguild;

        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name="canjoinguildtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint canjoinguildtime;

        /// <summary>
        /// Second nested TankData, handled exactly like tankdata but under field 23, with its own
        /// sub-item bracket in both Read and Write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name="tanksuperdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public TankData tanksuperdata;

        /// <summary>
        /// Decodes fields in whatever order they arrive, assigning each known field number to its
        /// member. It does not clear members first, so reusing an instance merges new data over
        /// old. For example, a stream with only field 2 leaves playerid at its previous value.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the input, or at the end of the current
            // sub-item, which ends the loop.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    // Unknown field numbers are skipped rather than rejected, so data from a
                    // sender with extra fields can still be read. The position of the default
                    // label among the cases has no effect in C#.
                    default:
                    {
                        reader.SkipField();
                        break;
                    }
                    case 1:
                    {
                        playerid = reader.ReadUInt32();
                        break;
                    }
                    case 2:
                    {
                        name = reader.ReadString();
                        break;
                    }
                    case 3:
                    {
                        gender = reader.ReadUInt32();
                        break;
                    }
                    case 4:
                    {
                        gmflag = reader.ReadUInt32();
                        break;
                    }
                    case 5:
                    {
                        bornplace = reader.ReadInt32();
                        break;
                    }
                    case 6:
                    {
                        level = reader.ReadUInt32();
                        break;
                    }
                    case 7:
                    {
                        headtype = reader.ReadUInt32();
                        break;
                    }
                    case 8:
                    {
                        goldnum = reader.ReadUInt32();
                        break;
                    }
                    case 9:
                    {
                        coinnum = reader.ReadUInt32();
                        break;
                    }
                    case 10:
                    {
                        experience = reader.ReadDouble();
                        break;
                    }
                    case 11:
                    {
                        energy = reader.ReadInt32();
                        break;
                    }
                    case 12:
                    {
                        curtanktype = reader.ReadInt32();
                        break;
                    }
                    case 13:
                    {
                        // StartSubItem reads the length prefix and limits the reader to the nested
                        // bytes, so the inner Read loop stops at the sub-message's end. The
                        // returned token must be handed back to EndSubItem.
                        SubItemToken token_12 = ProtoReader.StartSubItem(reader);
                        // An existing TankData is reused, not replaced, so a repeated field 13
                        // merges into the same object instead of discarding the earlier one.
                        if (tankdata == null)
                        {
                            tankdata = new TankData();
                        }
                        tankdata.Read(reader);
                        // Restores the outer reader position. Skipping this call would leave the
                        // reader bounded to the nested message and break the outer loop.
                        ProtoReader.EndSubItem(token_12, reader);
                        break;
                    }
                    case 14:
                    {
                        score = reader.ReadInt32();
                        break;
                    }
                    case 15:
                    {
                        cal_energy_time = reader.ReadUInt32();
                        break;
                    }
                    case 16:
                    {
                        guild_name = reader.ReadString();
                        break;
                    }
                    case 17:
                    {
                        apply_guild = reader.ReadString();
                        break;
                    }
                    case 18:
                    {
                        viplevel = reader.ReadUInt32();
                        break;
                    }
                    case 19:
                    {
                        vipexp = reader.ReadUInt32();
                        break;
                    }
                    case 20:
                    {
                        guild_point = reader.ReadUInt32();
                        break;
                    }
                    case 21:
                    {
                        joinguild = reader.ReadUInt32();
                        break;
                    }
                    case 22:
                    {
                        canjoinguildtime = reader.ReadUInt32();
                        break;
                    }
                    case 23:
                    {
                        SubItemToken token_22 = ProtoReader.StartSubItem(reader);
                        if (tanksuperdata == null)
                        {
                            tanksuperdata = new TankData();
                        }
                        tanksuperdata.Read(reader);
                        ProtoReader.EndSubItem(token_22, reader);
                        break;
                    }

                }
            }
        }

        /// <summary>
        /// Encodes fields in ascending field-number order, writing each only when it differs from
        /// its default. A freshly constructed PlayerInfo therefore produces an empty body, and a
        /// reader on the other side sees the defaults by absence.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A zero is never sent. The receiver cannot tell "explicitly zero" from "not set",
            // since both leave the field at its initial value of 0.
            if (playerid != 0)
            {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(playerid, writer);
            }
            // C# string != compares by value, so an empty name is omitted and a non-empty one is
            // sent as a length-delimited String field.
            if (name != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }
            if (gender != 0)
            {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(gender, writer);
            }
            if (gmflag != 0)
            {
                ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(gmflag, writer);
            }
            if (bornplace != 0)
            {
                ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(bornplace, writer);
            }
            if (level != 0)
            {
                ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(level, writer);
            }
            if (headtype != 0)
            {
                ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(headtype, writer);
            }
            if (goldnum != 0)
            {
                ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(goldnum, writer);
            }
            if (coinnum != 0)
            {
                ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(coinnum, writer);
            }
            // Omitted when it compares equal to 0. A negative zero also compares equal to 0 and is
            // therefore not sent.
            if (experience != 0)
            {
                // The Fixed64 header must match WriteDouble, which writes eight bytes. Any other
                // wire type here would make the reader misparse every later field.
                ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Fixed64, writer);
                ProtoWriter.WriteDouble(experience, writer);
            }
            if (energy != 0)
            {
                ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(energy, writer);
            }
            if (curtanktype != 0)
            {
                ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(curtanktype, writer);
            }
            // Sub-messages use the String wire type, meaning length-delimited. StartSubItem
            // reserves room for the length that EndSubItem fills in once tankdata.Write has
            // finished.
            if (tankdata != null)
            {
                ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
                SubItemToken token_12 = ProtoWriter.StartSubItem(tankdata, writer);
                tankdata.Write(writer);
                ProtoWriter.EndSubItem(token_12, writer);
            }
            if (score != 0)
            {
                ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(score, writer);
            }
            if (cal_energy_time != 0)
            {
                ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(cal_energy_time, writer);
            }
            if (guild_name != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(guild_name, writer);
            }
            if (apply_guild != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(apply_guild, writer);
            }
            if (viplevel != 0)
            {
                ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(viplevel, writer);
            }
            if (vipexp != 0)
            {
                ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(vipexp, writer);
            }
            if (guild_point != 0)
            {
                ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(guild_point, writer);
            }
            if (joinguild != 0)
            {
                ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(joinguild, writer);
            }
            if (canjoinguildtime != 0)
            {
                ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(canjoinguildtime, writer);
            }
            // Same pattern as tankdata under field 23. The token from StartSubItem must be closed
            // before the method returns, so the length prefix is correct.
            if (tanksuperdata != null)
            {
                ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, writer);
                SubItemToken token_22 = ProtoWriter.StartSubItem(tanksuperdata, writer);
                tanksuperdata.Write(writer);
                ProtoWriter.EndSubItem(token_22, writer);
            }
        }
    }

	/// <summary>
	/// Compact tank description with a type, quality, coating and a fighting value. Two of its
	/// fields treat -1, not 0, as "unset".
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="TankSummary")]
    public class TankSummary : Msg
    {

        /// <summary>
        /// Assigns this type's own message identifier, distinct from PlayerInfo's.
        /// </summary>
        public TankSummary()
        {
            this._MsgId = 1900767122u;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int type;

        /// <summary>
        /// Defaults to -1 in the initializer and the attribute alike. Read therefore leaves a fresh
        /// instance at -1 when field 2 is absent, and a quality of 0 is a real value that does get
        /// sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(-1)]
        public int quality = -1;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="type_curcoating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int type_curcoating;

        /// <summary>
        /// Uses field number 23, not the next free number 4. Read's case label and Write's header
        /// both use 23, and both must change together if it moves.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name="realfighting_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(-1)]
        public int realfighting_value = -1;

        /// <summary>
        /// Same loop as PlayerInfo.Read. Only fields 1, 2, 3 and 23 are recognised; anything else
        /// is skipped.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    default:
                    {
                        reader.SkipField();
                        break;
                    }
                    case 1:
                    {
                        type = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        quality = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        type_curcoating = reader.ReadInt32();
                        break;
                    }
                    // Matches the field number declared on realfighting_value, so values sent
                    // under 23 land in that member.
                    case 23:
                    {
                        realfighting_value = reader.ReadInt32();
                        break;
                    }

                }
            }
        }

        /// <summary>
        /// Writes field 1, then 23, then 2, then 3. Protobuf readers, including Read above, accept
        /// fields in any order, so the sequence here does not affect decoding.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (type != 0)
            {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(type, writer);
            }
            // Compared with -1 rather than 0, so a fighting value of 0 is transmitted, while -1 is
            // left off and reappears on the reader through the initializer.
            if (realfighting_value != -1)
            {
                ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(realfighting_value, writer);
            }
            // Same -1 convention as realfighting_value. A negative quality other than -1, such as
            // -2, is written as a ten-byte varint.
            if (quality != -1)
            {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(quality, writer);
            }
            // Zero is the default here, as for type, so a coating of 0 is never sent.
            if (type_curcoating != 0)
            {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(type_curcoating, writer);
            }
        }
    }

}
