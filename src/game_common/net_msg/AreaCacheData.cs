/*
 * Holds three unsigned values, areaid, player_num and state, as a protobuf message that encodes
 * itself field by field. Write emits only the non-zero fields as varints. Read loops over field
 * headers and assigns each field by its number.
 */
#pragma warning disable 1591
namespace game_common.net_msg
{
	#region Messages

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AreaCacheData")]
	public class AreaCacheData : global::ProtoBuf.Net.Msg
	{
		public AreaCacheData()
		{
			// Every new instance gets this fixed id in the inherited _MsgId field; Write below
			// never puts _MsgId into the field stream.
			_MsgId = 537250712u;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"areaid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint areaid = default;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint player_num = default;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint state = default;
		public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
			// A zero value is left out entirely, and a reader that finds no field 1 keeps areaid
			// at 0, so zero and absent decode the same.
			if(areaid != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(areaid, writer);
			}
			if(player_num != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(player_num, writer);
			}
			if(state != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(state, writer);
			}
        }
		public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the input and ends the loop. A number seen
            // twice overwrites the earlier value, and unknown numbers go to SkipField.
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
			{
				case 1:
					areaid = reader.ReadUInt32(); break;
				case 2:
					player_num = reader.ReadUInt32(); break;
				case 3:
					state = reader.ReadUInt32(); break;
				default:
					reader.SkipField(); break;
			} 
        }
	}
	#endregion
}
