/*
 * Defines one network message with three unsigned fields and registers it with a MsgFactory. Read
 * and Write hand-code the protobuf encoding: each field is a varint keyed by its field number,
 * matching the ProtoMember attributes.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;
namespace game_common.net_msg
{
    public class ActivityMsg_register
    {
        public static void Register(MsgFactory factory)
        {
            factory.RegCreator<MsgTestActivityData>();
        }
    }

    [ProtoContract(Name = "MsgTestActivityData")]
    [Serializable]
	public class MsgTestActivityData : Msg
	{
		public MsgTestActivityData() { this._MsgId = (uint)3806874166U; }

		[ProtoMember(1, IsRequired = false, Name = "crewid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValueAttribute(default(uint))]
		public uint crewid = default(uint);

		[ProtoMember(2, IsRequired = false, Name = "option", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(uint))]
		public uint option = default(uint);

		[ProtoMember(3, IsRequired = false, Name = "result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(uint))]
		public uint result = default(uint);

		override public void Read(ProtoReader reader)
		{
			int num;
			// ReadFieldHeader yields 0 at the end of the message, which ends the loop; unknown
			// field numbers are skipped, so extra fields from a sender don't break decoding.
			while ((num = reader.ReadFieldHeader()) > 0)
				switch (num)
				{
					case 1:
						this.crewid = reader.ReadUInt32();
						break;
					case 2:
						this.option = reader.ReadUInt32();
						break;
					case 3:
						this.result = reader.ReadUInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
		}

		override public void Write(ProtoWriter writer)
		{
			// Fields equal to 0 are left out, so a zero field and an absent field both read back
			// as the initializer's 0.
			if (this.crewid != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.crewid, writer);
			}
			if (this.option != default(uint))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.option, writer);
			}
			if (this.result != default(uint))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.result, writer);
			}
		}
    }

}
