/*
 * A response whose only content is fail_reason in field 1. The string is written only when
 * non-empty. Read keeps the last field-1 value it sees and skips all other field numbers.
 */
using ProtoBuf;
using System;
using System.ComponentModel;


namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgResponseExamineGuildApplication")]
	public class MsgResponseExamineGuildApplication : global::ProtoBuf.Net.Msg
	{
		public MsgResponseExamineGuildApplication()
		{
			_MsgId = 2227141483; 
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "fail_reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
				// An empty fail_reason produces an empty body. Decoding that body leaves the field
				// at its "" initializer.
				if (fail_reason != "")
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(fail_reason, writer);
				}
		}
	}
}
