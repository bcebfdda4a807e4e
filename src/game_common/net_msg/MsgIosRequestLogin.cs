/*
 * Encodes a six-field login request, five strings and one unsigned timestamp, through a protobuf
 * Write and Read pair. Write emits a field only when it is non-empty or non-zero, in field-number
 * order. Read takes the fields in any order, keeps the last value when a number repeats, and skips
 * numbers it does not know.
 */
#pragma warning disable 1591
namespace game_common.net_msg
{
	#region Messages

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgIosRequestLogin")]
	public class MsgIosRequestLogin : global::ProtoBuf.Net.Msg
	{
		public MsgIosRequestLogin()
		{
			// The fixed id is stored in _MsgId per instance and is not part of the bytes Write
			// produces.
			_MsgId = 2435119599u;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_adid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string device_adid = string.Empty;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"signstr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string signstr = string.Empty;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"suid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string suid = string.Empty;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint timestamp = default;

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string username = string.Empty;

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"verifytoken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string verifytoken = string.Empty;
		public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
			// Each string is compared with string.Empty by value; an empty string writes neither a
			// header nor a length.
			if(device_adid != string.Empty){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(device_adid, writer);
			}
			if(signstr != string.Empty){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(signstr, writer);
			}
			if(suid != string.Empty){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(suid, writer);
			}
			// A timestamp of 0 is not written, so the receiver cannot tell a zero timestamp from a
			// missing one.
			if(timestamp != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(timestamp, writer);
			}
			if(username != string.Empty){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(username, writer);
			}
			// verifytoken is the last field written; the fields go out in ascending number 1 to 6,
			// though Read does not depend on that order.
			if(verifytoken != string.Empty){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(verifytoken, writer);
			}
        }
		public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // Read does not clear anything first, so a field absent from the input keeps its
            // current value; on a fresh instance that is string.Empty or 0.
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
			{
				case 1:
					device_adid = reader.ReadString(); break;
				case 2:
					signstr = reader.ReadString(); break;
				case 3:
					suid = reader.ReadString(); break;
				case 4:
					timestamp = reader.ReadUInt32(); break;
				case 5:
					username = reader.ReadString(); break;
				case 6:
					verifytoken = reader.ReadString(); break;
				// Any number other than 1 to 6 is passed to SkipField, which consumes that field's
				// bytes so the loop can continue with the next header.
				default:
					reader.SkipField(); break;
			} 
        }
	}
	#endregion
}
