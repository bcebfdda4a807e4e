/*
 * A request carrying one string, name, as field 1. Write sends the string only when it is
 * non-empty. Read scans the headers to the end of the message and skips any field other than 1.
 */
using ProtoBuf;
using System;
using System.ComponentModel;


namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgRequestJoinGuild")]
	public class MsgRequestJoinGuild : global::ProtoBuf.Net.Msg
	{
		public MsgRequestJoinGuild()
		{
			_MsgId = 3898674016; 
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name = "";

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
					default:
						reader.SkipField();
						break;
					}
				}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
				// When the name is "" nothing is written, so the encoded body is empty and the
				// receiver keeps its own "" default.
				if (name != "")
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(name, writer);
				}
		}
	}
}
