/*
 * Holds one player's record for a frame as 33 scalar fields and one repeated field, all carried as
 * protobuf varints under field numbers 1 to 34. Read dispatches on each field header and assigns
 * only the fields present in the stream. Write emits a field only when it differs from its
 * default, so both sides share the same defaults: 0 for every uint and -1 for collide_count. The
 * repeated buf_type field is accepted in packed or unpacked form but always written unpacked.
 * Unknown fields are skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerFrameSyncInfo")]
    public class PlayerFrameSyncInfo : Msg
    {
        /// <summary>
        /// The constructor only sets the message identifier. Every field keeps its declared
        /// default, which matters because Read leaves absent fields untouched.
        /// </summary>
        public PlayerFrameSyncInfo()
		{
				_MsgId = 1666037336;
		}
        /// <summary>
        /// TwosComplement on a uint means a plain varint, so values 0 to 127 take one byte and 300
        /// takes two (0xAC 0x02). Field numbers 1 to 15 also fit their tag in one byte; for
        /// example, frameid's tag is (1 &lt;&lt; 3) | 0 = 0x08.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"frameid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint frameid = default(uint);

        /// <summary>
        /// Because Write drops zero values, a playerid of 0 is never sent, and a receiver cannot
        /// tell it apart from an absent field; the same holds for every uint field here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid = default(uint);

        /// <summary>
        /// As a uint varint, posx grows with magnitude: values from 2^21 up to 2^28 - 1 take four
        /// bytes, and anything at or above 2^28 takes the maximum of five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"posx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint posx = default(uint);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"posz", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint posz = default(uint);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"facex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint facex = default(uint);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"facez", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint facez = default(uint);

        /// <summary>
        /// cmd uses the same zero-omitted varint rule as its neighbours, so a receiver that gets no
        /// field 7 sees 0 on a fresh instance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint cmd = default(uint);

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"fire", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint fire = default(uint);

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"targetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint targetid = default(uint);

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"target_posx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint target_posx = default(uint);

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"target_posz", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint target_posz = default(uint);

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"target_facex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint target_facex = default(uint);

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"target_facez", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint target_facez = default(uint);

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"collide_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint collide_x = default(uint);

        /// <summary>
        /// collide_z, field 15, is the last field whose tag fits in a single byte; every field from
        /// 16 on costs a two-byte tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"collide_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint collide_z = default(uint);

        /// <summary>
        /// collide_count is the only signed field and the only one whose default is not 0. ZigZag
        /// maps -1 to 1, 0 to 0, 1 to 2 and -2 to 3, which keeps small negatives short. Since the
        /// default is -1, the value -1 is never sent while an explicit 0 is. Its tag is (16
        /// &lt;&lt; 3) | 0 = 128, which needs two varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"collide_count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int collide_count = -1;

        /// <summary>
        /// From pick_id onward, each field's tag takes two bytes, for example (17 &lt;&lt; 3) | 0 =
        /// 136.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"pick_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pick_id = default(uint);

        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"hit_accurate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hit_accurate = default(uint);

        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"hit_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hit_type = default(uint);

        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"aim_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint aim_id = default(uint);

        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"gun_facex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gun_facex = default(uint);

        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"gun_facez", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gun_facez = default(uint);

        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"gun_face_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gun_face_flag = default(uint);

        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"hit_position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hit_position = default(uint);

        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"uesgoldammo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uesgoldammo = default(uint);

        /// <summary>
        /// int1 to int5 are encoded exactly like the other uint fields; nothing in this class gives
        /// them any further meaning.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"int1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int1 = default(uint);

        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"int2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int2 = default(uint);

        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"int3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int3 = default(uint);

        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"int4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int4 = default(uint);

        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"int5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int5 = default(uint);

        /// <summary>
        /// As a list, buf_type has no IsRequired flag or DefaultValue. It is readonly and
        /// initialized here, so this class never reassigns it, and Read only appends to it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(31, Name=@"buf_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public readonly List<uint> buf_type = new List<uint>();
	  
        /// <summary>
        /// itemid, damage and snipestate (fields 32 to 34) follow the same zero-omitted varint
        /// rule, each with a two-byte tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint itemid = default(uint);

        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint damage = default(uint);

        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"snipestate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint snipestate = default(uint);
	        
        /// <summary>
        /// Fields may arrive in any order. If a scalar field appears more than once, the last value
        /// read wins, because each case simply overwrites its field.
        /// </summary>
        public override void Read(ProtoReader reader)
		{
			int field;
			// The loop ends when ReadFieldHeader returns 0, at the end of this message or of the
			// enclosing sub-item.
			while ((field = reader.ReadFieldHeader()) > 0)
			
				switch (field)
				{
						
                    // Each case assigns one field. Fields missing from the stream keep whatever
                    // the object already held, which on a new instance is the declared default.
                    case 1: frameid = reader.ReadUInt32(); break;
                    case 2: playerid = reader.ReadUInt32(); break;
                    case 3: posx = reader.ReadUInt32(); break;
                    case 4: posz = reader.ReadUInt32(); break;
                    case 5: facex = reader.ReadUInt32(); break;
                    case 6: facez = reader.ReadUInt32(); break;
                    case 7: cmd = reader.ReadUInt32(); break;
                    case 8: fire = reader.ReadUInt32(); break;
                    case 9: targetid = reader.ReadUInt32(); break;
                    case 10: target_posx = reader.ReadUInt32(); break;
                    case 11: target_posz = reader.ReadUInt32(); break;
                    case 12: target_facex = reader.ReadUInt32(); break;
                    case 13: target_facez = reader.ReadUInt32(); break;
                    case 14: collide_x = reader.ReadUInt32(); break;
                    case 15: collide_z = reader.ReadUInt32(); break;
                    // Hint switches the reader to ZigZag decoding before ReadInt32. Without it,
                    // the wire value 3 would come back as 3 instead of -2, and the wire value 1
                    // would read as 1 instead of -1.
                    case 16: reader.Hint(WireType.SignedVariant); collide_count = reader.ReadInt32(); break;
                    case 17: pick_id = reader.ReadUInt32(); break;
                    case 18: hit_accurate = reader.ReadUInt32(); break;
                    case 19: hit_type = reader.ReadUInt32(); break;
                    case 20: aim_id = reader.ReadUInt32(); break;
                    case 21: gun_facex = reader.ReadUInt32(); break;
                    case 22: gun_facez = reader.ReadUInt32(); break;
                    case 23: gun_face_flag = reader.ReadUInt32(); break;
                    case 24: hit_position = reader.ReadUInt32(); break;
                    case 25: uesgoldammo = reader.ReadUInt32(); break;
                    case 26: int1 = reader.ReadUInt32(); break;
                    case 27: int2 = reader.ReadUInt32(); break;
                    case 28: int3 = reader.ReadUInt32(); break;
                    case 29: int4 = reader.ReadUInt32(); break;
                    case 30: int5 = reader.ReadUInt32(); break;
                    case 31:
                        // A length-delimited header means the sender packed the values: all of
                        // them sit in one sub-item, and HasSubValue returns true until its bytes
                        // are used up. For example, a packed [5, 7] arrives as one field-31 entry
                        // of length 2 holding the bytes 5 and 7.
                        if (reader.WireType == WireType.String)
                        {
                            var tk = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                buf_type.Add(reader.ReadUInt32());
                            ProtoReader.EndSubItem(tk, reader);
                        }
                        else
                        {
                            // Otherwise each value has its own header, and the do-while reads
                            // consecutive field-31 entries. Entries that come after other fields
                            // are picked up when the outer loop returns here. Both paths append,
                            // so values from packed and unpacked runs end up in one list in
                            // arrival order.
                            int fieldNumber = reader.FieldNumber;
                            do buf_type.Add(reader.ReadUInt32()); while (reader.TryReadFieldHeader(fieldNumber));
                        }
                    break;
                    case 32:itemid = reader.ReadUInt32(); break;
                    case 33:damage = reader.ReadUInt32(); break;
                    case 34:snipestate = reader.ReadUInt32(); break;
				default:
					// Unknown field numbers are skipped, so fields this class does not know do not
					// stop the read.
					reader.SkipField();
					break;
				}
		}

        
        /// <summary>
        /// Fields are written in ascending field number, with buf_type placed between 30 and 32;
        /// Read does not depend on this order.
        /// </summary>
        public override void Write(ProtoWriter writer)
		{

		
                // Each scalar is guarded by a comparison with its default, so a fresh instance
                // with nothing set and an empty buf_type writes no bytes at all.
                if (frameid != 0)
			{
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(frameid, writer);
			}
                if (playerid != 0)
			{
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(playerid, writer);
			}
                if (posx != 0)
			{
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(posx, writer);
			}
                if (posz != 0)
			{
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(posz, writer);
			}
                if (facex != 0)
			{
                    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(facex, writer);
			}
                if (facez != 0)
			{
                    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(facez, writer);
			}
                if (cmd != 0)
			{
                    ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(cmd, writer);
			}
                if (fire != 0)
			{
                    ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(fire, writer);
			}
                if (targetid != 0)
			{
                    ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(targetid, writer);
			}
                if (target_posx != 0)
			{
                    ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(target_posx, writer);
			}
                if (target_posz != 0)
			{
                    ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(target_posz, writer);
			}
                if (target_facex != 0)
			{
                    ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(target_facex, writer);
			}
                if (target_facez != 0)
			{
                    ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(target_facez, writer);
			}
                if (collide_x != 0)
			{
                    ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(collide_x, writer);
			}
                if (collide_z != 0)
			{
                    ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(collide_z, writer);
			}
                // The guard compares with -1 rather than 0 to match collide_count's default. A
                // count of 0 is therefore sent and costs three bytes: a two-byte tag and a
                // one-byte ZigZag value.
                if (collide_count != -1)
			{
                    // The SignedVariant header makes WriteInt32 emit the ZigZag form, so -2 goes
                    // out as 3, matching the Hint in Read.
                    ProtoWriter.WriteFieldHeader(16, WireType.SignedVariant, writer);
                    ProtoWriter.WriteInt32(collide_count, writer);
			}
                if (pick_id != 0)
			{
                    ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(pick_id, writer);
			}
                if (hit_accurate != 0)
			{
                    ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(hit_accurate, writer);
			}
                if (hit_type != 0)
			{
                    ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(hit_type, writer);
			}
                if (aim_id != 0)
			{
                    ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(aim_id, writer);
			}
                if (gun_facex != 0)
			{
                    ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(gun_facex, writer);
			}
                if (gun_facez != 0)
			{
                    ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(gun_facez, writer);
			}
                if (gun_face_flag != 0)
			{
                    ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(gun_face_flag, writer);
			}
                if (hit_position != 0)
			{
                    ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(hit_position, writer);
			}
                if (uesgoldammo != 0)
			{
                    ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(uesgoldammo, writer);
			}
                if (int1 != 0)
			{
                    ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(int1, writer);
			}
                if (int2 != 0)
			{
                    ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(int2, writer);
			}
                if (int3 != 0)
			{
                    ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(int3, writer);
			}
                if (int4 != 0)
			{
                    ProtoWriter.WriteFieldHeader(29, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(int4, writer);
			}
                if (int5 != 0)
			{
                    ProtoWriter.WriteFieldHeader(30, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(int5, writer);
			}
				// buf_type is written unpacked, so each element gets its own two-byte tag (31 << 3
				// = 248). A list [5, 7] costs 6 bytes here, versus 5 bytes in the packed form that
				// Read also accepts.
				if (buf_type != null)
				{
			         foreach (var i in buf_type)
			         {
						// Elements equal to 0 are written like any other, unlike the scalar
						// fields, so zeros inside the list are kept.
						ProtoWriter.WriteFieldHeader(31, WireType.Variant, writer);
						ProtoWriter.WriteUInt32(i, writer);
					  }
				}

                // The last three fields sit after buf_type in the output and use the same non-zero
                // guard as the scalars above.
                if (itemid != 0)
                {
                    ProtoWriter.WriteFieldHeader(32, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(itemid, writer);
                }

                if (damage != 0)
                {
                    ProtoWriter.WriteFieldHeader(33, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(damage, writer);
                }

                if (snipestate != 0)
                {
                    ProtoWriter.WriteFieldHeader(34, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(snipestate, writer);
                }
		}
		
		
    }
}
