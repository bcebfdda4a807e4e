/*
 * A response with fail_reason as string field 2 and a repeated list of GuildSummary sub-messages
 * as field 3. Write sends fail_reason when it is non-empty. It then writes one length-delimited
 * field-3 entry per list element, in list order. Read appends each decoded GuildSummary to guilds,
 * and it reads runs of consecutive field-3 headers in one inner loop.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;


namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgResponseSearchGuild")]
	public class MsgResponseSearchGuild : global::ProtoBuf.Net.Msg
	{
		public MsgResponseSearchGuild()
		{
			_MsgId = 512502424; 
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "fail_reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string fail_reason = "";
		/// <summary>
		/// The list is readonly and created once. Read only appends to it, so entries from an
		/// earlier decode of the same instance remain.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "guilds", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public readonly List<GuildSummary> guilds = new List<GuildSummary>();

		public override void Read(ProtoBuf.ProtoReader reader)
		{
				int num;
				while ((num = reader.ReadFieldHeader()) > 0)
				{
					int tag;
					global::ProtoBuf.SubItemToken token;
					switch (num)
					{
					case 2:
						fail_reason = reader.ReadString();
						break;
					case 3:
						// The current field number is saved so that TryReadFieldHeader consumes
						// the next header only when it repeats field 3. Any other header is left
						// for the outer loop.
						tag = reader.FieldNumber;
						// Each pass opens a sub-item, decodes a fresh GuildSummary into it, and
						// closes the scope. For example, three back-to-back field-3 entries yield
						// three Add calls without going back through the switch.
						do {
							token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							GuildSummary newItem = new GuildSummary();
							newItem.Read(reader);
							guilds.Add(newItem);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						} while (reader.TryReadFieldHeader(tag));
						break;
					default:
						reader.SkipField();
						break;
					}
				}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
				if (fail_reason != "")
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(fail_reason, writer);
				}
				if (guilds != null) {
					List<GuildSummary>.Enumerator en_guilds = guilds.GetEnumerator();
					GuildSummary item_guilds;
					while (en_guilds.MoveNext()) {
						item_guilds = en_guilds.Current;
						// Each element gets its own field header. Two summaries therefore produce
						// two separate 0x1A-prefixed, length-delimited blocks.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item_guilds, writer);
						item_guilds.Write(writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
				}
		}
	}
}
