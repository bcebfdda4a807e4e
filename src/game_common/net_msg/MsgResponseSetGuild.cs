/*
 * A response holding an optional GuildData as field 1 and fail_reason as string field 2. Write
 * frames guild as a length-delimited sub-item when it is not null, and it adds the string only
 * when the string is non-empty. Read decodes guild within a StartSubItem/EndSubItem pair and reads
 * fail_reason directly. It skips any other field number.
 */
using ProtoBuf;
using System;
using System.ComponentModel;


namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgResponseSetGuild")]
	public class MsgResponseSetGuild : global::ProtoBuf.Net.Msg
	{
		public MsgResponseSetGuild()
		{
			_MsgId = 2473477827; 
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(GuildData))]
		public GuildData guild = default(GuildData);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "fail_reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string fail_reason = "";

		public override void Read(ProtoBuf.ProtoReader reader)
		{
				int num;
				while ((num = reader.ReadFieldHeader()) > 0)
				{
					global::ProtoBuf.SubItemToken token;
					switch (num)
					{
					case 1:

						// The token from StartSubItem must be handed back to EndSubItem. Otherwise
						// the reader's position would not return to this message's level after
						// guild is read.
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						if (guild == null)
							guild = new GuildData();
						guild.Read(reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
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
				if (guild != null) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token_guild = global::ProtoBuf.ProtoWriter.StartSubItem(guild, writer);
					guild.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token_guild, writer);
				}
				// Field 2 encodes as 0x12, then the length, then the bytes. It is omitted when
				// fail_reason is "".
				if (fail_reason != "")
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(fail_reason, writer);
				}
		}
	}
}
