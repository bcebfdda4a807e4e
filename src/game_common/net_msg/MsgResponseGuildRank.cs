/*
 * A response with four optional fields: name (string, 1), rank (unsigned varint, 2), rank_str
 * (string, 3) and fail_reason (string, 4). Write emits the fields in number order and omits any
 * field still at "" or 0. Read assigns each field by its number in whatever order the fields
 * arrive. Read skips unknown numbers, so an omitted field keeps its initializer on the receiving
 * side.
 */
using ProtoBuf;
using System;
using System.ComponentModel;


namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgResponseGuildRank")]
	public class MsgResponseGuildRank : global::ProtoBuf.Net.Msg
	{
		public MsgResponseGuildRank()
		{
			_MsgId = 1693727479; 
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint rank = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "rank_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rank_str = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "fail_reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string fail_reason = "";

		public override void Read(ProtoBuf.ProtoReader reader)
		{
				int num;
				while ((num = reader.ReadFieldHeader()) > 0)
				{
					switch (num)
					{
					case 1:
						name = reader.ReadString();
						break;
					case 2:
						// If field 2 appears twice, the second value overwrites the first.
						rank = reader.ReadUInt32();
						break;
					case 3:
						rank_str = reader.ReadString();
						break;
					case 4:
						fail_reason = reader.ReadString();
						break;
					// Skipping keeps the reader positioned on the next header, so later known
					// fields are still read.
					default:
						reader.SkipField();
						break;
					}
				}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
				if (name != "")
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(name, writer);
				}
				// A rank of 0 cannot be told apart from an absent rank. A rank of 3 is written as
				// 0x10, 0x03.
				if (rank != default(uint))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(rank, writer);
				}
				if (rank_str != "")
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(rank_str, writer);
				}
				// Field 4, length-delimited, uses header byte 0x22, and it is omitted when
				// fail_reason is "".
				if (fail_reason != "")
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(fail_reason, writer);
				}
		}
	}
}
