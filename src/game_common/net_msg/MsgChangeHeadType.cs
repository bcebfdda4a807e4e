/*
 * Holds a head-type change as two optional unsigned fields, result and headtype, and encodes them
 * by hand through the ProtoBuf.Net.Msg base, with Read and Write mirroring each other by field
 * number.
 */
namespace game_common.net_msg
{
	/// <summary>
	/// 换头像type
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgChangeHeadType")]
	public class MsgChangeHeadType : global::ProtoBuf.Net.Msg
	{
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint result;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"headtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint headtype;
		public MsgChangeHeadType() {
			this._MsgId = 1714726796U;
		}
		
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			int num;
			// ReadFieldHeader yields 0 at the end of the body, which ends the loop; unknown field
			// numbers are skipped.
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				
				case 1: result = reader.ReadUInt32(); break;
				case 2: headtype = reader.ReadUInt32(); break;
				default: reader.SkipField(); break;
			}
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			
			// A zero field is left out of the output; when read back, the field keeps its default
			// of 0.
			if(result != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(result, writer);
			}
			if(headtype != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(headtype, writer);
			}
		}
	}
}
