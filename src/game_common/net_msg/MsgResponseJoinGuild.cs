/*
 * A response with two string fields: name as field 1 and fail_reason as field 2. Each string is
 * written only when it is non-empty. Read stores them by field number, skips the rest, and stops
 * when ReadFieldHeader reports the end of the message.
 */
using ProtoBuf;
using System;
using System.ComponentModel;


namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgResponseJoinGuild")]
	public class MsgResponseJoinGuild : global::ProtoBuf.Net.Msg
	{
		public MsgResponseJoinGuild()
		{
			_MsgId = 571915696; 
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "fail_reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
						// The field number, not the position, selects the target, so 1 and 2 may
						// arrive in either order.
						name = reader.ReadString();
						break;
					case 2:
						fail_reason = reader.ReadString();
						break;
					default:
						reader.SkipField();
						break;
					}
				}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
				// For name "g" and fail_reason "", the body is just 0x0A, 0x01 and the byte for
				// 'g'.
				if (name != "")
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(name, writer);
				}
				if (fail_reason != "")
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(fail_reason, writer);
				}
		}
	}
}
