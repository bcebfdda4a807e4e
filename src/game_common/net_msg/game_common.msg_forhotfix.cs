/*
 * Defines protobuf messages for the game's network layer, each a ProtoBuf.Net.Msg subclass with a
 * fixed message id and hand-written Read and Write methods built on protobuf-net's ProtoReader and
 * ProtoWriter. Write emits only the fields that differ from their defaults. Read loops over field
 * headers, fills the matching fields and skips unknown ones, so a field left at its default
 * travels as absence and reads back as its initializer value. Two static Register methods pass
 * groups of these message types to a MsgFactory through RegCreator. The field numbers in the
 * ProtoMember attributes must stay in step with the numbers hard-coded in Read and Write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;


namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRecvRedBread")]
  	public partial class MsgRecvRedBread : global::ProtoBuf.Net.Msg
	{
        /// <summary>
        /// The constructor stamps a fixed id into the inherited _MsgId field. Every message class
        /// in this file uses a different value, so a copied class needs a new id.
        /// </summary>
        public MsgRecvRedBread() {
			this._MsgId = 586593690;
        }

        /// <summary>
        /// TwosComplement on an unsigned type encodes as a plain varint, so small codes take one
        /// byte. A result of zero is never written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint result = default(uint);

		/// <summary>
		/// Nested message held by reference; null means field 2 was absent or has not been read
		/// yet.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public game_common.net_msg.RedBreadData data = default(game_common.net_msg.RedBreadData);

        /// <summary>
        /// Reads fields until ReadFieldHeader returns zero, which marks the end of this message or
        /// sub-item. Fields may arrive in any order. A repeated scalar field overwrites the earlier
        /// value.
        /// </summary>
        public override void Read(ProtoReader reader)
		{
			int num;
			while((num=reader.ReadFieldHeader())>0)
			switch(num)
			{
				case 1:
					this.result = reader.ReadUInt32();
					break;
				case 2:
					// StartSubItem bounds the reader to the length-delimited body of field 2, so
					// data.Read stops at that body's end instead of consuming the rest of this
					// message. EndSubItem with the same token must follow.
					global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// An existing data object is read into rather than replaced, so a second field
					// 2, or a reused instance, updates the old object; what happens to its earlier
					// values depends on RedBreadData.Read.
					if (this.data == null)
					{
						this.data = new game_common.net_msg.RedBreadData();
					}
					this.data.Read(reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
					break;
				// Field numbers with no case are skipped whole, using the wire type from their
				// header, so the fields after them still decode.
				default:
					reader.SkipField();
					break;
			}
		}

		
		/// <summary>
		/// Writes fields in ascending field-number order and omits each one holding its default, so
		/// an all-default message encodes to zero bytes.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.result != default(uint))
			{
				// A header is (field << 3) | wire type; field 1 with Variant (0) gives 0x08.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32((uint)this.result, writer);
			}
			if (this.data != null)
			{
				// Field 2 with the length-delimited String wire type (2) gives header (2 << 3) | 2
				// = 0x12. The body's length is only known after data.Write runs, which is why the
				// write is bracketed by StartSubItem and EndSubItem.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(this.data, writer);
				this.data.Write(writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
			}
		}
  	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRedBreadGoldChanged")]
  	public partial class MsgRedBreadGoldChanged : global::ProtoBuf.Net.Msg
	{
        /// <summary>
        /// Same id stamping as the other messages. gold is this message's only field.
        /// </summary>
        public MsgRedBreadGoldChanged() {
			this._MsgId = 2025028576;
        }

        /// <summary>
        /// A gold of zero and an absent field look the same on the wire, so a receiver reads 0
        /// either way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gold = default(uint);

        /// <summary>
        /// Read assigns only fields present on the wire, so reading into a reused instance keeps
        /// its old gold when none is sent.
        /// </summary>
        public override void Read(ProtoReader reader)
		{
			int num;
			while((num=reader.ReadFieldHeader())>0)
			switch(num)
			{
				case 1:
					this.gold = reader.ReadUInt32();
					break;
				default:
					reader.SkipField();
					break;
			}
		}

		
		public override void Write(ProtoWriter writer)
		{
			// When gold is 0 nothing is written and the message body is empty.
			if (this.gold != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32((uint)this.gold, writer);
			}
		}
  	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSetAutoSendState")]
  	public partial class MsgSetAutoSendState : global::ProtoBuf.Net.Msg
	{
        public MsgSetAutoSendState() {
			this._MsgId = 3695946527;
        }

        /// <summary>
        /// A bool travels as a varint 0 or 1. Since false is the default and is never written, only
        /// true puts a field on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"autosend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool autosend = default(bool);

        /// <summary>
        /// If an instance already holding true is reused for a message sent with false, no field
        /// arrives and autosend stays true.
        /// </summary>
        public override void Read(ProtoReader reader)
		{
			int num;
			while((num=reader.ReadFieldHeader())>0)
			switch(num)
			{
				case 1:
					this.autosend = reader.ReadBoolean();
					break;
				default:
					reader.SkipField();
					break;
			}
		}

		
		public override void Write(ProtoWriter writer)
		{
			// A false value writes nothing; the receiver reaches false only through the field
			// initializer.
			if (this.autosend != default(bool))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean((bool)this.autosend, writer);
			}
		}
  	}
}
namespace game_common.net_msg
{
	public partial class Scene_register {
		
		/// <summary>
		/// Empty constructor. Register is static and needs no instance.
		/// </summary>
		public Scene_register () {
				
		}
		
		/// <summary>
		/// Passes five message types, each defined below, to the factory through RegCreator. Adding
		/// a message to this group means adding a line here.
		/// </summary>
		public static void Register(ProtoBuf.Net.MsgFactory factory) {
		factory.RegCreator<game_common.net_msg.MsgSceneLogin>();
		factory.RegCreator<game_common.net_msg.MsgMapURL>();
		factory.RegCreator<game_common.net_msg.MsgKickPlayer>();
		factory.RegCreator<game_common.net_msg.MsgClientLog>();
		factory.RegCreator<game_common.net_msg.MsgLuaAlarmMsg>();
		}
		
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSceneLogin")]
  	public partial class MsgSceneLogin : global::ProtoBuf.Net.Msg
	{
        public MsgSceneLogin() {
			this._MsgId = 507397114;
        }

        /// <summary>
        /// playerid and verifycode are both plain varints. A zero in either is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid = default(uint);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"verifycode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint verifycode = default(uint);

        /// <summary>
        /// Strings are length-delimited. The empty string is the default and is never sent, so an
        /// empty platform name and an absent one read back the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"platformname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string platformname = string.Empty;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"game_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string game_version = string.Empty;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"did", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string did = string.Empty;

        /// <summary>
        /// Five cases mirror the five attributed fields. Any other field number falls to SkipField.
        /// </summary>
        public override void Read(ProtoReader reader)
		{
			int num;
			while((num=reader.ReadFieldHeader())>0)
			switch(num)
			{
				case 1:
					this.playerid = reader.ReadUInt32();
					break;
				case 2:
					this.verifycode = reader.ReadUInt32();
					break;
				case 3:
					// ReadString decodes the length-prefixed UTF-8 bytes of field 3.
					this.platformname = reader.ReadString();
					break;
				case 4:
					this.game_version = reader.ReadString();
					break;
				case 5:
					this.did = reader.ReadString();
					break;
				default:
					reader.SkipField();
					break;
			}
		}

		
		/// <summary>
		/// Writes fields 1 to 5 in order, each only when non-default.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.playerid != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32((uint)this.playerid, writer);
			}
			if (this.verifycode != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32((uint)this.verifycode, writer);
			}
			// string's != compares by value, so only a non-empty platform name is written.
			if (this.platformname != string.Empty)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString((string)this.platformname, writer);
			}
			if (this.game_version != string.Empty)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString((string)this.game_version, writer);
			}
			if (this.did != string.Empty)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString((string)this.did, writer);
			}
		}
  	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMapURL")]
  	public partial class MsgMapURL : global::ProtoBuf.Net.Msg
	{
        public MsgMapURL() {
			this._MsgId = 689144882;
        }

        /// <summary>
        /// url, failreason and rejoinkey are independent optional strings. The code itself imposes
        /// no rule that one excludes another.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string url = string.Empty;

        /// <summary>
        /// Field number 2 is not used by this message, so numbering jumps from 1 to 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"failreason", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string failreason = string.Empty;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rejoinkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string rejoinkey = string.Empty;

        public override void Read(ProtoReader reader)
		{
			int num;
			while((num=reader.ReadFieldHeader())>0)
			switch(num)
			{
				case 1:
					this.url = reader.ReadString();
					break;
				// Case 3 follows case 1 directly, matching the gap. A field 2 arriving on the wire
				// goes to the default branch and is skipped.
				case 3:
					this.failreason = reader.ReadString();
					break;
				case 4:
					this.rejoinkey = reader.ReadString();
					break;
				default:
					reader.SkipField();
					break;
			}
		}

		
		/// <summary>
		/// Each of the three strings is written only when non-empty, under its own header with the
		/// String wire type.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.url != string.Empty)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString((string)this.url, writer);
			}
			if (this.failreason != string.Empty)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString((string)this.failreason, writer);
			}
			if (this.rejoinkey != string.Empty)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString((string)this.rejoinkey, writer);
			}
		}
  	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgKickPlayer")]
  	public partial class MsgKickPlayer : global::ProtoBuf.Net.Msg
	{
        public MsgKickPlayer() {
			this._MsgId = 4036721992;
        }

        /// <summary>
        /// failreason is field 1 here but field 3 in MsgMapURL; field numbers are per message, not
        /// shared.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"failreason", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string failreason = string.Empty;

        /// <summary>
        /// The single case reads the reason string. Everything else is skipped.
        /// </summary>
        public override void Read(ProtoReader reader)
		{
			int num;
			while((num=reader.ReadFieldHeader())>0)
			switch(num)
			{
				case 1:
					this.failreason = reader.ReadString();
					break;
				default:
					reader.SkipField();
					break;
			}
		}

		
		public override void Write(ProtoWriter writer)
		{
			if (this.failreason != string.Empty)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString((string)this.failreason, writer);
			}
		}
  	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgClientLog")]
  	public partial class MsgClientLog : global::ProtoBuf.Net.Msg
	{
        public MsgClientLog() {
			this._MsgId = 3212416601;
        }

        /// <summary>
        /// playerid is a varint with field number 1, the same number it has in MsgSceneLogin.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid = default(uint);

        /// <summary>
        /// logdata is carried as one string, of whatever length the sender wrote.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"logdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string logdata = string.Empty;

        public override void Read(ProtoReader reader)
		{
			int num;
			while((num=reader.ReadFieldHeader())>0)
			switch(num)
			{
				case 1:
					this.playerid = reader.ReadUInt32();
					break;
				case 2:
					this.logdata = reader.ReadString();
					break;
				default:
					reader.SkipField();
					break;
			}
		}

		
		/// <summary>
		/// Writes the id, then the log text, skipping either when it holds its default.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.playerid != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32((uint)this.playerid, writer);
			}
			if (this.logdata != string.Empty)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString((string)this.logdata, writer);
			}
		}
  	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgLuaAlarmMsg")]
  	public partial class MsgLuaAlarmMsg : global::ProtoBuf.Net.Msg
	{
        public MsgLuaAlarmMsg() {
			this._MsgId = 803847215;
        }

        /// <summary>
        /// Single string field carrying the error text. An empty text sends an empty message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"luaerrinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string luaerrinfo = string.Empty;

        /// <summary>
        /// Reads field 1 as a string and skips any other field.
        /// </summary>
        public override void Read(ProtoReader reader)
		{
			int num;
			while((num=reader.ReadFieldHeader())>0)
			switch(num)
			{
				case 1:
					this.luaerrinfo = reader.ReadString();
					break;
				default:
					reader.SkipField();
					break;
			}
		}

		
		/// <summary>
		/// Nothing is written when luaerrinfo is empty.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.luaerrinfo != string.Empty)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString((string)this.luaerrinfo, writer);
			}
		}
	}

	
	   public partial class SceneMsg_register {
		
		/// <summary>
		/// Empty constructor, as in Scene_register. Registration goes through the static method.
		/// </summary>
		public SceneMsg_register () {
				
		}
		
		/// <summary>
		/// Registers the seven message types that follow. Like the other Register method, each call
		/// names one class by generic argument.
		/// </summary>
		public static void Register(ProtoBuf.Net.MsgFactory factory) {
		factory.RegCreator<game_common.net_msg.MsgLogPlayerEvent>();
		factory.RegCreator<game_common.net_msg.MsgReportPlayer>();
		factory.RegCreator<game_common.net_msg.MsgClientDeviceInfo>();
		factory.RegCreator<game_common.net_msg.MsgPlayerGetRewards>();
        factory.RegCreator<game_common.net_msg.MsgPlayerGetItems>();
        factory.RegCreator<game_common.net_msg.MsgCommonActivity>();
        factory.RegCreator<game_common.net_msg.MsgPlayerGameTime>();
		}
		
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgLogPlayerEvent")]
  	public partial class MsgLogPlayerEvent : global::ProtoBuf.Net.Msg
	{
        public MsgLogPlayerEvent() {
			this._MsgId = 3968630221;
        }

        /// <summary>
        /// eventid is a varint. An event id of 0 cannot be told apart from no event on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint eventid = default(uint);

        public override void Read(ProtoReader reader)
		{
			int num;
			while((num=reader.ReadFieldHeader())>0)
			switch(num)
			{
				case 1:
					this.eventid = reader.ReadUInt32();
					break;
				default:
					reader.SkipField();
					break;
			}
		}

		
		public override void Write(ProtoWriter writer)
		{
			if (this.eventid != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32((uint)this.eventid, writer);
			}
		}
  	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgReportPlayer")]
  	public partial class MsgReportPlayer : global::ProtoBuf.Net.Msg
	{
        public MsgReportPlayer() {
			this._MsgId = 4041312409;
        }

        /// <summary>
        /// reportwhoid is a varint with field number 1; zero is omitted when writing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reportwhoid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint reportwhoid = default(uint);

        public override void Read(ProtoReader reader)
		{
			int num;
			while((num=reader.ReadFieldHeader())>0)
			switch(num)
			{
				case 1:
					this.reportwhoid = reader.ReadUInt32();
					break;
				default:
					reader.SkipField();
					break;
			}
		}

		
		public override void Write(ProtoWriter writer)
		{
			if (this.reportwhoid != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32((uint)this.reportwhoid, writer);
			}
		}
  	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgClientDeviceInfo")]
  	public partial class MsgClientDeviceInfo : global::ProtoBuf.Net.Msg
	{
        public MsgClientDeviceInfo() {
			this._MsgId = 3964038243;
        }

        /// <summary>
        /// Nine string fields, numbered 1 to 9, are read and written the same way. Adding a field
        /// needs an attribute, a case in Read and a block in Write, all using one number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"os", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string os = string.Empty;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"os_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string os_version = string.Empty;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string device = string.Empty;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"device_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string device_type = string.Empty;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"screen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string screen = string.Empty;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mno", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mno = string.Empty;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nm", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nm = string.Empty;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"did", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string did = string.Empty;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"game_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string game_version = string.Empty;

        /// <summary>
        /// Each case assigns one string, so a field sent twice keeps the last value.
        /// </summary>
        public override void Read(ProtoReader reader)
		{
			int num;
			while((num=reader.ReadFieldHeader())>0)
			switch(num)
			{
				case 1:
					this.os = reader.ReadString();
					break;
				case 2:
					this.os_version = reader.ReadString();
					break;
				case 3:
					this.device = reader.ReadString();
					break;
				case 4:
					this.device_type = reader.ReadString();
					break;
				case 5:
					this.screen = reader.ReadString();
					break;
				case 6:
					this.mno = reader.ReadString();
					break;
				case 7:
					this.nm = reader.ReadString();
					break;
				case 8:
					this.did = reader.ReadString();
					break;
				case 9:
					this.game_version = reader.ReadString();
					break;
				default:
					reader.SkipField();
					break;
			}
		}

		
		/// <summary>
		/// Writes the nine strings in field order, omitting empty ones, so a message with only
		/// game_version set costs one header plus that string.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.os != string.Empty)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString((string)this.os, writer);
			}
			if (this.os_version != string.Empty)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString((string)this.os_version, writer);
			}
			if (this.device != string.Empty)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString((string)this.device, writer);
			}
			if (this.device_type != string.Empty)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString((string)this.device_type, writer);
			}
			if (this.screen != string.Empty)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString((string)this.screen, writer);
			}
			if (this.mno != string.Empty)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString((string)this.mno, writer);
			}
			if (this.nm != string.Empty)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString((string)this.nm, writer);
			}
			if (this.did != string.Empty)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString((string)this.did, writer);
			}
			if (this.game_version != string.Empty)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString((string)this.game_version, writer);
			}
		}
  	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPlayerGetRewards")]
  	public partial class MsgPlayerGetRewards : global::ProtoBuf.Net.Msg
	{
        public MsgPlayerGetRewards() {
			this._MsgId = 1055391860;
        }

        /// <summary>
        /// Repeated field of uints with no DefaultValue. The list is readonly and created once per
        /// instance, so Read appends to it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public readonly System.Collections.Generic.List<uint> itemid = new System.Collections.Generic.List<uint>();

        [global::ProtoBuf.ProtoMember(2, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public readonly System.Collections.Generic.List<uint> num = new System.Collections.Generic.List<uint>();

        /// <summary>
        /// Inside this method the local num holds the current field number, while this.num is the
        /// list field it shadows.
        /// </summary>
        public override void Read(ProtoReader reader)
		{
			int num;
			while((num=reader.ReadFieldHeader())>0)
			switch(num)
			{
				case 1:
					// Accepts both encodings of a repeated varint field. In the unpacked form each
					// element has its own Variant header; in the packed form one String-typed
					// header precedes a length-delimited run of varints.
					if (reader.WireType != global::ProtoBuf.WireType.String)
					{
						// TryReadFieldHeader consumes the next header only while it repeats this
						// field. For wire bytes 08 05 08 07 10 01, itemid gets 5 and 7, and then
						// the outer loop reads header 0x10 and case 2 adds 1 to num.
						int fieldNumber = reader.FieldNumber;
						do
						{
							this.itemid.Add(reader.ReadUInt32());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						// Packed form: StartSubItem limits reading to the block's length, and
						// HasSubValue is true while bytes remain. The bytes 0A 02 05 07 yield
						// itemid 5 then 7.
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
						{
							this.itemid.Add(reader.ReadUInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
					break;
				case 2:
					// Same dual handling for num. The two lists are filled independently, so their
					// lengths are whatever the sender wrote.
					if (reader.WireType != global::ProtoBuf.WireType.String)
					{
						int fieldNumber = reader.FieldNumber;
						do
						{
							this.num.Add(reader.ReadUInt32());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
						{
							this.num.Add(reader.ReadUInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
					break;
				default:
					reader.SkipField();
					break;
			}
		}

		
		/// <summary>
		/// Writes each list unpacked, one Variant header per element, keeping element order. An
		/// empty list writes nothing, and Read accepts this form.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.itemid != null)
			{
				foreach (uint itme in this.itemid)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32((uint)itme, writer);
				}
			}
			if (this.num != null)
			{
				foreach (uint item in this.num)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32((uint)item, writer);
				}
			}
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPlayerGetItems")]
  	public partial class MsgPlayerGetItems : global::ProtoBuf.Net.Msg
	{
        public MsgPlayerGetItems() {
			this._MsgId = 4196121654;
        }

        /// <summary>
        /// id is a single varint at field 1, which pushes itemid and num to fields 2 and 3, unlike
        /// MsgPlayerGetRewards.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id = default(uint);

        /// <summary>
        /// Readonly list appended to by Read. It is never replaced, so a reused instance
        /// accumulates items.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public readonly System.Collections.Generic.List<uint> itemid = new System.Collections.Generic.List<uint>();

        [global::ProtoBuf.ProtoMember(3, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public readonly System.Collections.Generic.List<uint> num = new System.Collections.Generic.List<uint>();

        /// <summary>
        /// The local num is again the field number, distinct from the this.num list.
        /// </summary>
        public override void Read(ProtoReader reader)
		{
			int num;
			while((num=reader.ReadFieldHeader())>0)
			switch(num)
			{
				case 1:
					this.id = reader.ReadUInt32();
					break;
				case 2:
					// Handles both the unpacked and the packed encoding of itemid, as in
					// MsgPlayerGetRewards.
					if (reader.WireType != global::ProtoBuf.WireType.String)
					{
						int fieldNumber = reader.FieldNumber;
						do
						{
							this.itemid.Add(reader.ReadUInt32());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						// token2 and token3 are separate locals; each is closed by EndSubItem
						// before its case breaks.
						global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
						{
							this.itemid.Add(reader.ReadUInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
					}
					break;
				case 3:
					// num is read the same way as itemid, into its own list.
					if (reader.WireType != global::ProtoBuf.WireType.String)
					{
						int fieldNumber = reader.FieldNumber;
						do
						{
							this.num.Add(reader.ReadUInt32());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
						{
							this.num.Add(reader.ReadUInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
					}
					break;
				default:
					reader.SkipField();
					break;
			}
		}

		
		/// <summary>
		/// Writes id only when nonzero, then the itemid and num elements under headers 2 and 3, one
		/// header per element.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.id != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32((uint)this.id, writer);
			}
			if (this.itemid != null)
			{
				foreach (uint item in this.itemid)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32((uint)item, writer);
				}
			}
			if (this.num != null)
			{
				foreach (uint item in this.num)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32((uint)item, writer);
				}
			}
		}
  	}
}
