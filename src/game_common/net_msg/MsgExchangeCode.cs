/*
 * Carries a code exchange: the code string, a ret value, gold, coin and score amounts, and an
 * extend string, as fields 1 to 6. Read assigns each field as its number arrives and skips unknown
 * ones. Write sends only the fields that differ from their initial values. Because Read never
 * touches absent fields, a freshly built instance decodes any missing amount as 0 and any missing
 * string as empty. The three places that use the field numbers, the attributes, Read and Write,
 * must be changed together.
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
    [Serializable, ProtoContract(Name=@"MsgExchangeCode")]
    public class MsgExchangeCode : Msg
    {
        public MsgExchangeCode()
        {
            // Sets the inherited message identifier to this class's fixed constant.
            _MsgId = 3898015449u;
        }

        /// <summary>
        /// Field 1, a length-delimited string; when it is empty it is not written at all.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name = @"code", DataFormat = DataFormat.Default)]
        public string code = @"";

        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"ret", DataFormat = DataFormat.TwosComplement)]
        public int ret = default(int);

        /// <summary>
        /// Fields 3 to 5 are plain int32 varints under TwosComplement. A negative amount such as -5
        /// therefore costs ten bytes on the wire, while small positives take one byte.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
        public int gold = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"coin", DataFormat = DataFormat.TwosComplement)]
        public int coin = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"score", DataFormat = DataFormat.TwosComplement)]
        public int score = default(int);

        /// <summary>
        /// Field 6, a second string that follows the same omit-when-empty rule as code.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(6, IsRequired = false, Name = @"extend", DataFormat = DataFormat.Default)]
        public string extend = @"";

        public override void Read(ProtoReader reader)
        {
            int num;
            // Stops when ReadFieldHeader returns 0 at the end of the message; a field that arrives
            // twice keeps its later value.
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        code = reader.ReadString();
                        continue;
                    case 2:
                        ret = reader.ReadInt32();
                        continue;
                    case 3:
                        gold = reader.ReadInt32();
                        continue;
                    case 4:
                        coin = reader.ReadInt32();
                        continue;
                    case 5:
                        score = reader.ReadInt32();
                        continue;
                    case 6:
                        extend = reader.ReadString();
                        continue;
                    default:
                        // Unknown field numbers are skipped, so the reader tolerates fields added
                        // by a sender.
                        reader.SkipField();
                        continue;
                }
        }

        public override void Write(ProtoWriter writer)
        {
            // Each field is checked against its initial value before anything is written. For
            // example, code "A" with all amounts 0 produces only header 0x0A, then length 1, then
            // the single byte of "A".
            if (code != @"")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(code, writer);
            }

            if (ret != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(ret, writer);
            }

            // A zero amount is omitted, and the receiver still sees 0 because of the field
            // initializer.
            if (gold != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(gold, writer);
            }

            if (coin != default(int))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(coin, writer);
            }

            if (score != default(int))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(score, writer);
            }

            if (extend != @"")
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(extend, writer);
            }

        }

    }
}
