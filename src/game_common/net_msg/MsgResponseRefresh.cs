/*
 * Carries a nested PlayerInfo as field 1 and an unsigned newguild value as field 2, delegating the
 * nested part to PlayerInfo's own Read and Write.
 */
namespace game_common.net_msg
{
	/// <summary>
	/// 刷新，当前主界面
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgResponseRefresh")]
	public class MsgResponseRefresh : global::ProtoBuf.Net.Msg
	{
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::game_common.net_msg.PlayerInfo data;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"newguild", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint newguild;
		public MsgResponseRefresh() {
			this._MsgId = 3088544952U;
		}
		
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				
				case 1:
					// StartSubItem bounds the reader to the nested message's length, so data.Read
					// stops at its end; EndSubItem then returns to the outer body.
					var _token_0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// An existing data object is reused, so a second field 1 merges into it
					// instead of replacing it.
					if(data == null) {
						this.data = new PlayerInfo();
					}
					this.data.Read(reader);
					global::ProtoBuf.ProtoReader.EndSubItem(_token_0, reader);
					break;
				case 2: newguild = reader.ReadUInt32(); break;
				default: reader.SkipField(); break;
			}
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			
			if(data != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				// The nested message is written length-delimited; StartSubItem and EndSubItem let
				// the writer record its length around data.Write.
				var _token_0 = global::ProtoBuf.ProtoWriter.StartSubItem(this.data, writer);
				this.data.Write(writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_0, writer);
			}
			if(newguild != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(newguild, writer);
			}
		}
	}
}
