/*
 * Network message with two repeated fields: strings under tag 1 and unsigned numbers under tag 2.
 * Read appends to the lists and never clears them, so reading into an instance that already has
 * entries adds to them. Write emits every element with its own header, unpacked.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name="MsgGetVipDayLeftTimes")]
    public class MsgGetVipDayLeftTimes : Msg
    {
        /// <summary>
        /// The reference is read-only but the contents are mutable; it is initialized here so Read
        /// can append without a null check.
        /// </summary>
        [ProtoMember(1, Name="name", DataFormat=DataFormat.Default)]
        public readonly List<string> name = new List<string>();
        [ProtoMember(2, Name="times", DataFormat=DataFormat.TwosComplement)]
        public readonly List<uint> times = new List<uint>();

        public MsgGetVipDayLeftTimes()
        {
            this._MsgId = 301464765;
        }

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
                        // Captures the current tag (1) so the loop below keeps reading strings
                        // while the next header carries the same tag; TryReadFieldHeader consumes
                        // a header only when it matches.
                        int num2 = reader.FieldNumber;
                        do
                        {
                            this.name.Add(reader.ReadString());
                        }
                        while (reader.TryReadFieldHeader(num2));
                        break;
                    }
                    case 2:
                    {
                        // Accepts both encodings of tag 2: one varint per header, or packed, where
                        // a single length-delimited block holds consecutive varints.
                        if (reader.WireType != WireType.String)
                        {
                            int num = reader.FieldNumber;
                            do
                            {
                                this.times.Add(reader.ReadUInt32());
                            }
                            while (reader.TryReadFieldHeader(num));
                            break;
                        }
                        // Enters the packed block and reads varints until it is exhausted;
                        // EndSubItem then moves the reader past the block.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            this.times.Add(reader.ReadUInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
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
        /// For example, times [5, 7] writes header 2 with 5 and then header 2 with 7; an empty list
        /// writes nothing.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.name != null)
            {
                foreach (string str in this.name)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoWriter.WriteString(str, writer);
                }
            }
            if (this.times != null)
            {
                foreach (uint num in this.times)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(num, writer);
                }
            }
        }
    }
}
