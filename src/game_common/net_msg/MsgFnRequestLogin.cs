/*
 * Carries a login request of eleven fields (eight strings, the isgm flag and unsigned ids) and
 * encodes it in protobuf format field by field. Write walks the fields in ascending number and
 * emits each only when it differs from its initializer. Read accepts the fields in any order and
 * assigns each one by number. A field that is never sent stays at string.Empty, false or 0, which
 * matches its DefaultValue attribute, so both sides read an absent field as the same default.
 */
#pragma warning disable 1591
namespace game_common.net_msg
{
	#region Messages

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgFnRequestLogin")]
	public class MsgFnRequestLogin : global::ProtoBuf.Net.Msg
	{
		public MsgFnRequestLogin()
		{
			// The constructor fixes the message id in _MsgId for every instance; Write does not
			// emit it among the numbered fields.
			_MsgId = 2097376902u;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string name = string.Empty;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string uid = string.Empty;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ext", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string ext = string.Empty;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isgm", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(false)]
		public bool isgm = false;

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stalker", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string stalker = string.Empty;

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"areaid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint areaid = default;

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint gender = default;

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"game_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string game_version = string.Empty;

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"platformname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string platformname = string.Empty;

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint server_id = default;

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"match_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint match_id = default;
		public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
			// Strings use the length-delimited wire type String. For example, a name of "ab"
			// writes header byte 0x0A (1 << 3 | 2), then length 2, then the two bytes. The
			// comparison with string.Empty is by value, so an empty name is omitted.
			if(name != string.Empty){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(name, writer);
			}
			if(uid != string.Empty){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(uid, writer);
			}
			if(ext != string.Empty){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(ext, writer);
			}
			// The flag is a varint written only when true, so false and absent read back
			// identically.
			if(isgm != false){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(isgm, writer);
			}
			if(stalker != string.Empty){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(stalker, writer);
			}
			// Unsigned ids go out as varints. For example, areaid 300 becomes header 0x30 (6 << 3
			// | 0) followed by the bytes 0xAC 0x02.
			if(areaid != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(areaid, writer);
			}
			if(gender != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(gender, writer);
			}
			if(game_version != string.Empty){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(game_version, writer);
			}
			if(platformname != string.Empty){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(platformname, writer);
			}
			if(server_id != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(server_id, writer);
			}
			// Field 11 is the last one Write emits; a reader built for fewer fields skips it as an
			// unknown number.
			if(match_id != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(match_id, writer);
			}
        }
		public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // The loop stops when ReadFieldHeader returns 0. Fields are assigned and never reset,
            // so reading into a reused instance keeps every value that the new input omits.
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
			{
				case 1:
					name = reader.ReadString(); break;
				case 2:
					uid = reader.ReadString(); break;
				case 3:
					ext = reader.ReadString(); break;
				case 4:
					isgm = reader.ReadBoolean(); break;
				case 5:
					stalker = reader.ReadString(); break;
				case 6:
					areaid = reader.ReadUInt32(); break;
				case 7:
					gender = reader.ReadUInt32(); break;
				case 8:
					game_version = reader.ReadString(); break;
				case 9:
					platformname = reader.ReadString(); break;
				case 10:
					server_id = reader.ReadUInt32(); break;
				case 11:
					match_id = reader.ReadUInt32(); break;
				// Unrecognised numbers are skipped rather than rejected, so input that carries
				// fields beyond 11 still parses into the known ones.
				default:
					reader.SkipField(); break;
			} 
        }
	}
	#endregion
}
