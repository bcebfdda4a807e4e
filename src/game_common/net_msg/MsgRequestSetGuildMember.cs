/*
 * A request carrying an optional GuildMember sub-message as field 1 and an unsigned varint kick as
 * field 2. Write emits member only when it is not null and emits kick only when it is non-zero.
 * Read decodes member inside a sub-item scope and reads kick directly. Any other field is skipped,
 * and the two fields may arrive in either order.
 */
using ProtoBuf;
using System;
using System.ComponentModel;


namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgRequestSetGuildMember")]
	public class MsgRequestSetGuildMember : global::ProtoBuf.Net.Msg
	{
		public MsgRequestSetGuildMember()
		{
			_MsgId = 3261896490; 
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "member", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(GuildMember))]
		public GuildMember member = default(GuildMember);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "kick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint kick = default(uint);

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
						// A member that is already set is read into in place, so its fields merge
						// with what arrives.
						if (member == null)
							member = new GuildMember();
						member.Read(reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						break;
					case 2:
						kick = reader.ReadUInt32();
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
				// A kick of 0 is not encoded. A value of 1 would go out as 0x10 (field 2, varint)
				// followed by 0x01.
				if (kick != default(uint))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(kick, writer);
				}
		}
	}
}
