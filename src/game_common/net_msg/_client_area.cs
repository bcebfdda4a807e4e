/*
 * Defines five protobuf messages. MsgRequestAreaInfo holds an id range, MsgResponseAreaInfo holds
 * area_size, a list of ClientAreaInfo entries and defaultarea, MsgRequestPublishVersion has no
 * fields, and MsgResponsePublishVersion holds version numbers, a note and two program strings.
 * Each class stamps its own fixed id in its constructor and serializes itself through Write and
 * Read overrides. ClientAreaInfo is also the element type of the response list, where each entry
 * is written as a length-delimited sub-item using its own Write and Read. Scalar fields are
 * omitted at their default, and unknown field numbers are skipped on read.
 */
#pragma warning disable 1591
namespace game_common.net_msg
{
	#region Messages

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestAreaInfo")]
	public class MsgRequestAreaInfo : global::ProtoBuf.Net.Msg
	{
		public MsgRequestAreaInfo()
		{
			// The id is fixed per class and lives only in _MsgId; Write never writes it into the
			// field stream.
			_MsgId = 2524570400u;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint start_id = default;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint end_id = default;
		public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
			// Both ends of the range are optional on the wire: a start_id of 0 is omitted and read
			// back as 0, so zero and absent mean the same value.
			if(start_id != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(start_id, writer);
			}
			if(end_id != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(end_id, writer);
			}
        }
		public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // Read copies whatever the input holds without comparing start_id with end_id, so any
            // pair of values, including start above end, is accepted as given.
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
			{
				case 1:
					start_id = reader.ReadUInt32(); break;
				case 2:
					end_id = reader.ReadUInt32(); break;
				default:
					reader.SkipField(); break;
			} 
        }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientAreaInfo")]
	public class ClientAreaInfo : global::ProtoBuf.Net.Msg
	{
		public ClientAreaInfo()
		{
			// This id is set even when the instance is created as an entry of
			// MsgResponseAreaInfo's list, but entries are encoded through Write alone, so the id
			// does not appear inside the parent's bytes.
			_MsgId = 4260979468u;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"areaid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint areaid = default;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint state = default;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string name = string.Empty;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string ip = string.Empty;

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint port = default;

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"serverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint serverid = default;
		public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
			if(areaid != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(areaid, writer);
			}
			// state is a plain unsigned number; a state of 0 is not written and reads back as 0.
			if(state != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(state, writer);
			}
			if(name != string.Empty){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(name, writer);
			}
			if(ip != string.Empty){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(ip, writer);
			}
			// port is a varint with no range check in either direction. For example, 8080 becomes
			// header 0x28 (5 << 3 | 0), then 0x90 0x3F.
			if(port != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(port, writer);
			}
			if(serverid != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(serverid, writer);
			}
        }
		public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // When this object is a list entry, the reader has already been limited by
            // StartSubItem in MsgResponseAreaInfo.Read. So ReadFieldHeader returns 0 at the end of
            // this entry, not at the end of the whole message.
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
			{
				case 1:
					areaid = reader.ReadUInt32(); break;
				case 2:
					state = reader.ReadUInt32(); break;
				case 3:
					name = reader.ReadString(); break;
				case 4:
					ip = reader.ReadString(); break;
				case 5:
					port = reader.ReadUInt32(); break;
				case 6:
					serverid = reader.ReadUInt32(); break;
				default:
					reader.SkipField(); break;
			} 
        }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseAreaInfo")]
	public class MsgResponseAreaInfo : global::ProtoBuf.Net.Msg
	{
		public MsgResponseAreaInfo()
		{
			_MsgId = 1527626193u;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"area_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint area_size = default;

		/// <summary>
		/// The list is readonly, so the object is never replaced. Read appends to it, so decoding
		/// into an instance that already has entries adds to them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public readonly global::System.Collections.Generic.List<ClientAreaInfo> info = new global::System.Collections.Generic.List<ClientAreaInfo>();

		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"defaultarea", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint defaultarea = default;
		public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
			if(area_size != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(area_size, writer);
			}
            // The list is created at construction, so this test passes for any instance built by
            // the constructor; an empty list writes nothing for field 2.
            if (info != null)
            {
                foreach (var i in info)
                {
					// Each entry gets its own field-2 header with wire type String. StartSubItem
					// and EndSubItem bracket the entry's Write so that a length prefix precedes
					// its bytes; three entries produce three separate field-2 records, in list
					// order.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					var __t = global::ProtoBuf.ProtoWriter.StartSubItem(i, writer);
					i.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(__t, writer);
                }
            }
			// defaultarea comes after the list on the wire, but Read accepts it before, after or
			// between entries.
			if(defaultarea != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(defaultarea, writer);
			}
        }
		public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
			{
				case 1:
					area_size = reader.ReadUInt32(); break;
				case 2:
					{
                        // fieldNumber holds 2, so the loop keeps consuming consecutive entries.
                        // TryReadFieldHeader advances only when the next header is field 2 again
                        // and otherwise leaves that header for the outer loop. An entry that
                        // appears after another field re-enters this case and is still appended.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            // StartSubItem reads the length prefix and limits the reader to this
                            // entry, so item.Read stops at its end. EndSubItem then restores the
                            // outer limit before the next header is read.
                            var ginfo = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					        var item = new ClientAreaInfo();
					        item.Read(reader);
					        info.Add(item); // repeated message, add it
					        global::ProtoBuf.ProtoReader.EndSubItem(ginfo, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
					break;
				case 3:
					defaultarea = reader.ReadUInt32(); break;
				default:
					reader.SkipField(); break;
			} 
        }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestPublishVersion")]
	public class MsgRequestPublishVersion : global::ProtoBuf.Net.Msg
	{
		public MsgRequestPublishVersion()
		{
			// The id set here is the only per-class data this message holds.
			_MsgId = 2551902445u;
		}
		/// <summary>
		/// With no fields, Write emits nothing, so the encoded body is zero bytes long, and Read
		/// likewise takes nothing from the reader.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
		public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponsePublishVersion")]
	public class MsgResponsePublishVersion : global::ProtoBuf.Net.Msg
	{
		public MsgResponsePublishVersion()
		{
			_MsgId = 1230888931u;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cur_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint cur_version = default;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"compatible_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint compatible_version = default;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"note", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string note = string.Empty;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"area_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint area_size = default;

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"note_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint note_id = default;

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"res_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint res_version = default;

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"program_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string program_version = string.Empty;

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"program_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string program_url = string.Empty;
		public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
			// Version numbers are plain unsigned values; a version of 0 is omitted on write and
			// read back as 0, the same as a missing one.
			if(cur_version != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(cur_version, writer);
			}
			if(compatible_version != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(compatible_version, writer);
			}
			if(note != string.Empty){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(note, writer);
			}
			if(area_size != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(area_size, writer);
			}
			if(note_id != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(note_id, writer);
			}
			if(res_version != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(res_version, writer);
			}
			// program_version is a string here, while cur_version, compatible_version and
			// res_version are varints; each is compared with its own default before writing.
			if(program_version != string.Empty){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(program_version, writer);
			}
			if(program_url != string.Empty){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(program_url, writer);
			}
        }
		public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // Fields are assigned in arrival order. A repeated number overwrites the earlier
            // value, so the last cur_version in the input wins; unknown numbers reach SkipField.
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
			{
				case 1:
					cur_version = reader.ReadUInt32(); break;
				case 2:
					compatible_version = reader.ReadUInt32(); break;
				case 3:
					note = reader.ReadString(); break;
				case 4:
					area_size = reader.ReadUInt32(); break;
				case 5:
					note_id = reader.ReadUInt32(); break;
				case 6:
					res_version = reader.ReadUInt32(); break;
				case 7:
					program_version = reader.ReadString(); break;
				case 8:
					program_url = reader.ReadString(); break;
				default:
					reader.SkipField(); break;
			} 
        }
	}
	#endregion
}
