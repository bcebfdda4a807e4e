/*
 * Holds a store purchase of material with the same layout as the ammo purchase message: type, ret
 * and reason as fields 1 to 3. Read decodes by field number into these fields, and Write sends
 * only the fields that differ from their initial values. Since omitted fields are simply not
 * touched by Read, a fresh instance decodes a missing field as 0 or the empty string.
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
    [Serializable, ProtoContract(Name=@"MsgBuyMaterialInStore")]
    public class MsgBuyMaterialInStore : Msg
    {
        public MsgBuyMaterialInStore()
        {
            // Sets the inherited message identifier; this constant differs from the ones set by
            // the other message classes here.
            _MsgId = 75964278u;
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
            // The loop runs until ReadFieldHeader returns 0 at the end of the message; a repeated
            // field overwrites the earlier value.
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
                        // Fields this class does not know are skipped rather than rejected.
                        reader.SkipField();
                        continue;
                }
        }

        public override void Write(ProtoWriter writer)
        {
            // Default values are left off the wire. For example, type 0 and ret 0 with an empty
            // reason produce an empty message.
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
