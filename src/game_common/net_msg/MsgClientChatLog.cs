/*
 * Wraps a numeric flag and a list of MsgChat entries, and encodes the list as repeated
 * length-delimited field 2 with one nested MsgChat per entry.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name="MsgClientChatLog")]
	public class MsgClientChatLog : Msg
	{
		[ProtoMember(1, IsRequired=false, Name="flag", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint flag;
		/// <summary>
		/// Readonly and never null. Read appends to it without clearing, so reading twice into one
		/// instance accumulates entries.
		/// </summary>
		[ProtoMember(2, Name="content", DataFormat=DataFormat.Default)]
		public readonly List<MsgChat> content = new List<MsgChat>();

		public MsgClientChatLog()
		{
			_MsgId = 60768985u;
		}

		public override void Read(ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					this.flag = reader.ReadUInt32();
					break;
				case 2:
					int fieldNumber = reader.FieldNumber;
					// Reads each nested chat inside its own length limit, then continues while the
					// next header is field 2 again, so consecutive entries are consumed in one
					// pass of this case.
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						MsgChat item = new MsgChat();
						item.Read(reader);
						this.content.Add(item);
						ProtoReader.EndSubItem(token, reader);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				default:
					reader.SkipField();
					break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (this.flag != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.flag, writer);
			}
			List<MsgChat> list = this.content;
			if (list != null)
			{
				foreach (MsgChat current in list)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					current.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}
}
