/*
 * A hand-coded protobuf-net request that carries one optional GuildData sub-message as field 1.
 * Write emits the field only when guild is not null, and frames it as a length-delimited sub-item.
 * Read walks the field headers until ReadFieldHeader returns 0. For field 1 it decodes into guild
 * and skips any other field number.
 */
using ProtoBuf;
using System;
using System.ComponentModel;


namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgRequestCreateGuild")]
	public class MsgRequestCreateGuild : global::ProtoBuf.Net.Msg
	{
		public MsgRequestCreateGuild()
		{
			_MsgId = 1728953161; 
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(GuildData))]
		public GuildData guild = default(GuildData);

		public override void Read(ProtoBuf.ProtoReader reader)
		{
				int num;
				while ((num = reader.ReadFieldHeader()) > 0)
				{
					global::ProtoBuf.SubItemToken token;
					switch (num)
					{
					case 1:

						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// An existing guild object is reused, so a second field-1 occurrence
						// merges into it rather than replacing it.
						if (guild == null)
							guild = new GuildData();
						guild.Read(reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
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
		}
	}
}
