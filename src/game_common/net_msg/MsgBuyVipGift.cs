/*
 * Two-field network message, id and result, both varint uints, with hand-written protobuf Read and
 * Write and a fixed message id set in the constructor.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name="MsgBuyVipGift")]
    public class MsgBuyVipGift : Msg
    {
        [ProtoMember(1, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint id;
        [ProtoMember(2, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint result;

        public MsgBuyVipGift()
        {
            this._MsgId = 3219228436;
        }

        /// <summary>
        /// A matched tag uses continue to go straight to the next header; any other tag falls out
        /// of the switch to SkipField below. Reading stops when the header is 0 or less.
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
                        this.id = reader.ReadUInt32();
                        continue;
                    }
                    case 2:
                    {
                        this.result = reader.ReadUInt32();
                        continue;
                    }
                }
                reader.SkipField();
            }
        }

        /// <summary>
        /// Zero values are omitted, and a missing tag leaves the field at 0 on read, so zero
        /// survives a round trip.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.id, writer);
            }
            if (this.result != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.result, writer);
            }
        }
    }
}
