/*
 * Describes one player entry and encodes it as a protobuf message by hand. It holds an id, level,
 * chattime, online, head and tank types, VIP level and three strings. Read walks field headers
 * until the stream or enclosing sub-item ends and assigns each known field. Write emits the fields
 * in number order and drops default values. PlayerFriends nests this type inside its follow,
 * blacklist and contact lists.
 */
using System;
using ProtoBuf;
using game_common.net_msg;

namespace game_common.net_msg
{
  [ProtoBuf.ProtoContract(Name="FriendData")]
  [Serializable]
  public class FriendData : ProtoBuf.Net.Msg
  {
    /// <summary>
    /// The constructor sets _MsgId to this type's fixed value; the fields keep the defaults given
    /// at their declarations.
    /// </summary>
    public FriendData()
    {
      _MsgId = 2603295333;
    }
    
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name="playerid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(uint))]
    public uint playerid;
    
    /// <summary>
    /// Strings start as string.Empty so that Write's != string.Empty checks skip them when they are
    /// unset.
    /// </summary>
    [System.ComponentModel.DefaultValue("")]
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name="name", DataFormat = ProtoBuf.DataFormat.Default)]
    public string name = string.Empty;
    
    [System.ComponentModel.DefaultValue(default(uint))]
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name="level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint level;
    
    [System.ComponentModel.DefaultValue(default(uint))]
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name="chattime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint chattime;
    
    [System.ComponentModel.DefaultValue(default(uint))]
    [ProtoBuf.ProtoMember(5, IsRequired = false, Name="online", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint online;
    
    [System.ComponentModel.DefaultValue(default(uint))]
    [ProtoBuf.ProtoMember(6, IsRequired = false, Name="headtype", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint headtype;
    
    [System.ComponentModel.DefaultValue("")]
    [ProtoBuf.ProtoMember(7, IsRequired = false, Name="guild_name", DataFormat = ProtoBuf.DataFormat.Default)]
    public string guild_name = string.Empty;
    
    [System.ComponentModel.DefaultValue(default(uint))]
    [ProtoBuf.ProtoMember(8, IsRequired = false, Name="viplevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint viplevel;
    
    [System.ComponentModel.DefaultValue("")]
    [ProtoBuf.ProtoMember(9, IsRequired = false, Name="usingcustomhead", DataFormat = ProtoBuf.DataFormat.Default)]
    public string usingcustomhead = string.Empty;
    
    [System.ComponentModel.DefaultValue(default(uint))]
    [ProtoBuf.ProtoMember(10, IsRequired = false, Name="tanktype", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint tanktype;
    
    /// <summary>
    /// ReadFieldHeader returns 0 at the end of the current stream or sub-item, which ends the loop.
    /// A field seen twice is overwritten, so the last value wins. Unknown numbers are passed to
    /// SkipField.
    /// </summary>
    override public void Read(ProtoBuf.ProtoReader reader){
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
        case 1: playerid = reader.ReadUInt32(); break;
        case 2: name = reader.ReadString(); break;
        case 3: level = reader.ReadUInt32(); break;
        case 4: chattime = reader.ReadUInt32(); break;
        case 5: online = reader.ReadUInt32(); break;
        case 6: headtype = reader.ReadUInt32(); break;
        case 7: guild_name = reader.ReadString(); break;
        case 8: viplevel = reader.ReadUInt32(); break;
        case 9: usingcustomhead = reader.ReadString(); break;
        case 10: tanktype = reader.ReadUInt32(); break;
        default: reader.SkipField(); break;
         }
      }
    }
    
    /// <summary>
    /// A field equal to its default is not written, so a friend with playerid 0 and an empty name
    /// produces no bytes for those fields. The reader then leaves them at 0 and empty, which
    /// rebuilds the same values.
    /// </summary>
    override public void Write(ProtoBuf.ProtoWriter writer){
      if (playerid != 0) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(playerid, writer);
      }
      if (name != string.Empty) {
        // Strings use the length-delimited wire type and the uint fields use varints, matching the
        // ReadString and ReadUInt32 calls in Read.
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(name, writer);
      }
      if (level != 0) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(level, writer);
      }
      if (chattime != 0) {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(chattime, writer);
      }
      if (online != 0) {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(online, writer);
      }
      if (headtype != 0) {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(headtype, writer);
      }
      if (guild_name != string.Empty) {
        ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
        ProtoWriter.WriteString(guild_name, writer);
      }
      if (viplevel != 0) {
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(viplevel, writer);
      }
      if (usingcustomhead != string.Empty) {
        ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
        ProtoWriter.WriteString(usingcustomhead, writer);
      }
      // tanktype is field 10, the highest number here; a reader that only handles fields 1 to 9 in
      // this way would skip it through SkipField.
      if (tanktype != 0) {
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(tanktype, writer);
      }
    }
  }
}
