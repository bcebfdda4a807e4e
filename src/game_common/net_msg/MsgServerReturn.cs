/*
 * Carries a reply: a clientmsg value, a result code and two repeated unsigned lists, fixtype and
 * fixdata, as protobuf fields 1 to 4. Read accepts each list either packed or as one tagged value
 * per element and appends to the readonly lists; Write always emits the unpacked form, one header
 * per value.
 */
namespace game_common.net_msg
{
	/// <summary>
	/// 统一回复结构
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgServerReturn")]
	public class MsgServerReturn : global::ProtoBuf.Net.Msg
	{
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"clientmsg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint clientmsg;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint result;
		
		/// <summary>
		/// The list is readonly and created here, so Read adds to it; reading into a reused
		/// instance keeps the earlier entries.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"fixtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public readonly global::System.Collections.Generic.List<uint> fixtype = new global::System.Collections.Generic.List<uint>();
		
		[global::ProtoBuf.ProtoMember(4, Name=@"fixdata", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public readonly global::System.Collections.Generic.List<uint> fixdata = new global::System.Collections.Generic.List<uint>();
		public MsgServerReturn() {
			this._MsgId = 1174120579U;
		}
		
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				
				case 1: clientmsg = reader.ReadUInt32(); break;
				case 2: result = reader.ReadUInt32(); break;
				// A wire type other than String means unpacked elements, each under its own
				// field-3 header.
				case 3: if(reader.WireType != global::ProtoBuf.WireType.String)
				{
					int num3 = reader.FieldNumber;
					do
					{
						// TryReadFieldHeader consumes the next header only when it is field 3
						// again, so a run of consecutive elements is read in one pass; any other
						// header is left for the outer loop.
						fixtype.Add(reader.ReadUInt32());
					}
					while (reader.TryReadFieldHeader(num3));
				}
				else
				{
					// Packed form: one length-delimited block of varints, read until HasSubValue
					// finds the block exhausted; for example values 3 and 7 become two entries in
					// order.
					global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
					fixtype.Add(reader.ReadUInt32());
					global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
				}
 break;
				// Same two forms as field 3, feeding fixdata.
				case 4: if(reader.WireType != global::ProtoBuf.WireType.String)
				{
					int num4 = reader.FieldNumber;
					do
					{
						fixdata.Add(reader.ReadUInt32());
					}
					while (reader.TryReadFieldHeader(num4));
				}
				else
				{
					global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
					fixdata.Add(reader.ReadUInt32());
					global::ProtoBuf.ProtoReader.EndSubItem(token4, reader);
				}
 break;
				default: reader.SkipField(); break;
			}
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if(clientmsg != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(clientmsg, writer);
			}
			if(result != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(result, writer);
			}
			if(fixtype != null)
			{
				global::System.Collections.Generic.List<uint> tmpfixtype = fixtype;
				// An empty list writes nothing; [3, 7] writes header 3, value 3, header 3, value
				// 7.
				foreach(uint t in tmpfixtype)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(t, writer);
				}
			}
			if(fixdata != null)
			{
				global::System.Collections.Generic.List<uint> tmpfixdata = fixdata;
				foreach(uint t in tmpfixdata)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(t, writer);
				}
			}
		}
	}
}
