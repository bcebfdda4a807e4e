/*
 * Carries a quest-reward exchange: a signed index, a signed result and a reason string as protobuf
 * fields 1 to 3. Read fills fields by number and skips others; Write emits only the fields that
 * differ from their defaults, in field order.
 */
namespace game_common.net_msg
{
	/// <summary>
	/// 玩家完成任务点描述，领取任务奖励
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgGetQuestReward")]
	public class MsgGetQuestReward : global::ProtoBuf.Net.Msg
	{
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string reason = @"";
		public MsgGetQuestReward() {
			this._MsgId = 2009405668U;
		}
		
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				
				// index and result use plain varints, matching WriteInt32 in Write, so a negative
				// value such as -1 reads back as -1.
				case 1: index = reader.ReadInt32(); break;
				case 2: result = reader.ReadInt32(); break;
				case 3: reason = reader.ReadString(); break;
				default: reader.SkipField(); break;
			}
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			
			// An index of 0 is never written, so a receiver cannot tell index 0 from a missing
			// index.
			if(index != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(index, writer);
			}
			if(result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
			// Field 3 goes out length-delimited only when reason is non-empty.
			if(reason != @"")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(reason, writer);
			}
		}
	}
}
