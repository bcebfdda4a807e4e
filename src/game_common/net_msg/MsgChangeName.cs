/*
 * Carries a rename as a result code, the new name and a nextgold amount, encoded by hand as
 * protobuf fields 1 to 3. Read and Write use the same field numbers and wire types, so each value
 * round-trips through its own field.
 */
namespace game_common.net_msg
{
	/// <summary>
	/// 改名请求，request
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgChangeName")]
	public class MsgChangeName : global::ProtoBuf.Net.Msg
	{
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint result;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"newname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string newname = @"";
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nextgold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint nextgold;
		/// <summary>
		/// Every instance is stamped with this fixed id in the inherited _MsgId before use.
		/// </summary>
		public MsgChangeName() {
			this._MsgId = 1361778222U;
		}
		
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				
				case 1: result = reader.ReadUInt32(); break;
				// A string arrives as a length-delimited field; a missing field 2 leaves newname
				// at its empty-string initializer.
				case 2: newname = reader.ReadString(); break;
				case 3: nextgold = reader.ReadUInt32(); break;
				default: reader.SkipField(); break;
			}
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			
			if(result != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(result, writer);
			}
			// An empty name is not written, so empty and absent read back the same.
			if(newname != @"")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(newname, writer);
			}
			if(nextgold != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(nextgold, writer);
			}
		}
	}
}
