/*
 * Defines AreaInfo, which ties an area id to a player id and name, and WorldInfo, which holds a
 * main area id, a name and a list of AreaInfo entries. Both encode themselves in protobuf format
 * through Write and Read overrides. WorldInfo writes each list entry as a length-delimited
 * sub-item using the entry's own Write, and reads entries back by opening a sub-item and calling
 * the entry's Read. Scalar fields are left out when at their default.
 */
#pragma warning disable 1591
namespace game_common.net_msg
{
	#region Messages

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AreaInfo")]
	public class AreaInfo : global::ProtoBuf.Net.Msg
	{
		public AreaInfo()
		{
			// The id is set for every instance, including entries created while WorldInfo.Read
			// decodes its list; nested entries do not carry it in their bytes.
			_MsgId = 2721810284u;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"areaid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint areaid = default;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint playerid = default;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playername", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string playername = string.Empty;
		public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
			if(areaid != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(areaid, writer);
			}
			if(playerid != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
			}
			// An empty playername is omitted, so an entry with all three fields at default writes
			// no bytes at all.
			if(playername != string.Empty){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(playername, writer);
			}
        }
		public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // Inside WorldInfo this loop runs within the sub-item limit, so it ends at the close
            // of one entry.
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
			{
				case 1:
					areaid = reader.ReadUInt32(); break;
				case 2:
					playerid = reader.ReadUInt32(); break;
				case 3:
					playername = reader.ReadString(); break;
				default:
					reader.SkipField(); break;
			} 
        }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldInfo")]
	public class WorldInfo : global::ProtoBuf.Net.Msg
	{
		public WorldInfo()
		{
			_MsgId = 3058679276u;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mainareaid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint mainareaid = default;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string name = string.Empty;

		/// <summary>
		/// The list is readonly and only appended to by Read. Entries go out in list order and are
		/// added back in the order read, so the order survives a round trip.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"areainfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public readonly global::System.Collections.Generic.List<AreaInfo> areainfo = new global::System.Collections.Generic.List<AreaInfo>();
		public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
			if(mainareaid != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(mainareaid, writer);
			}
			if(name != string.Empty){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(name, writer);
			}
            if (areainfo != null)
            {
                foreach (var i in areainfo)
                {
					// Each entry gets its own field-3 header, and StartSubItem and EndSubItem wrap
					// its Write with a length prefix. An AreaInfo with all defaults still yields
					// header 0x1A and length 0, and reading that back adds one entry with all
					// defaults.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					var __t = global::ProtoBuf.ProtoWriter.StartSubItem(i, writer);
					i.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(__t, writer);
                }
            }
        }
		public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
			{
				case 1:
					mainareaid = reader.ReadUInt32(); break;
				case 2:
					name = reader.ReadString(); break;
				case 3:
					{
                        // fieldNumber is 3 here. The do-while keeps reading entries while the next
                        // header is field 3 again, and any other header is left for the outer
                        // switch.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            var ginfo = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					        var item = new AreaInfo();
					        item.Read(reader);
					        areainfo.Add(item); // repeated message, add it
					        global::ProtoBuf.ProtoReader.EndSubItem(ginfo, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
					break;
				// Numbers other than 1 to 3 are skipped, so extra fields alongside the list do not
				// stop decoding of the rest.
				default:
					reader.SkipField(); break;
			} 
        }
	}
	#endregion
}
