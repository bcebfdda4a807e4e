/*
 * Network message holding one repeated list of unsigned numbers under tag 1. It reads the list
 * either packed or unpacked and always writes it unpacked.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name="MsgVipGiftBuyRecord")]
    public class MsgVipGiftBuyRecord : Msg
    {
        [ProtoMember(1, Name="buy", DataFormat=DataFormat.TwosComplement)]
        public readonly List<uint> buy = new List<uint>();

        public MsgVipGiftBuyRecord()
        {
            this._MsgId = 90083760;
        }

        /// <summary>
        /// Tags other than 1 are skipped. For tag 1, a length-delimited wire type means a packed
        /// block of varints; otherwise one value is read per header, continuing while the next
        /// header is also tag 1. Values are appended, so existing entries stay.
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
                if (field != 1)
                {
                    reader.SkipField();
                    continue;
                }
                if (reader.WireType == WireType.String)
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                    {
                        this.buy.Add(reader.ReadUInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                    continue;
                }
                int num2 = reader.FieldNumber;
                do
                {
                    this.buy.Add(reader.ReadUInt32());
                }
                while (reader.TryReadFieldHeader(num2));
            }
        }

        /// <summary>
        /// Each entry gets its own tag-1 header; an empty list produces no output.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.buy != null)
            {
                foreach (uint num in this.buy)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(num, writer);
                }
            }
        }
    }
}
