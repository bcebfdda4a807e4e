/*
 * A request that wraps an optional GuildData as the length-delimited field 1. Write frames guild
 * between StartSubItem and EndSubItem, which supply the length prefix. Read opens the sub-item,
 * lets GuildData.Read consume its contents, and then closes the sub-item. A null guild writes
 * nothing.
 */
using ProtoBuf;
using System;
using System.ComponentModel;


namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgRequestSetGuild")]
	public class MsgRequestSetGuild : global::ProtoBuf.Net.Msg
	{
		public MsgRequestSetGuild()
		{
			_MsgId = 1578769458; 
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
					// The StartSubItem and EndSubItem calls must pair on the same token. Otherwise
					// the length written before guild's bytes would not match the bytes
					// themselves.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token_guild = global::ProtoBuf.ProtoWriter.StartSubItem(guild, writer);
					guild.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token_guild, writer);
				}
		}
	}
}
