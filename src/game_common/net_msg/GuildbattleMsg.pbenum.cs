/*
 * Defines guild battle network messages as protobuf-net message classes, and registers them with a
 * message factory through the static Register method. Each message class derives from
 * ProtoBuf.Net.Msg and sets its own _MsgId constant in its constructor. Each class reads and
 * writes its own fields through a hand-written Read and Write pair rather than through reflection.
 * Several classes nest inside others as repeated length-delimited entries: player scores inside
 * guild scores, strongpoints inside cities, cities inside the two city messages, and tank states
 * inside the tank message. Write leaves out every scalar that equals its default, and Read
 * restores those defaults, so a zero or empty value cannot be told apart from an absent one.
 */
namespace game_common.net_msg {
    /// <summary>
    /// Collects the factory registrations for the guild battle message types in one static call;
    /// the instance constructor does nothing and holds no state.
    /// </summary>
    public class GuildBattleMsg_register {
        public GuildBattleMsg_register() {
        }
        /// <summary>
        /// Calls RegCreator once per message type, passing the type as the generic argument, so the
        /// given factory can build instances of it. Element types such as GBStrongPointInfo,
        /// GBCityInfo and GBTankState are registered alongside the outer messages. Register keeps
        /// no state, so a second call repeats every registration on the same factory.
        /// </summary>
        public static void Register(ProtoBuf.Net.MsgFactory factory) {
            factory.RegCreator<MsgGuildBattle1Match>();
            factory.RegCreator<MsgGBPlayerScore>();
            factory.RegCreator<MsgGBGuildScores>();
            factory.RegCreator<MsgIsGuildBattleTime>();
            factory.RegCreator<GBStrongPointInfo>();
            factory.RegCreator<GBCityInfo>();
            factory.RegCreator<MsgGBCityInfo>();
            factory.RegCreator<MsgGBGetCityOccupyInfo>();
            factory.RegCreator<GBTankState>();
            factory.RegCreator<MsgGBTankState>();
            factory.RegCreator<MsgJoinGuildBattle2>();
            factory.RegCreator<MsgCancelJoinGB2>();
            factory.RegCreator<MsgNotifyGBListSize>();
            factory.RegCreator<MsgGBFixTankCost>();
            factory.RegCreator<MsgGBFixTank>();
            factory.RegCreator<MsgStrongPointLost>();
            factory.RegCreator<MsgStrongPointAlert>();
        }
    }
    /// <summary>
    /// Three optional scalar fields with no nesting. A new instance has an empty fail_reason and
    /// zero option and quest_id, which is exactly what Write turns into an empty body.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "MsgGuildBattle1Match")]
    public class MsgGuildBattle1Match : ProtoBuf.Net.Msg {
        public MsgGuildBattle1Match() {
            // Every class here assigns its own fixed _MsgId, inherited from Msg, in its
            // constructor, so an instance carries its identifier before any field is read.
            _MsgId = 3523179418;
        }
        /// <summary>
        /// Field 1 travels as a length-delimited UTF-8 string; the empty string is never written.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"fail_reason", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string fail_reason = string.Empty;
        /// <summary>
        /// Field 2 is written as a plain varint, because TwosComplement applies no zigzag step to
        /// an unsigned value. For example, option 300 goes out as header byte 16 (field 2 shifted
        /// left by 3, wire type 0) followed by AC 02.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"option", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint option = default(uint);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"quest_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint quest_id = default(uint);
        /// <summary>
        /// Reads field headers until ReadFieldHeader returns 0 at the end of this message's bytes,
        /// and assigns each value by its field number. If a field appears twice, the last value
        /// wins; fields that never arrive keep their initializer values.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader) {
            int fh;
            while ((fh = reader.ReadFieldHeader()) > 0) {
                switch(fh) {
                    // Unknown field numbers are skipped rather than rejected, so input carrying
                    // extra fields still decodes. Putting the default label first does not change
                    // the matching.
                    default:
                    reader.SkipField();
                    break;
                    
                    case 1:
                    fail_reason = reader.ReadString();
                    break;
                    
                    case 2:
                    option = reader.ReadUInt32();
                    break;
                    
                    case 3:
                    quest_id = reader.ReadUInt32();
                    break;
                    
                }
            }
        }
        /// <summary>
        /// Writes fields in ascending number order, and only those that differ from their defaults.
        /// An instance with "" and 0 and 0 therefore produces no bytes, and reading those no bytes
        /// gives back the same three defaults.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
            if (fail_reason != string.Empty) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(fail_reason, writer);
            }
            if (option != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(option, writer);
            }
            if (quest_id != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(quest_id, writer);
            }
        }
        
    }
    
    /// <summary>
    /// Five scalar fields. Besides being a message of its own, this class is the element type of
    /// MsgGBGuildScores.players, where it is framed as a nested length-delimited item.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "MsgGBPlayerScore")]
    public class MsgGBPlayerScore : ProtoBuf.Net.Msg {
        public MsgGBPlayerScore() {
            _MsgId = 3939432680;
        }
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid = default(uint);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name = string.Empty;
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"score", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint score = default(uint);
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"hasowncityid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint hasowncityid = default(uint);
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"newgetcityid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint newgetcityid = default(uint);
        /// <summary>
        /// When this message is nested, the sub-item bound set by the caller's StartSubItem makes
        /// ReadFieldHeader return 0 at the end of this player's bytes. The loop stops there, not at
        /// the end of the outer message.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader) {
            int fh;
            while ((fh = reader.ReadFieldHeader()) > 0) {
                switch(fh) {
                    default:
                    reader.SkipField();
                    break;
                    
                    case 1:
                    playerid = reader.ReadUInt32();
                    break;
                    
                    case 2:
                    name = reader.ReadString();
                    break;
                    
                    case 3:
                    score = reader.ReadUInt32();
                    break;
                    
                    case 4:
                    hasowncityid = reader.ReadUInt32();
                    break;
                    
                    case 5:
                    newgetcityid = reader.ReadUInt32();
                    break;
                    
                }
            }
        }
        /// <summary>
        /// For example, playerid 7 with an empty name and all other values zero writes only header
        /// byte 8 and the byte 7, two bytes in all.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
            if (playerid != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (name != string.Empty) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(name, writer);
            }
            if (score != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(score, writer);
            }
            if (hasowncityid != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(hasowncityid, writer);
            }
            if (newgetcityid != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(newgetcityid, writer);
            }
        }
        
    }
    
    /// <summary>
    /// Holds a guild's name and score together with a repeated list of MsgGBPlayerScore entries,
    /// which are read and written through their own Read and Write.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "MsgGBGuildScores")]
    public class MsgGBGuildScores : ProtoBuf.Net.Msg {
        public MsgGBGuildScores() {
            _MsgId = 1575142696;
        }
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"guildname", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string guildname = string.Empty;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"guildscore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint guildscore = default(uint);
        /// <summary>
        /// The list is readonly and created with the instance, so callers fill it with Add instead
        /// of replacing it. Read appends to whatever the list already holds and never clears it.
        /// </summary>
        [ProtoBuf.ProtoMember(3, Name = @"players", DataFormat = ProtoBuf.DataFormat.Default)]
        public readonly System.Collections.Generic.List<MsgGBPlayerScore> players = new System.Collections.Generic.List<MsgGBPlayerScore>();
        public override void Read(ProtoBuf.ProtoReader reader) {
            int fh;
            while ((fh = reader.ReadFieldHeader()) > 0) {
                switch(fh) {
                    default:
                    reader.SkipField();
                    break;
                    
                    case 1:
                    guildname = reader.ReadString();
                    break;
                    
                    case 2:
                    guildscore = reader.ReadUInt32();
                    break;
                    
                    case 3:
                    // Saves the current field number so that the do-while keeps taking entries
                    // while the next header is also field 3. TryReadFieldHeader leaves a different
                    // header for the outer loop. If entries are interleaved with other fields, a
                    // later pass through this case handles each run, and entries are still
                    // appended in arrival order.
                    int fieldNumber3 = reader.FieldNumber;
                    do {
                        // StartSubItem limits reading to this entry's length-prefixed bytes and
                        // returns a token. EndSubItem must receive that token after the nested
                        // Read so that the outer read position moves past the entry.
                        var st31 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        MsgGBPlayerScore v31 = new MsgGBPlayerScore();
                        v31.Read(reader);
                        players.Add(v31);
                        ProtoBuf.ProtoReader.EndSubItem(st31, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber3));
                    break;
                    
                }
            }
        }
        /// <summary>
        /// Each player gets its own field 3 header, byte 26 (3 shifted left by 3, plus wire type
        /// 2), followed by its own framed body. An empty list writes nothing for this field.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
            if (guildname != string.Empty) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(guildname, writer);
            }
            if (guildscore != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(guildscore, writer);
            }
            if (players != null) {
                foreach (var msgSub31 in players) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem bracket the nested Write so the player's bytes
                    // are framed with a length prefix. The end call must come after the nested
                    // Write and use the token from the matching start.
                    var st31 = ProtoBuf.ProtoWriter.StartSubItem(msgSub31, writer);
                    msgSub31.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(st31, writer);
                }
            }
        }
        
    }
    
    /// <summary>
    /// A single unsigned field. Because a zero is never written, a gbvalue of 0 is sent as an empty
    /// body and read back as 0.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "MsgIsGuildBattleTime")]
    public class MsgIsGuildBattleTime : ProtoBuf.Net.Msg {
        public MsgIsGuildBattleTime() {
            _MsgId = 917937471;
        }
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gbvalue", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint gbvalue = default(uint);
        public override void Read(ProtoBuf.ProtoReader reader) {
            int fh;
            while ((fh = reader.ReadFieldHeader()) > 0) {
                switch(fh) {
                    default:
                    reader.SkipField();
                    break;
                    
                    case 1:
                    gbvalue = reader.ReadUInt32();
                    break;
                    
                }
            }
        }
        /// <summary>
        /// Follows the same skip-if-default rule, so any nonzero gbvalue costs one header byte plus
        /// its varint bytes.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
            if (gbvalue != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(gbvalue, writer);
            }
        }
        
    }
    
    /// <summary>
    /// Five unsigned fields, used as the element type of GBCityInfo.strongpoints. On the nested
    /// path, GBCityInfo builds the instance itself and calls Read directly inside the sub-item
    /// bounds.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "GBStrongPointInfo")]
    public class GBStrongPointInfo : ProtoBuf.Net.Msg {
        public GBStrongPointInfo() {
            _MsgId = 1653953036;
        }
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"spid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint spid = default(uint);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"hp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint hp = default(uint);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"attacknum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint attacknum = default(uint);
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"defensenum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint defensenum = default(uint);
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"dungeonid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint dungeonid = default(uint);
        /// <summary>
        /// Dispatches each of the five fields by number in the same way as the other messages.
        /// Repeated headers overwrite earlier values, and unknown numbers are skipped.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader) {
            int fh;
            while ((fh = reader.ReadFieldHeader()) > 0) {
                switch(fh) {
                    default:
                    reader.SkipField();
                    break;
                    
                    case 1:
                    spid = reader.ReadUInt32();
                    break;
                    
                    case 2:
                    hp = reader.ReadUInt32();
                    break;
                    
                    case 3:
                    attacknum = reader.ReadUInt32();
                    break;
                    
                    case 4:
                    defensenum = reader.ReadUInt32();
                    break;
                    
                    case 5:
                    dungeonid = reader.ReadUInt32();
                    break;
                    
                }
            }
        }
        /// <summary>
        /// For example, spid 2 and hp 50 with the other values zero writes 8, 2, 16, 50: four
        /// bytes, with the three zero fields left out.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
            if (spid != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(spid, writer);
            }
            if (hp != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(hp, writer);
            }
            if (attacknum != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(attacknum, writer);
            }
            if (defensenum != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(defensenum, writer);
            }
            if (dungeonid != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(dungeonid, writer);
            }
        }
        
    }
    
    /// <summary>
    /// Describes one city with scalar fields, a repeated strongpoints list and a second string. It
    /// is itself nested inside MsgGBCityInfo and MsgGBGetCityOccupyInfo, so a strongpoint on the
    /// wire sits two frames deep.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "GBCityInfo")]
    public class GBCityInfo : ProtoBuf.Net.Msg {
        public GBCityInfo() {
            _MsgId = 2844339609;
        }
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cityid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint cityid = default(uint);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"guildname", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string guildname = string.Empty;
        [ProtoBuf.ProtoMember(3, Name = @"strongpoints", DataFormat = ProtoBuf.DataFormat.Default)]
        public readonly System.Collections.Generic.List<GBStrongPointInfo> strongpoints = new System.Collections.Generic.List<GBStrongPointInfo>();
        
        /// <summary>
        /// Field 4 has a higher number than the repeated field 3, so Write emits it after every
        /// strongpoint entry. Read accepts it in any position because it dispatches on the field
        /// number.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"allienceguild", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string allienceguild = string.Empty;
        public override void Read(ProtoBuf.ProtoReader reader) {
            int fh;
            while ((fh = reader.ReadFieldHeader()) > 0) {
                switch(fh) {
                    default:
                    reader.SkipField();
                    break;
                    
                    case 1:
                    cityid = reader.ReadUInt32();
                    break;
                    
                    case 2:
                    guildname = reader.ReadString();
                    break;
                    
                    case 3:
                    // Same pattern as the player list: consume consecutive field 3 entries, each
                    // framed by StartSubItem and EndSubItem, and leave any other header to the
                    // outer loop.
                    int fieldNumber3 = reader.FieldNumber;
                    do {
                        var st31 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        GBStrongPointInfo v31 = new GBStrongPointInfo();
                        v31.Read(reader);
                        strongpoints.Add(v31);
                        ProtoBuf.ProtoReader.EndSubItem(st31, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber3));
                    break;
                    
                    case 4:
                    allienceguild = reader.ReadString();
                    break;
                    
                }
            }
        }
        /// <summary>
        /// For example, cityid 4, an empty guildname, one strongpoint whose only nonzero value is
        /// spid 1, and an empty allienceguild write 8, 4, then 26, 2, 8, 1: the header, the length
        /// and the nested spid.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
            if (cityid != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(cityid, writer);
            }
            if (guildname != string.Empty) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(guildname, writer);
            }
            if (strongpoints != null) {
                foreach (var msgSub31 in strongpoints) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    var st31 = ProtoBuf.ProtoWriter.StartSubItem(msgSub31, writer);
                    msgSub31.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(st31, writer);
                }
            }
            if (allienceguild != string.Empty) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(allienceguild, writer);
            }
        }
        
    }
    /// <summary>
    /// Carries two independent repeated fields: bare city ids at field 1 and full GBCityInfo
    /// entries at field 2. The code does not relate the two lists by index or by count.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "MsgGBCityInfo")]
    public class MsgGBCityInfo : ProtoBuf.Net.Msg {
        public MsgGBCityInfo() {
            _MsgId = 2215878699;
        }
        /// <summary>
        /// Repeated unsigned field 1, readonly and created with the instance, with values kept in
        /// arrival order.
        /// </summary>
        [ProtoBuf.ProtoMember(1, Name = @"cityid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public readonly System.Collections.Generic.List<uint> cityid = new System.Collections.Generic.List<uint>();
        
        [ProtoBuf.ProtoMember(2, Name = @"citys", DataFormat = ProtoBuf.DataFormat.Default)]
        public readonly System.Collections.Generic.List<GBCityInfo> citys = new System.Collections.Generic.List<GBCityInfo>();
        public override void Read(ProtoBuf.ProtoReader reader) {
            int fh;
            while ((fh = reader.ReadFieldHeader()) > 0) {
                switch(fh) {
                    default:
                    reader.SkipField();
                    break;
                    
                    case 1:
                    // Accepts both encodings of a repeated varint field. In the packed form, one
                    // length-delimited header wraps all the values; in the unpacked form, each
                    // value has its own header. For example, ids 5 and 7 arrive packed as 10, 2,
                    // 5, 7 and unpacked as 8, 5, 8, 7, and both append 5 and then 7.
                    if (reader.WireType == ProtoBuf.WireType.String) {
                        var newfieldTok11 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue reports whether bytes remain inside the packed block, so
                        // varints are read until the block's length is used up. An empty packed
                        // block adds nothing.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                            cityid.Add(reader.ReadUInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(newfieldTok11, reader);
                    } else {
                        // In the unpacked form, the first value's header has already been read.
                        // The loop reads that value, then keeps going while the next header is
                        // also field 1.
                        int fieldNumber1 = reader.FieldNumber;
                        do {
                            cityid.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber1));
                    }
                    break;
                    
                    case 2:
                    // City entries use the same consecutive-entry loop, and each GBCityInfo reads
                    // its own nested strongpoints inside its bounds.
                    int fieldNumber2 = reader.FieldNumber;
                    do {
                        var st22 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        GBCityInfo v22 = new GBCityInfo();
                        v22.Read(reader);
                        citys.Add(v22);
                        ProtoBuf.ProtoReader.EndSubItem(st22, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber2));
                    break;
                    
                }
            }
        }
        /// <summary>
        /// Write always uses the unpacked form, one header per id, so the packed branch in Read is
        /// reached only by input that arrives in the packed form.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
            if (cityid != null) {
                foreach (uint value in cityid) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
                }
            }
            if (citys != null) {
                foreach (var msgSub22 in citys) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    var st22 = ProtoBuf.ProtoWriter.StartSubItem(msgSub22, writer);
                    msgSub22.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(st22, writer);
                }
            }
        }
        
    }
    
    
    /// <summary>
    /// Holds only a repeated list of GBCityInfo entries, at field number 1 rather than the field 2
    /// that MsgGBCityInfo uses for its city list.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "MsgGBGetCityOccupyInfo")]
    public class MsgGBGetCityOccupyInfo : ProtoBuf.Net.Msg {
        public MsgGBGetCityOccupyInfo() {
            _MsgId = 637207523;
        }
        [ProtoBuf.ProtoMember(1, Name = @"citys", DataFormat = ProtoBuf.DataFormat.Default)]
        public readonly System.Collections.Generic.List<GBCityInfo> citys = new System.Collections.Generic.List<GBCityInfo>();
        public override void Read(ProtoBuf.ProtoReader reader) {
            int fh;
            while ((fh = reader.ReadFieldHeader()) > 0) {
                switch(fh) {
                    default:
                    reader.SkipField();
                    break;
                    
                    case 1:
                    // Reads consecutive field 1 entries as framed GBCityInfo items and appends
                    // them to citys in order.
                    int fieldNumber1 = reader.FieldNumber;
                    do {
                        var st11 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        GBCityInfo v11 = new GBCityInfo();
                        v11.Read(reader);
                        citys.Add(v11);
                        ProtoBuf.ProtoReader.EndSubItem(st11, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber1));
                    break;
                    
                }
            }
        }
        /// <summary>
        /// Writes one field 1 header, byte 10, and one framed body per city. An empty list produces
        /// an empty message.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
            if (citys != null) {
                foreach (var msgSub11 in citys) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    var st11 = ProtoBuf.ProtoWriter.StartSubItem(msgSub11, writer);
                    msgSub11.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(st11, writer);
                }
            }
        }
        
    }
    
    /// <summary>
    /// Four unsigned fields for one tank, used as the element type of MsgGBTankState.tanks. The
    /// code keeps no relation between hp and maxhp; each is sent as given.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "GBTankState")]
    public class GBTankState : ProtoBuf.Net.Msg {
        public GBTankState() {
            _MsgId = 1238985037;
        }
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"tanktype", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint tanktype = default(uint);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"hp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint hp = default(uint);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"maxhp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint maxhp = default(uint);
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"fixtime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint fixtime = default(uint);
        /// <summary>
        /// Assigns each field by number until the end of the enclosing bound. A tank read on the
        /// nested path therefore stops at its own length prefix.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader) {
            int fh;
            while ((fh = reader.ReadFieldHeader()) > 0) {
                switch(fh) {
                    default:
                    reader.SkipField();
                    break;
                    
                    case 1:
                    tanktype = reader.ReadUInt32();
                    break;
                    
                    case 2:
                    hp = reader.ReadUInt32();
                    break;
                    
                    case 3:
                    maxhp = reader.ReadUInt32();
                    break;
                    
                    case 4:
                    fixtime = reader.ReadUInt32();
                    break;
                    
                }
            }
        }
        /// <summary>
        /// For example, hp 0 and maxhp 100 write only field 3 (header 24, then 100). The reader
        /// sees hp as 0 because the field is absent.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
            if (tanktype != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(tanktype, writer);
            }
            if (hp != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(hp, writer);
            }
            if (maxhp != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(maxhp, writer);
            }
            if (fixtime != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(fixtime, writer);
            }
        }
        
    }
    
    /// <summary>
    /// Wraps a repeated list of GBTankState entries at field 1 and has no scalar fields.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "MsgGBTankState")]
    public class MsgGBTankState : ProtoBuf.Net.Msg {
        public MsgGBTankState() {
            _MsgId = 1822105952;
        }
        [ProtoBuf.ProtoMember(1, Name = @"tanks", DataFormat = ProtoBuf.DataFormat.Default)]
        public readonly System.Collections.Generic.List<GBTankState> tanks = new System.Collections.Generic.List<GBTankState>();
        /// <summary>
        /// Reads consecutive field 1 entries into the tanks list, and appends them without clearing
        /// entries already present.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader) {
            int fh;
            while ((fh = reader.ReadFieldHeader()) > 0) {
                switch(fh) {
                    default:
                    reader.SkipField();
                    break;
                    
                    case 1:
                    int fieldNumber1 = reader.FieldNumber;
                    do {
                        var st11 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        GBTankState v11 = new GBTankState();
                        v11.Read(reader);
                        tanks.Add(v11);
                        ProtoBuf.ProtoReader.EndSubItem(st11, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber1));
                    break;
                    
                }
            }
        }
        /// <summary>
        /// Each tank is written with header byte 10 and a framed body. The order of tanks on the
        /// wire matches list order, and Read restores that order.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
            if (tanks != null) {
                foreach (var msgSub11 in tanks) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    var st11 = ProtoBuf.ProtoWriter.StartSubItem(msgSub11, writer);
                    msgSub11.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(st11, writer);
                }
            }
        }

    }
}
