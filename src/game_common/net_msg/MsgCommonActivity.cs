/*
 * Carries a generic activity record: a name, an unsigned result, three ints, three strings and
 * five repeated lists of ints, strings and floats. Read walks the protobuf stream field by field,
 * assigning scalars and appending list elements. For the int and float lists, it accepts both the
 * packed form, a length-delimited block, and the unpacked form, one header per element. Write
 * emits scalars only when they differ from their defaults and writes every list unpacked, so data
 * this class writes reads back through Read's unpacked branch. Field numbers 1 to 14 must match
 * across the attributes, Read and Write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using ProtoBuf;
using ProtoBuf.Net;

using STD = System;
using SD = System.Collections.Generic;

using game_common.net_msg;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name=@"MsgCommonActivity")]
    public class MsgCommonActivity : Msg
    {
        public MsgCommonActivity()
        {
            // Fixes the inherited identifier for every instance of this message.
            _MsgId = 2806607995u;
        }

        [ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue(@"")]
        public string name = @"";

        /// <summary>
        /// An unsigned field, read with ReadUInt32 and written with WriteUInt32 as a varint; for
        /// example, 300 is encoded as the two bytes 0xAC 0x02.
        /// </summary>
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public uint result = default(uint);

        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"int1", DataFormat = DataFormat.TwosComplement)]
        public int int1 = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"int2", DataFormat = DataFormat.TwosComplement)]
        public int int2 = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"int3", DataFormat = DataFormat.TwosComplement)]
        public int int3 = default(int);

        /// <summary>
        /// The lists are readonly and created with the instance, so Read only ever appends to them.
        /// Reading into an instance whose lists already hold items keeps those items in front of
        /// the new ones.
        /// </summary>
        [ProtoMember(6, Name = @"intarray1", DataFormat = DataFormat.TwosComplement)]
        public readonly SD.List<int> intarray1 = new SD.List<int>();

        [ProtoMember(7, Name = @"intarray2", DataFormat = DataFormat.TwosComplement)]
        public readonly SD.List<int> intarray2 = new SD.List<int>();

        [ProtoMember(8, Name = @"intarray3", DataFormat = DataFormat.TwosComplement)]
        public readonly SD.List<int> intarray3 = new SD.List<int>();

        [ProtoMember(9, Name = @"intarray4", DataFormat = DataFormat.TwosComplement)]
        public readonly SD.List<int> intarray4 = new SD.List<int>();

        [DefaultValue("")]
        [ProtoMember(10, IsRequired = false, Name = @"str1", DataFormat = DataFormat.Default)]
        public string str1 = @"";

        [DefaultValue("")]
        [ProtoMember(11, IsRequired = false, Name = @"str2", DataFormat = DataFormat.Default)]
        public string str2 = @"";

        [DefaultValue("")]
        [ProtoMember(12, IsRequired = false, Name = @"str3", DataFormat = DataFormat.Default)]
        public string str3 = @"";

        /// <summary>
        /// Holds repeated strings; protobuf does not allow packing length-delimited values, so each
        /// string has its own field header.
        /// </summary>
        [ProtoMember(13, Name = @"strarray1", DataFormat = DataFormat.Default)]
        public readonly SD.List<string> strarray1 = new SD.List<string>();

        /// <summary>
        /// FixedSize makes each float a 4-byte Fixed32 value instead of a varint.
        /// </summary>
        [ProtoMember(14, Name = @"floatarray1", DataFormat = DataFormat.FixedSize)]
        public readonly SD.List<float> floatarray1 = new SD.List<float>();

        /// <summary>
        /// Consumes headers until ReadFieldHeader returns 0 at the end of the message. Scalars take
        /// the last value seen, lists accumulate every element, and unknown numbers are skipped.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        name = reader.ReadString();
                        continue;
                    case 2:
                        result = reader.ReadUInt32();
                        continue;
                    case 3:
                        int1 = reader.ReadInt32();
                        continue;
                    case 4:
                        int2 = reader.ReadInt32();
                        continue;
                    case 5:
                        int3 = reader.ReadInt32();
                        continue;
                    case 6:
                        // Wire type String on a numeric list means the packed form: one header, a
                        // length, then the values back to back. For example, [1, 2] in field 6
                        // arrives as 0x32 0x02 0x01 0x02.
                        if (reader.WireType == WireType.String)
                        {
                            // StartSubItem bounds reading to the block's declared length; the
                            // token it returns has to be handed back to EndSubItem.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // HasSubValue reports whether bytes remain inside the block, reading
                            // each as a varint.
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                intarray1.Add(reader.ReadInt32());
                            // Closes the block and returns the reader to the enclosing message;
                            // skipping this would leave the outer loop reading from the wrong
                            // position.
                            ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            // Unpacked form: the header for the first element has already been
                            // consumed, so its value is read before any further headers are
                            // checked. TryReadFieldHeader then consumes the next header only while
                            // it carries this same field number. A header for a different field
                            // ends the loop and is left for the outer switch. For example, 0x30
                            // 0x01 0x30 0x02 yields [1, 2] in one pass.
                            int fieldKey = reader.FieldNumber;
                            do
                                intarray1.Add(reader.ReadInt32());
                            while (reader.TryReadFieldHeader(fieldKey));
                        }
                        continue;
                    case 7:
                        if (reader.WireType == WireType.String)
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                intarray2.Add(reader.ReadInt32());
                            ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            int fieldKey = reader.FieldNumber;
                            do
                                intarray2.Add(reader.ReadInt32());
                            while (reader.TryReadFieldHeader(fieldKey));
                        }
                        continue;
                    case 8:
                        if (reader.WireType == WireType.String)
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                intarray3.Add(reader.ReadInt32());
                            ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            int fieldKey = reader.FieldNumber;
                            do
                                intarray3.Add(reader.ReadInt32());
                            while (reader.TryReadFieldHeader(fieldKey));
                        }
                        continue;
                    case 9:
                        if (reader.WireType == WireType.String)
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                intarray4.Add(reader.ReadInt32());
                            ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            int fieldKey = reader.FieldNumber;
                            do
                                intarray4.Add(reader.ReadInt32());
                            while (reader.TryReadFieldHeader(fieldKey));
                        }
                        continue;
                    case 10:
                        str1 = reader.ReadString();
                        continue;
                    case 11:
                        str2 = reader.ReadString();
                        continue;
                    case 12:
                        str3 = reader.ReadString();
                        continue;
                    // Strings have only the one-header-per-item form, so there is no packed branch
                    // here.
                    case 13:
                        {
                            int fieldKey = reader.FieldNumber;
                            do
                                strarray1.Add(reader.ReadString());
                            while (reader.TryReadFieldHeader(fieldKey));
                        }
                        continue;
                    case 14:
                        if (reader.WireType == WireType.String)
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Inside a packed float block, each element is a fixed 4-byte value,
                            // so the expected sub-value type is Fixed32 rather than Variant.
                            while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
                                floatarray1.Add(reader.ReadSingle());
                            ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            int fieldKey = reader.FieldNumber;
                            do
                                floatarray1.Add(reader.ReadSingle());
                            while (reader.TryReadFieldHeader(fieldKey));
                        }
                        continue;
                    default:
                        // Unknown field numbers are skipped, so messages carrying more fields than
                        // this class knows still decode.
                        reader.SkipField();
                        continue;
                }
        }

        /// <summary>
        /// Writes fields in ascending number order. Scalars equal to their initial value are
        /// omitted, and this round-trips, because Read leaves a missing field at that initial
        /// value.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (name != @"")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }

            if (result != default(uint))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(result, writer);
            }

            if (int1 != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(int1, writer);
            }

            if (int2 != default(int))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(int2, writer);
            }

            if (int3 != default(int))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(int3, writer);
            }

            // Each element gets its own header, which is the unpacked form; an empty list writes
            // nothing and reads back as empty.
            if (intarray1 != null)
            {
                foreach (int item in intarray1)
                {
                    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
            }

            if (intarray2 != null)
            {
                foreach (int item in intarray2)
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
            }

            if (intarray3 != null)
            {
                foreach (int item in intarray3)
                {
                    ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
            }

            if (intarray4 != null)
            {
                foreach (int item in intarray4)
                {
                    ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
            }

            if (str1 != @"")
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                ProtoWriter.WriteString(str1, writer);
            }

            if (str2 != @"")
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                ProtoWriter.WriteString(str2, writer);
            }

            if (str3 != @"")
            {
                ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                ProtoWriter.WriteString(str3, writer);
            }

            // Each string is written under header 13 as a length-delimited value.
            if (strarray1 != null)
            {
                foreach (string item in strarray1)
                {
                    ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                    ProtoWriter.WriteString(item, writer);
                }
            }

            if (floatarray1 != null)
            {
                foreach (float item in floatarray1)
                {
                    // Floats go out as 4-byte Fixed32 values to match the FixedSize format
                    // declared on the field.
                    ProtoWriter.WriteFieldHeader(14, WireType.Fixed32, writer);
                    ProtoWriter.WriteSingle(item, writer);
                }
            }

        }

    }
}
