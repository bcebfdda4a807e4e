/*
 * Carries one unsigned counter, totalgametime, as field 1. Read sets it from the stream, and Write
 * sends it only when it is non-zero.
 */
using System;
using System.ComponentModel;

using ProtoBuf;
using ProtoBuf.Net;

using STD = System;
using SD = System.Collections.Generic;

using game_common.net_msg;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name=@"MsgPlayerGameTime")]
    public class MsgPlayerGameTime : Msg
    {
        public MsgPlayerGameTime()
        {
            _MsgId = 1933634168u;
        }

        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name = @"totalgametime", DataFormat = DataFormat.TwosComplement)]
        public uint totalgametime = default(uint);

        public override void Read(ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        // Unknown fields are skipped; a missing field 1 leaves the value at 0.
                        totalgametime = reader.ReadUInt32();
                        continue;
                    default:
                        reader.SkipField();
                        continue;
                }
        }

        public override void Write(ProtoWriter writer)
        {
            // A zero value is omitted. For example, 300 is written as header 0x08 followed by the
            // varint 0xAC 0x02.
            if (totalgametime != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(totalgametime, writer);
            }

        }

    }
}
