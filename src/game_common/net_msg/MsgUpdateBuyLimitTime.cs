/*
 * Carries a list of int times as repeated field 1. Read appends values in either packed or
 * unpacked form, and Write always emits the unpacked form, one header per value.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Net;

using STD = System;
using SD = System.Collections.Generic;

using game_common.net_msg;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name=@"MsgUpdateBuyLimitTime")]
    public class MsgUpdateBuyLimitTime : Msg
    {
        public MsgUpdateBuyLimitTime()
        {
            _MsgId = 4092112344u;
        }

        /// <summary>
        /// The list is readonly and created with the instance, so Read only appends. Items already
        /// present stay ahead of newly read ones.
        /// </summary>
        [ProtoMember(1, Name = @"times", DataFormat = DataFormat.TwosComplement)]
        public readonly SD.List<int> times = new SD.List<int>();

        public override void Read(ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        // Wire type String means packed: a length, then varints. For example, [1,
                        // 2] arrives as 0x0A 0x02 0x01 0x02. StartSubItem and EndSubItem bound
                        // that block.
                        if (reader.WireType == WireType.String)
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                times.Add(reader.ReadInt32());
                            ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            // Unpacked form: after the first value, TryReadFieldHeader keeps going
                            // only while the next header is field 1.
                            int fieldKey = reader.FieldNumber;
                            do
                                times.Add(reader.ReadInt32());
                            while (reader.TryReadFieldHeader(fieldKey));
                        }
                        continue;
                    default:
                        reader.SkipField();
                        continue;
                }
        }

        public override void Write(ProtoWriter writer)
        {
            if (times != null)
            {
                foreach (int item in times)
                {
                    // [1, 2] is written as 0x08 0x01 0x08 0x02; an empty list writes nothing.
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
            }

        }

    }
}
