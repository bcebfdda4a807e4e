/*
 * A request with two unsigned varint fields, playerid as field 1 and admit as field 2. Each field
 * is written only when it is non-zero. A receiver that finds a field absent keeps the zero
 * initializer, so zero still round-trips. Read assigns whatever arrives and steps over unknown
 * field numbers.
 */
using ProtoBuf;
using System;
using System.ComponentModel;


namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgRequestExamineGuildApplication")]
	public class MsgRequestExamineGuildApplication : global::ProtoBuf.Net.Msg
	{
		public MsgRequestExamineGuildApplication()
		{
			_MsgId = 887444606; 
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint playerid = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "admit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint admit = default(uint);

		public override void Read(ProtoBuf.ProtoReader reader)
		{
				int num;
				while ((num = reader.ReadFieldHeader()) > 0)
				{
					switch (num)
					{
					case 1:
						playerid = reader.ReadUInt32();
						break;
					case 2:
						admit = reader.ReadUInt32();
						break;
					default:
						// Skipping keeps the reader aligned when a sender includes fields this
						// type does not know.
						reader.SkipField();
						break;
					}
				}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
				// Zero is the default and is not sent. For example, playerid 5 encodes as the
				// header byte 0x08 (field 1, varint) followed by 0x05.
				if (playerid != default(uint))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
				}
				if (admit != default(uint))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(admit, writer);
				}
		}
	}
}
