/*
 * Carries a coin exchange as type, ret and reason in fields 1 to 3, with the same layout as the
 * store purchase messages. Read decodes by field number, and Write emits, in ascending order, only
 * the fields that differ from their defaults. Keep the numbers in the attributes, Read and Write
 * in step.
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
    [Serializable, ProtoContract(Name=@"MsgExchangeCoin")]
    public class MsgExchangeCoin : Msg
    {
        public MsgExchangeCoin()
        {
            // Every instance carries this constant as its inherited message identifier.
            _MsgId = 3391772956u;
        }

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"ret", DataFormat = DataFormat.TwosComplement)]
        public int ret = default(int);

        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name = @"reason", DataFormat = DataFormat.Default)]
        public string reason = @"";

        public override void Read(ProtoReader reader)
        {
            int num;
            // Reads until a header of 0 marks the end of the message; duplicates overwrite.
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        type = reader.ReadInt32();
                        continue;
                    case 2:
                        ret = reader.ReadInt32();
                        continue;
                    case 3:
                        reason = reader.ReadString();
                        continue;
                    default:
                        // Fields with other numbers are skipped without error.
                        reader.SkipField();
                        continue;
                }
        }

        public override void Write(ProtoWriter writer)
        {
            // Omitting zero is safe to round-trip, because an absent field keeps the 0 it was
            // initialised with. ret = 1 is written as 0x10 0x01.
            if (type != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(type, writer);
            }

            if (ret != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(ret, writer);
            }

            if (reason != @"")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(reason, writer);
            }

        }

    }
}
