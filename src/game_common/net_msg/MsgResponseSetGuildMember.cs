/*
 * A response with three fields: an optional GuildMember sub-message (1), an unsigned varint kick
 * (2) and a fail_reason string (3). Write emits each field in number order, but only if member is
 * not null, kick is non-zero, or fail_reason is non-empty. Read decodes member inside a sub-item
 * scope, reads the other two fields directly, and skips unknown numbers. A receiver therefore sees
 * absent fields at their initializers: null, 0 and "".
 */
using ProtoBuf;
using System;
using System.ComponentModel;


namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgResponseSetGuildMember")]
	public class MsgResponseSetGuildMember : global::ProtoBuf.Net.Msg
	{
		public MsgResponseSetGuildMember()
		{
			_MsgId = 321632292; 
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "member", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(GuildMember))]
		public GuildMember member = default(GuildMember);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "kick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint kick = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "fail_reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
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

						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// An existing member is decoded into in place, so a repeated field 1
						// merges rather than replaces.
						if (member == null)
							member = new GuildMember();
						member.Read(reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						break;
					case 2:
						kick = reader.ReadUInt32();
						break;
					case 3:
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
				if (member != null) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token_member = global::ProtoBuf.ProtoWriter.StartSubItem(member, writer);
					member.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token_member, writer);
				}
				// A kick of 0 is not sent. A kick of 1 becomes 0x10, 0x01 on the wire.
				if (kick != default(uint))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(kick, writer);
				}
				// Field 3 uses header byte 0x1A and is left out when fail_reason is "".
				if (fail_reason != "")
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(fail_reason, writer);
				}
		}
	}
}
