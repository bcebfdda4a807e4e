/*
 * Bundles frame records for several players in repeated field 1 and updated player states in
 * repeated field 2, each element being a nested message. Read appends decoded elements to the
 * readonly lists, and Write emits one length-delimited entry per element, so empty lists produce
 * no output.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNotifyFrameSync")]
    public class MsgNotifyFrameSync : Msg
    {
        public MsgNotifyFrameSync()
		{
				_MsgId = 2095460527;
		}
        [global::ProtoBuf.ProtoMember(1, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public readonly List<PlayerFrameSyncInfo> data = new List<PlayerFrameSyncInfo>();
	  
        [global::ProtoBuf.ProtoMember(2, Name=@"player_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public readonly List<DungeonPlayerInfo> player_update = new List<DungeonPlayerInfo>();
	        
        public override void Read(ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			
				switch (field)
				{
						
                    // The do-while consumes a run of consecutive field-1 entries. If field 1 and
                    // field 2 entries are interleaved, the outer loop comes back here and keeps
                    // appending. Lists are never cleared, so reading twice into one instance
                    // accumulates entries.
                    case 1: { var fieldNumber = reader.FieldNumber; do { var token = ProtoReader.StartSubItem(reader); var item = new PlayerFrameSyncInfo(); item.Read(reader); data.Add(item); ProtoReader.EndSubItem(token, reader); } while (reader.TryReadFieldHeader(fieldNumber)); } break;
                    case 2: { var fieldNumber = reader.FieldNumber; do { var token = ProtoReader.StartSubItem(reader); var item = new DungeonPlayerInfo(); item.Read(reader); player_update.Add(item); ProtoReader.EndSubItem(token, reader); } while (reader.TryReadFieldHeader(fieldNumber)); } break;
				default:
					reader.SkipField();
					break;
				}
		}

        
        public override void Write(ProtoWriter writer)
		{

		
				if (data != null)
				{
			         foreach (var i in data)
			         {
						// Each element gets its own header, so three records yield three separate
						// field-1 entries.
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						var token = ProtoWriter.StartSubItem(i, writer);
						i.Write(writer);
						ProtoWriter.EndSubItem(token, writer);
					  }
				}
				if (player_update != null)
				{
			         foreach (var i in player_update)
			         {
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						var token = ProtoWriter.StartSubItem(i, writer);
						i.Write(writer);
						ProtoWriter.EndSubItem(token, writer);
					  }
				}
		}
		
		
    }
}
