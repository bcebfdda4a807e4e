/*
 * Defines two notification messages that each carry one nested object in protobuf field 1 and
 * encode it by hand through ProtoReader and ProtoWriter. The constructor sets a fixed _MsgId. Read
 * walks field headers until none remain, and Write emits the nested object only when it is set.
 * Both classes follow the same pattern, so a change to one usually belongs in the other too.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNotifyAddPickItem")]
    public class MsgNotifyAddPickItem : Msg
    {
        public MsgNotifyAddPickItem()
		{
				// The identifier is set in code; neither Read nor Write below reads or writes it.
				_MsgId = 3484684306;
		}
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(PickItemInfo))]
        public PickItemInfo data = default(PickItemInfo);
	        
        public override void Read(ProtoReader reader)
		{
			int field;
			// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the
			// loop.
			while ((field = reader.ReadFieldHeader()) > 0)
			
				switch (field)
				{
						
                    case 1:
                        {
                            var token = ProtoReader.StartSubItem(reader);
                            // An existing data object is reused, so reading into a reused instance
                            // merges into it; a new one is made only when data is null.
                            if (data == null) data = new PickItemInfo();
                            data.Read(reader);
                            ProtoReader.EndSubItem(token, reader);
                        }
                        break;
				default:
					// Unknown field numbers are skipped, so extra fields from a sender do not
					// break reading.
					reader.SkipField();
					break;
				}
		}

        
        public override void Write(ProtoWriter writer)
		{

		
                // A null data is left out of the stream, and the reading side then keeps its own
                // data as it was.
                if (data != null)
			{
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // StartSubItem and EndSubItem must bracket the nested write so that the length
                    // prefix of the String wire type is filled in.
                    var token = ProtoWriter.StartSubItem(data, writer);
                    data.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
			}
		}
		
		
    }


    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNotifyDungeonPlayerInfo")]
    public class MsgNotifyDungeonPlayerInfo : Msg
    {
        public MsgNotifyDungeonPlayerInfo()
		{
				_MsgId = 643925383;
		}
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(DungeonPlayerInfo))]
        public DungeonPlayerInfo data = default(DungeonPlayerInfo);
	        
        public override void Read(ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			
				switch (field)
				{
						
                    case 1:
                        {
                            var token = ProtoReader.StartSubItem(reader);
                            if (data == null) data = new DungeonPlayerInfo();
                            data.Read(reader);
                            ProtoReader.EndSubItem(token, reader);
                        }
                        break;
				default:
					reader.SkipField();
					break;
				}
		}

        
        public override void Write(ProtoWriter writer)
		{

		
                if (data != null)
			{
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    var token = ProtoWriter.StartSubItem(data, writer);
                    data.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
			}
		}
		
		
    }
}
