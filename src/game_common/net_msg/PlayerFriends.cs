/*
 * Holds follow, blacklist and contact lists of FriendData entries, a list of uint listener ids and
 * a version number, and encodes them as a protobuf message. Each FriendData is written as a
 * length-delimited sub-message whose body comes from FriendData.Write. It is read back through
 * FriendData.Read between StartSubItem and EndSubItem. Repeated fields get one header per element.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using game_common.net_msg;

namespace game_common.net_msg
{
  [ProtoBuf.ProtoContract(Name="PlayerFriends")]
  [Serializable]
  public class PlayerFriends : ProtoBuf.Net.Msg
  {
    public PlayerFriends()
    {
      _MsgId = 2069087202;
    }
    
    /// <summary>
    /// The lists are readonly and created at construction, so Read appends to them; reading into an
    /// instance that already holds entries keeps the old ones.
    /// </summary>
    [ProtoBuf.ProtoMember(1, Name="follow", DataFormat = ProtoBuf.DataFormat.Default)]
    public readonly List<game_common.net_msg.FriendData> follow = new List<game_common.net_msg.FriendData>();
    
    [ProtoBuf.ProtoMember(2, Name="listener", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public readonly List<uint> listener = new List<uint>();
    
    [ProtoBuf.ProtoMember(3, Name="blacklist", DataFormat = ProtoBuf.DataFormat.Default)]
    public readonly List<game_common.net_msg.FriendData> blacklist = new List<game_common.net_msg.FriendData>();
    
    [ProtoBuf.ProtoMember(4, Name="contact", DataFormat = ProtoBuf.DataFormat.Default)]
    public readonly List<game_common.net_msg.FriendData> contact = new List<game_common.net_msg.FriendData>();
    
    [System.ComponentModel.DefaultValue(default(uint))]
    [ProtoBuf.ProtoMember(24, IsRequired = false, Name="version", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint version;
    
    override public void Read(ProtoBuf.ProtoReader reader){
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
        case 1: {
          // The do-while consumes a run of consecutive headers with the same field number. A
          // later, separate run comes back through the outer switch and is appended as well.
          int _f = reader.FieldNumber;
          do {
            // StartSubItem limits the reader to the nested message's length, so FriendData.Read
            // stops at its end instead of reading on into the following fields.
            var sub = ProtoReader.StartSubItem(reader);
            game_common.net_msg.FriendData _x = new game_common.net_msg.FriendData();
            _x.Read(reader);
            follow.Add(_x);
            ProtoReader.EndSubItem(sub, reader);
          } while (reader.TryReadFieldHeader(_f));
        }
        break;
        case 2: {
          // Listener ids are accepted in both encodings: unpacked, with one varint per header, or
          // packed, where a single length-delimited block holds consecutive varints.
          if (reader.WireType != WireType.String) {
              int _f = reader.FieldNumber;
            do {
              listener.Add(reader.ReadUInt32());
            } while (reader.TryReadFieldHeader(_f));
          }
          else {
            var sub = ProtoReader.StartSubItem(reader);
            // HasSubValue stays true until the packed block is used up. For example, a 4-byte
            // block holding 1, 2 and 300 yields three adds, since 300 needs two varint bytes.
            while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
              listener.Add(reader.ReadUInt32());
            }
              ProtoReader.EndSubItem(sub, reader);
          }
        }
        break;
        case 3: {
          int _f = reader.FieldNumber;
          do {
            var sub = ProtoReader.StartSubItem(reader);
            game_common.net_msg.FriendData _x = new game_common.net_msg.FriendData();
            _x.Read(reader);
            blacklist.Add(_x);
            ProtoReader.EndSubItem(sub, reader);
          } while (reader.TryReadFieldHeader(_f));
        }
        break;
        case 4: {
          int _f = reader.FieldNumber;
          do {
            var sub = ProtoReader.StartSubItem(reader);
            game_common.net_msg.FriendData _x = new game_common.net_msg.FriendData();
            _x.Read(reader);
            contact.Add(_x);
            ProtoReader.EndSubItem(sub, reader);
          } while (reader.TryReadFieldHeader(_f));
        }
        break;
        // version uses field 24; numbers 5 to 23 are not handled here and fall to SkipField like
        // any unknown field.
        case 24: version = reader.ReadUInt32(); break;
        default: reader.SkipField(); break;
         }
      }
    }
    
    override public void Write(ProtoBuf.ProtoWriter writer){
      if (follow != null) {
        foreach (var obj in follow) {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          var sub = ProtoWriter.StartSubItem(obj, writer);
          obj.Write(writer);
          ProtoWriter.EndSubItem(sub, writer);
        }
      }
      if (listener != null) {
        foreach (var obj in listener) {
          // Listener ids are always written unpacked, each with its own header, which the
          // non-packed branch of Read handles.
          ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
          ProtoWriter.WriteUInt32(obj, writer);
        }
      }
      if (blacklist != null) {
        foreach (var obj in blacklist) {
          ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
          var sub = ProtoWriter.StartSubItem(obj, writer);
          obj.Write(writer);
          ProtoWriter.EndSubItem(sub, writer);
        }
      }
      if (contact != null) {
        foreach (var obj in contact) {
          ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
          var sub = ProtoWriter.StartSubItem(obj, writer);
          obj.Write(writer);
          ProtoWriter.EndSubItem(sub, writer);
        }
      }
      if (version != 0) {
        ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(version, writer);
      }
    }
  }
}
