/*
 * A response with three fields: fail_reason as string field 1, state as unsigned varint field 2,
 * and name as string field 3. Write emits each field only when it differs from its initializer (""
 * or 0). Read assigns each field by number and skips unknown ones, so any subset can be sent and
 * the rest keep their defaults.
 */
using ProtoBuf;
using System;
using System.ComponentModel;


namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgResponseGuildApplication")]
	public class MsgResponseGuildApplication : global::ProtoBuf.Net.Msg
	{
		public MsgResponseGuildApplication()
		{
			_MsgId = 3727910817; 
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "fail_reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string fail_reason = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint state = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name = "";

		/// <summary>
		/// Fields are matched by number rather than position, so a sender may put field 3 before
		/// field 1.
		/// </summary>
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
					case 2:
						state = reader.ReadUInt32();
						break;
					case 3:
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
				if (fail_reason != "")
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(fail_reason, writer);
				}
				// A state of 0 is omitted. A state of 2, for example, encodes as 0x10, 0x02.
				if (state != default(uint))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(state, writer);
				}
				// Field 3 takes header byte 0x1A, and it is skipped when name is "".
				if (name != "")
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(name, writer);
				}
		}
	}
}
