/*
 * Carries a material combining request or reply as type, aimnum, ret and reason, which are fields
 * 1 to 4. Read assigns each field by its number and skips unknown ones. Write sends, in ascending
 * order, only the fields that differ from their initial values. Any change to a field number must
 * be made in the attributes, in Read's switch and in Write's headers together.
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
    [Serializable, ProtoContract(Name=@"MsgMaterialConstitute")]
    public class MsgMaterialConstitute : Msg
    {
        public MsgMaterialConstitute()
        {
            // Sets the inherited message identifier to this class's fixed constant.
            _MsgId = 509938525u;
        }

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type = default(int);

        /// <summary>
        /// Field 2, an int32 varint. Because it shifts ret to 3 and reason to 4, the numbering here
        /// differs from the three-field shop messages.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"aimnum", DataFormat = DataFormat.TwosComplement)]
        public int aimnum = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"ret", DataFormat = DataFormat.TwosComplement)]
        public int ret = default(int);

        [ProtoMember(4, IsRequired = false, Name = @"reason", DataFormat = DataFormat.Default)]
        [DefaultValue(@"")]
        public string reason = @"";

        public override void Read(ProtoReader reader)
        {
            int num;
            // Loops until ReadFieldHeader returns 0 at the end of the message; the last occurrence
            // of a field wins.
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        type = reader.ReadInt32();
                        continue;
                    case 2:
                        aimnum = reader.ReadInt32();
                        continue;
                    case 3:
                        ret = reader.ReadInt32();
                        continue;
                    case 4:
                        reason = reader.ReadString();
                        continue;
                    default:
                        // Unknown field numbers are skipped rather than treated as errors.
                        reader.SkipField();
                        continue;
                }
        }

        public override void Write(ProtoWriter writer)
        {
            if (type != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(type, writer);
            }

            // A zero aimnum is not written; for example, aimnum 3 becomes 0x10 0x03. A negative
            // value would be sent as a ten-byte varint.
            if (aimnum != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(aimnum, writer);
            }

            if (ret != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(ret, writer);
            }

            if (reason != @"")
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(reason, writer);
            }

        }

    }
}
