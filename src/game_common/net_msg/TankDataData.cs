/*
 * Defines three protobuf messages, a timed entry (TimeData), a tank's stats (TankData) and a
 * blueprint's upgrade figures (TankBlueprintData), each with hand-written Read and Write routines
 * over protobuf-net's ProtoReader and ProtoWriter, plus a helper for copying and merging timed
 * entries. Register hands each message type to a MsgFactory, and each constructor stores a fixed
 * _MsgId on the Msg base. Write leaves out any scalar still at its "unset" value, 0 for some
 * fields and -1 for most TankData and TankBlueprintData ints. Read leaves the field initializer in
 * place for every field missing from the stream, so an omitted field reads back as the same
 * sentinel. TankData nests TimeData records as length-delimited sub-messages in three repeated
 * fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    /// <summary>
    /// Holds the registration hook for the three message types in this file.
    /// </summary>
    public class TankData_register
    {
        /// <summary>
        /// Registers one creator per message type with the factory; a type left off this list is
        /// not registered with the factory here.
        /// </summary>
        public static void Register(MsgFactory factory)
        {
            factory.RegCreator<TimeData>();
            factory.RegCreator<TankData>();
            factory.RegCreator<TankBlueprintData>();
        }
    }
    /// <summary>
    /// A two-field record pairing an int type with a uint time; TankData carries it in its three
    /// repeated lists, and TimeDataHelper copies and merges it.
    /// </summary>
    [Serializable, ProtoContract(Name = "TimeData")]
    public class TimeData : Msg
    {
        /// <summary>
        /// Every instance gets the same fixed message id, which keeps it apart from the other two
        /// message types in this file.
        /// </summary>
        public TimeData()
        {
            this._MsgId = 2349897358u;
        }

        /// <summary>
        /// Field 1 has a default of 0, so Write omits it when it is 0, and an absent field 1 leaves
        /// it at 0 on read.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type;

        [ProtoMember(2, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint time;

        /// <summary>
        /// Reads field headers until ReadFieldHeader returns 0, which marks the end of the stream
        /// or of the current sub-item, and stores each known field number in its member.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            int i;
            // The loop has no other exit, so nested use depends on the caller's StartSubItem to
            // bound the read to this record's bytes.
            while ((i = reader.ReadFieldHeader()) > 0)
            {
                switch (i)
                {
                    case 1: type = reader.ReadInt32(); break;
                    case 2: time = reader.ReadUInt32(); break;
                    // Unknown field numbers are skipped, so a stream from a newer layout with
                    // extra fields still decodes the two known ones.
                    default: reader.SkipField(); break;
                }
            }

        }

        /// <summary>
        /// Writes field 1 and then field 2, each only when non-zero; an all-zero record writes no
        /// bytes at all, and reading that back gives the same zeros.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A type of 0 is never sent, and on read it falls back to its initial 0, so it still
            // round-trips.
            if (this.type != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.type, writer);
            }
            if (this.time != default(uint))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.time, writer);
            }
        }
    }

    /// <summary>
    /// A tank's full state on the wire: 27 scalar ints and uints in fields 1 to 16 and 20 to 30,
    /// and three repeated TimeData lists in fields 17 to 19.
    /// </summary>
    [Serializable, ProtoContract(Name = "TankData")]
    public class TankData : Msg
    {
        /// <summary>
        /// Sets this message's fixed id on the base; the field initializers below also run before
        /// Read fills anything in.
        /// </summary>
        public TankData()
        {
            this._MsgId = 2254115878u;
        }

        /// <summary>
        /// Unlike most of the ints that follow, type uses 0 as its unset value, in the initializer,
        /// the DefaultValue attribute and Write alike.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type;

        /// <summary>
        /// -1 marks "not set": Write omits the field at -1, and a reader that gets no field 2 keeps
        /// -1, so the value cannot be told apart from an absent field.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"maxhp", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int maxhp = -1;

        [ProtoMember(3, IsRequired = false, Name = @"lefthp", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int lefthp = -1;

        [ProtoMember(4, IsRequired = false, Name = @"damage", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int damage = -1;

        [ProtoMember(5, IsRequired = false, Name = @"speed_move", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int speed_move = -1;

        [ProtoMember(6, IsRequired = false, Name = @"reload_cd", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int reload_cd = -1;

        [ProtoMember(7, IsRequired = false, Name = @"rotation_body", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int rotation_body = -1;

        [ProtoMember(8, IsRequired = false, Name = @"rotation_turret", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int rotation_turret = -1;

        [ProtoMember(9, IsRequired = false, Name = @"fighting_value", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int fighting_value = -1;

        [ProtoMember(10, IsRequired = false, Name = @"level_turret", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int level_turret = -1;

        [ProtoMember(11, IsRequired = false, Name = @"level_gun", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int level_gun = -1;

        [ProtoMember(12, IsRequired = false, Name = @"level_armour", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int level_armour = -1;

        [ProtoMember(13, IsRequired = false, Name = @"level_engine", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int level_engine = -1;

        [ProtoMember(14, IsRequired = false, Name = @"level_wheel", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int level_wheel = -1;

        [ProtoMember(15, IsRequired = false, Name = @"type_curcoating", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1)]
        public int type_curcoating = -1;

        [ProtoMember(16, IsRequired = false, Name = @"type_cursign", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int type_cursign = -1;

        /// <summary>
        /// Readonly and created at construction, so the list itself is never replaced; Read only
        /// appends to it and never clears it.
        /// </summary>
        [ProtoMember(17, Name = @"time_coats", DataFormat = ProtoBuf.DataFormat.Default)]
        public readonly List<TimeData> time_coats = new List<TimeData>();

        /// <summary>
        /// Filled and written in the same way as time_coats, under field number 18.
        /// </summary>
        [ProtoMember(18, Name = @"time_signs", DataFormat = ProtoBuf.DataFormat.Default)]
        public readonly List<TimeData> time_signs = new List<TimeData>();

        /// <summary>
        /// Filled and written in the same way as time_coats, under field number 19.
        /// </summary>
        [ProtoMember(19, Name = @"time_equip", DataFormat = ProtoBuf.DataFormat.Default)]
        public readonly List<TimeData> time_equip = new List<TimeData>();

        [ProtoMember(20, IsRequired = false, Name = @"score", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int score = -1;

        [ProtoMember(21, IsRequired = false, Name = @"sumlevel", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int sumlevel = -1;

        [ProtoMember(22, IsRequired = false, Name = @"sellcoin", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int sellcoin = -1;

        [ProtoMember(23, IsRequired = false, Name = @"realfighting_value", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1)]
        public int realfighting_value = -1;

        [ProtoMember(24, IsRequired = false, Name = @"quality", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1)]
        public int quality = -1;

        [ProtoMember(25, IsRequired = false, Name = @"crit_rate", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int crit_rate = -1;

        [ProtoMember(26, IsRequired = false, Name = @"miss_rate", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int miss_rate = -1;

        [ProtoMember(27, IsRequired = false, Name = @"range", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int range = -1;

        /// <summary>
        /// Unlike the -1 sentinels above, the three uint fields use 0 as their unset value and are
        /// written only when non-zero.
        /// </summary>
        [ProtoMember(28, IsRequired = false, Name = @"expiretime", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint expiretime;

        [ProtoMember(29, IsRequired = false, Name = @"lefttimes", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint lefttimes;

        [ProtoMember(30, IsRequired = false, Name = @"boughttimes", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint boughttimes;

        /// <summary>
        /// Decodes one TankData by looping over field headers until ReadFieldHeader returns 0;
        /// scalars overwrite their members, and list fields append TimeData records in stream
        /// order.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Holds the current field number; 0 ends the loop.
            int i;
            while ((i = reader.ReadFieldHeader()) > 0)
            {
                switch (i)
                {
                    case 1: type = reader.ReadInt32(); break;
                    case 2: maxhp = reader.ReadInt32(); break;
                    case 3: lefthp = reader.ReadInt32(); break;
                    case 4: damage = reader.ReadInt32(); break;
                    case 5: speed_move = reader.ReadInt32(); break;
                    case 6: reload_cd = reader.ReadInt32(); break;
                    case 7: rotation_body = reader.ReadInt32(); break;
                    case 8: rotation_turret = reader.ReadInt32(); break;
                    case 9: fighting_value = reader.ReadInt32(); break;
                    case 10: level_turret = reader.ReadInt32(); break;
                    case 11: level_gun = reader.ReadInt32(); break;
                    case 12: level_armour = reader.ReadInt32(); break;
                    case 13: level_engine = reader.ReadInt32(); break;
                    case 14: level_wheel = reader.ReadInt32(); break;
                    case 15: type_curcoating = reader.ReadInt32(); break;
                    case 16: type_cursign = reader.ReadInt32(); break;
                    // One TimeData is decoded per field-17 header; the do/while then takes further
                    // field-17 headers that follow at once, so a run of 17s is read in one pass.
                    case 17:
                        // The field number is saved so TryReadFieldHeader below reads on only when
                        // the next header is again 17; any other header is left for the outer
                        // loop.
                        int n17 = reader.FieldNumber;
                        do
                        {
                            // StartSubItem limits the reader to this element's length-delimited
                            // bytes, so the nested Read stops at the element's end and not at the
                            // end of the whole stream.
                            SubItemToken t = ProtoReader.StartSubItem(reader);
                            // A fresh TimeData per element, so each list entry is its own object.
                            TimeData val = new TimeData();
                            val.Read(reader);
                            time_coats.Add(val);
                            // EndSubItem must pair with the token from StartSubItem; it returns
                            // the reader to the enclosing message before the next header is read.
                            ProtoReader.EndSubItem(t, reader);
                        } while (reader.TryReadFieldHeader(n17));
                        break;
                    // Same pattern as field 17, but the records go into time_signs.
                    case 18:
                        int n18 = reader.FieldNumber;
                        do
                        {
                            SubItemToken t = ProtoReader.StartSubItem(reader);
                            TimeData val = new TimeData();
                            val.Read(reader);
                            time_signs.Add(val);
                            ProtoReader.EndSubItem(t, reader);
                        } while (reader.TryReadFieldHeader(n18));
                        break;
                    // Same pattern as field 17, but the records go into time_equip.
                    case 19:
                        int n19 = reader.FieldNumber;
                        do
                        {
                            SubItemToken t = ProtoReader.StartSubItem(reader);
                            TimeData val = new TimeData();
                            val.Read(reader);
                            time_equip.Add(val);
                            ProtoReader.EndSubItem(t, reader);
                        } while (reader.TryReadFieldHeader(n19));
                        break;
                    case 20: score = reader.ReadInt32(); break;
                    case 21: sumlevel = reader.ReadInt32(); break;
                    case 22: sellcoin = reader.ReadInt32(); break;
                    case 23: realfighting_value = reader.ReadInt32(); break;
                    case 24: quality = reader.ReadInt32(); break;
                    case 25: crit_rate = reader.ReadInt32(); break;
                    case 26: miss_rate = reader.ReadInt32(); break;
                    case 27: range = reader.ReadInt32(); break;
                    // Fields 28 to 30 are read as unsigned 32-bit values into uint members.
                    case 28: expiretime = reader.ReadUInt32(); break;
                    case 29: lefttimes = reader.ReadUInt32(); break;
                    case 30: boughttimes = reader.ReadUInt32(); break;

                    // Skipping unknown fields keeps decoding going when the sender's layout has
                    // extra field numbers.
                    default: reader.SkipField(); break;
                }
            }
        }

        /// <summary>
        /// Writes fields in ascending number order: 1 to 16, then each list element as a
        /// sub-message under 17, 18 and 19, then 20 to 30, skipping every scalar at its unset
        /// value.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // type is skipped at 0, so a TankData of type 0 and one with no type field read back
            // the same.
            if (type != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.type, writer);
            }
            // Example: maxhp = 500 is written as field 2; maxhp = -1 is skipped; maxhp = -5 is
            // written, and as a two's-complement varint a negative int32 takes ten bytes on the
            // wire.
            if (maxhp != -1)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.maxhp, writer);
            }
            if (lefthp != -1)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.lefthp, writer);
            }
            if (damage != -1)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.damage, writer);
            }
            if (speed_move != -1)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.speed_move, writer);
            }
            if (reload_cd != -1)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.reload_cd, writer);
            }
            if (rotation_body != -1)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.rotation_body, writer);
            }
            if (rotation_turret != -1)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.rotation_turret, writer);
            }
            if (fighting_value != -1)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.fighting_value, writer);
            }
            if (level_turret != -1)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.level_turret, writer);
            }
            if (level_gun != -1)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.level_gun, writer);
            }
            if (level_armour != -1)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.level_armour, writer);
            }
            if (level_engine != -1)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.level_engine, writer);
            }
            if (level_wheel != -1)
            {
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.level_wheel, writer);
            }
            if (type_curcoating != -1)
            {
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.type_curcoating, writer);
            }
            if (type_cursign != -1)
            {
                ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.type_cursign, writer);
            }
            // The list fields are readonly and set in their initializers, so the null check passes
            // and an empty list simply writes nothing for field 17.
            if (time_coats != null)
            {
                foreach (TimeData val in time_coats)
                {
                    // Each element gets its own header with the length-delimited wire type, so
                    // Read handles them one header at a time in its do/while loop.
                    ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
                    // StartSubItem and EndSubItem wrap the nested Write so the writer can put the
                    // element's length before its bytes.
                    SubItemToken t = ProtoWriter.StartSubItem(val, writer);
                    // An element whose two fields are both 0 still writes a header with an empty
                    // body, so Read still adds an all-zero TimeData to the list.
                    val.Write(writer);
                    ProtoWriter.EndSubItem(t, writer);
                }
            }
            if (time_signs != null)
            {
                foreach (TimeData val in time_signs)
                {
                    ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
                    SubItemToken t = ProtoWriter.StartSubItem(val, writer);
                    val.Write(writer);
                    ProtoWriter.EndSubItem(t, writer);
                }
            }
            if (time_equip != null)
            {
                foreach (TimeData val in time_equip)
                {
                    ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                    SubItemToken t = ProtoWriter.StartSubItem(val, writer);
                    val.Write(writer);
                    ProtoWriter.EndSubItem(t, writer);
                }
            }
            // From here on the order picks up again after the lists, with fields 20 to 27 using
            // the same -1 omission as fields 2 to 16.
            if (score != -1)
            {
                ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.score, writer);
            }
            if (sumlevel != -1)
            {
                ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.sumlevel, writer);
            }
            if (sellcoin != -1)
            {
                ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.sellcoin, writer);
            }
            if (realfighting_value != -1)
            {
                ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.realfighting_value, writer);
            }
            if (quality != -1)
            {
                ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.quality, writer);
            }
            if (crit_rate != -1)
            {
                ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.crit_rate, writer);
            }
            if (miss_rate != -1)
            {
                ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.miss_rate, writer);
            }
            if (range != -1)
            {
                ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.range, writer);
            }
            // The uint fields are omitted at 0, matching their zero initializers, so expiretime,
            // lefttimes and boughttimes of 0 are never sent.
            if (expiretime != default(uint))
            {
                ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.expiretime, writer);
            }
            if (lefttimes != default(uint))
            {
                ProtoWriter.WriteFieldHeader(29, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.lefttimes, writer);
            }
            if (boughttimes != default(uint))
            {
                ProtoWriter.WriteFieldHeader(30, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.boughttimes, writer);
            }

        }
    }

    /// <summary>
    /// A ten-field message, a type and nine ints, with the same conventions as TankData: type's
    /// unset value is 0, the others use -1.
    /// </summary>
    [Serializable, ProtoContract(Name = "TankBlueprintData")]
    public class TankBlueprintData : Msg
    {
        /// <summary>
        /// Sets the fixed message id for blueprints; the field initializers put the -1 defaults in
        /// place before any Read.
        /// </summary>
        public TankBlueprintData()
        {
            this._MsgId = 3805727805u;
        }

        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type;

        /// <summary>
        /// level_damage through level_reload_cd are fields 2 to 5, each -1 until set or read.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"level_damage", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int level_damage = -1;

        [ProtoMember(3, IsRequired = false, Name = @"level_maxhp", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int level_maxhp = -1;

        [ProtoMember(4, IsRequired = false, Name = @"level_speed_move", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int level_speed_move = -1;

        [ProtoMember(5, IsRequired = false, Name = @"level_reload_cd", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int level_reload_cd = -1;

        /// <summary>
        /// update_damage through update_reload_cd are fields 6 to 9, following the same -1 sentinel
        /// rule as the level fields.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"update_damage", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1)]
        public int update_damage = -1;

        [ProtoMember(7, IsRequired = false, Name = @"update_maxhp", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int update_maxhp = -1;

        [ProtoMember(8, IsRequired = false, Name = @"update_speed_move", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int update_speed_move = -1;

        [ProtoMember(9, IsRequired = false, Name = @"update_reload_cd", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int update_reload_cd = -1;

        /// <summary>
        /// needcoin is field 10, the last one, and is likewise omitted at -1.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = @"needcoin", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int needcoin = -1;

        /// <summary>
        /// Flat decode with no nested messages: each known field number overwrites one member, and
        /// all others are skipped.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            int i;
            while ((i = reader.ReadFieldHeader()) > 0)
            {
                switch (i)
                {
                    case 1: type = reader.ReadInt32(); break;
                    case 2: level_damage = reader.ReadInt32(); break;
                    case 3: level_maxhp = reader.ReadInt32(); break;
                    case 4: level_speed_move = reader.ReadInt32(); break;
                    case 5: level_reload_cd = reader.ReadInt32(); break;
                    case 6: update_damage = reader.ReadInt32(); break;
                    case 7: update_maxhp = reader.ReadInt32(); break;
                    case 8: update_speed_move = reader.ReadInt32(); break;
                    case 9: update_reload_cd = reader.ReadInt32(); break;
                    case 10: needcoin = reader.ReadInt32(); break;

                    default: reader.SkipField(); break;
                }
            }
        }

        /// <summary>
        /// Writes fields 1 to 10 in order, leaving out type at 0 and every other field at -1.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (type != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.type, writer);
            }
            if (level_damage != -1)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.level_damage, writer);
            }
            if (level_maxhp != -1)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.level_maxhp, writer);
            }
            if (level_speed_move != -1)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.level_speed_move, writer);
            }
            if (level_reload_cd != -1)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.level_reload_cd, writer);
            }
            if (update_damage != -1)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.update_damage, writer);
            }
            if (update_maxhp != -1)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.update_maxhp, writer);
            }
            if (update_speed_move != -1)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.update_speed_move, writer);
            }
            if (update_reload_cd != -1)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.update_reload_cd, writer);
            }
            if (needcoin != -1)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.needcoin, writer);
            }
        }
    }

    #region helpers
    /// <summary>
    /// Static helpers for TimeData records, one that overwrites both fields and one that overwrites
    /// only non-zero fields.
    /// </summary>
    public class TimeDataHelper
    {
        /// <summary>
        /// 复制数据 dest=src
        /// </summary>
        public static void Copy(TimeData dest, TimeData src)
        {
            // Copies both fields without regard to value, so zeros in src do overwrite dest.
            dest.type = src.type;
            dest.time = src.time;
        }

        /// <summary>
        /// 合并数据，src为增量  dest=dest+src
        /// </summary>
        public static void Merge(TimeData dest, TimeData src)
        {
            // Only non-zero src fields replace dest's; for example dest {type 3, time 100} merged
            // with src {type 0, time 250} gives {type 3, time 250}, so Merge can never set a field
            // back to 0.
            if (src.type != default(int))
            { dest.type = src.type; }
            // The same rule for time: a src time of 0 leaves dest.time as it was.
            if (src.time != default(uint))
            { dest.time = src.time; }
        }
    }
    #endregion helpers
}
