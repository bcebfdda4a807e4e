/*
 * Sends a list of PlayerFrameSyncInfo records as repeated field 1, read and written the same way
 * as the first field of MsgNotifyFrameSync.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestFrameSync")]
    public class MsgRequestFrameSync : Msg
    {
        public MsgRequestFrameSync()
		{
				_MsgId = 3535550608;
		}
        [global::ProtoBuf.ProtoMember(1, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public readonly List<PlayerFrameSyncInfo> data = new List<PlayerFrameSyncInfo>();
	        
        public override void Read(ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			
				switch (field)
				{
						
                    // Entries are appended after any already in data, so only a fresh instance
                    // avoids mixing in earlier contents. Runs of field 1 split by other fields are
                    // merged in arrival order.
                    case 1: { var fieldNumber = reader.FieldNumber; do { var token = ProtoReader.StartSubItem(reader); var item = new PlayerFrameSyncInfo(); item.Read(reader); data.Add(item); ProtoReader.EndSubItem(token, reader); } while (reader.TryReadFieldHeader(fieldNumber)); } break;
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
						// There is one header per element, and an empty list writes nothing.
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						var token = ProtoWriter.StartSubItem(i, writer);
						i.Write(writer);
						ProtoWriter.EndSubItem(token, writer);
					  }
				}
		}
		
		
    }
}
