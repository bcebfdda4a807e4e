/*
 * Carries a list of QuestData entries as repeated field 1 plus three unsigned counters, time,
 * maxnum and curnum, as fields 2 to 4. Each QuestData is read and written as a length-delimited
 * nested message through its own Read and Write, and the readonly list is appended to rather than
 * replaced.
 */
namespace game_common.net_msg
{
	/// <summary>
	/// 服务器每日任务信息改变，告诉客户端。
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgUpdateQuestInfo")]
	public class MsgUpdateQuestInfo : global::ProtoBuf.Net.Msg
	{
		
		[global::ProtoBuf.ProtoMember(1, Name=@"questdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public readonly global::System.Collections.Generic.List<global::game_common.net_msg.QuestData> questdata = new global::System.Collections.Generic.List<global::game_common.net_msg.QuestData>();
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint time;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint maxnum;
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"curnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint curnum;
		public MsgUpdateQuestInfo() {
			this._MsgId = 444618378U;
		}
		
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				
				case 1:
					
					// Remembers field 1 so TryReadFieldHeader below keeps gathering consecutive
					// entries in one pass.
					int num_1 = reader.FieldNumber;
					do
					{
						// Each entry is bounded by its own sub-item, so QuestData.Read stops at
						// that entry's end.
						var _token_1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// A fresh QuestData per entry keeps entries from merging; three field-1
						// entries yield three list items.
						var _val_1 = new QuestData();
						_val_1.Read(reader);
						questdata.Add(_val_1);;
						global::ProtoBuf.ProtoReader.EndSubItem(_token_1, reader);
					}
					while (reader.TryReadFieldHeader(num_1));
					break;
				case 2: time = reader.ReadUInt32(); break;
				case 3: maxnum = reader.ReadUInt32(); break;
				case 4: curnum = reader.ReadUInt32(); break;
				default: reader.SkipField(); break;
			}
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			
			if(questdata != null)
			{
				
				global::System.Collections.Generic.List<QuestData> tmpquestdata = questdata;
				// One header and sub-item per entry; an empty list writes nothing for field 1.
				foreach(QuestData t in tmpquestdata)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					var _token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(t, writer);
					t.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(_token_1, writer);
				}
				
			}
			// Counters equal to 0 are omitted and read back as 0; for example maxnum 5 with curnum
			// 0 writes only field 3.
			if(time != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(time, writer);
			}
			if(maxnum != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(maxnum, writer);
			}
			if(curnum != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(curnum, writer);
			}
		}
	}
}
