/*
 * Carries an item sale as type, num, ret and reason in fields 1 to 4. Read assigns fields by
 * number and skips unknown ones. Write sends, in ascending order, only the fields that differ from
 * their initial values. The field numbers must stay aligned across the attributes, Read and Write.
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
    [Serializable, ProtoContract(Name=@"MsgSellItem")]
    public class MsgSellItem : Msg
    {
        public MsgSellItem()
        {
            // Every instance carries this constant as its inherited message identifier.
            _MsgId = 2244923656u;
        }

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        public int num = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"ret", DataFormat = DataFormat.TwosComplement)]
        public int ret = default(int);

        [ProtoMember(4, IsRequired = false, Name = @"reason", DataFormat = DataFormat.Default)]
        [DefaultValue(@"")]
        public string reason = @"";

        public override void Read(ProtoReader reader)
        {
            // This local holds the field number being read and hides the num field inside Read.
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        type = reader.ReadInt32();
                        continue;
                    case 2:
                        // this.num is required here; a bare num would assign to the local and
                        // break the loop's header value.
                        this.num = reader.ReadInt32();
                        continue;
                    case 3:
                        ret = reader.ReadInt32();
                        continue;
                    case 4:
                        reason = reader.ReadString();
                        continue;
                    default:
                        // Unknown field numbers are skipped.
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

            // With no local in scope, num here means the field. A sale of 5 writes 0x10 0x05, and
            // 0 is left off.
            if (num != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(num, writer);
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
