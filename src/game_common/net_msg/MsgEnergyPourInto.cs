/*
 * Network message with four varint uints on tags 1 to 4: pourinfo, result, lefttimes and cur_pow.
 * The constructor sets the message id, and Read and Write are hand-written protobuf coders that
 * mirror each other tag for tag.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name="MsgEnergyPourInto")]
    public class MsgEnergyPourInto : Msg
    {
        [ProtoMember(1, IsRequired=false, Name="pourinfo", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint pourinfo;
        [ProtoMember(2, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint result;
        [ProtoMember(3, IsRequired=false, Name="lefttimes", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint lefttimes;
        [ProtoMember(4, IsRequired=false, Name="cur_pow", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint cur_pow;

        /// <summary>
        /// _MsgId, inherited from Msg, takes this type's fixed id.
        /// </summary>
        public MsgEnergyPourInto()
        {
            this._MsgId = 2422713891;
        }

        /// <summary>
        /// Reads headers until one is 0 or less. Known tags assign their field and continue;
        /// unknown tags reach SkipField after the switch. If a tag repeats, the last value wins.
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
                        this.pourinfo = reader.ReadUInt32();
                        continue;
                    }
                    case 2:
                    {
                        this.result = reader.ReadUInt32();
                        continue;
                    }
                    case 3:
                    {
                        this.lefttimes = reader.ReadUInt32();
                        continue;
                    }
                    case 4:
                    {
                        this.cur_pow = reader.ReadUInt32();
                        continue;
                    }
                }
                reader.SkipField();
            }
        }

        /// <summary>
        /// Writes tags in ascending order and skips any field equal to 0. Because Read leaves
        /// absent fields at their initial 0, an all-zero message encodes to nothing and decodes
        /// back to all zeros.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.pourinfo != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.pourinfo, writer);
            }
            if (this.result != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.result, writer);
            }
            if (this.lefttimes != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.lefttimes, writer);
            }
            if (this.cur_pow != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.cur_pow, writer);
            }
        }
    }
}
