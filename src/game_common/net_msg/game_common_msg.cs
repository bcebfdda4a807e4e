/*
 * Defines messages encoded as protobuf data, plus two registrar classes that pass lists of message
 * types to a MsgFactory. Each message class derives from ProtoBuf.Net.Msg, sets a fixed message id
 * in its constructor, and keeps its data in public fields that default to an empty string, zero or
 * null. Read takes field headers from a ProtoReader until none are left and assigns the matching
 * field, skipping numbers it does not know. Write emits only the fields that differ from their
 * defaults, in ascending field-number order. For a message to survive a round trip, the number in
 * each ProtoMember attribute, the case label in Read and the header in Write must stay equal.
 */
namespace game_common.net_msg
{

		#region "PayRecord"
		/// <summary>
		/// Holds a single payment entry with two text identifiers, three unsigned counters and a
		/// free text payload. Fields 1 to 6 are all optional, so an entry with every field at its
		/// default encodes to zero bytes.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PayRecord")]
		public  class PayRecord : global::ProtoBuf.Net.Msg
		{
		    /// <summary>
		    /// _MsgId is inherited from Msg and is set here rather than read from the wire, so
		    /// every PayRecord instance carries the same id. The ids in this namespace differ from
		    /// one another, and a new message needs one that does not collide with them.
		    /// </summary>
		    public PayRecord() { _MsgId = 2978148912; }
						
			/// <summary>
			/// The DefaultValue, the field initializer and the empty-string test in Write all
			/// describe the same default. If one of them changes without the others, an empty value
			/// may be sent, or a non-empty one dropped.
			/// </summary>
			[global::System.ComponentModel.DefaultValue("")]
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"orderid", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string orderid = string.Empty;
						
			/// <summary>
			/// TwosComplement on a uint means a plain varint. For example, 300 becomes the two
			/// bytes 0xAC 0x02, and values up to 4294967295 take at most five bytes.
			/// </summary>
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint playerid = default(uint);
						
			[global::System.ComponentModel.DefaultValue("")]
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string username = string.Empty;
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint money = default(uint);
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint state = default(uint);
						
			[global::System.ComponentModel.DefaultValue("")]
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string data = string.Empty;

			/// <summary>
			/// Read only assigns fields it actually finds. Any field missing from the input keeps
			/// whatever the instance already held, so reading into a reused object can leave values
			/// from an earlier message in place.
			/// </summary>
			public override void Read(global::ProtoBuf.ProtoReader reader)
			{
				int fieldNumber;
				// ReadFieldHeader returns the next field number, or zero once the message's bytes
				// are used up, and that zero ends the loop. Fields are matched by number, so the
				// order in which they arrive does not matter.
				while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				{
					switch (fieldNumber)
					{
						// If the same field number appears twice, the later value overwrites the
						// earlier one.
						case 1: orderid = reader.ReadString(); break;
						case 2: playerid = reader.ReadUInt32(); break;
						case 3: username = reader.ReadString(); break;
						case 4: money = reader.ReadUInt32(); break;
						case 5: state = reader.ReadUInt32(); break;
						case 6: data = reader.ReadString(); break;
						// Unknown field numbers are consumed and discarded, so a sender that adds
						// new fields does not break this reader.
						default: reader.SkipField(); break;
					}
				}
			}

			/// <summary>
			/// Each field is written as a header (field number shifted left three bits, OR'd with
			/// the wire type) followed by its value. Zero and empty fields are left out, which the
			/// reader turns back into the same defaults.
			/// </summary>
			public override void Write(global::ProtoBuf.ProtoWriter writer)
			{
				// String comparison here is by value, so any empty string is skipped. As an
				// example, orderid "ab" would be written as 0x0A 0x02 0x61 0x62: a header, the
				// length, then the UTF-8 bytes.
				if (orderid != string.Empty)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(orderid, writer);
				}
				if (playerid != 0u)
				{
					// Field 2 with the Variant wire type gives the header byte 0x10. A playerid of
					// 300 therefore goes out as 0x10 0xAC 0x02.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
				}
				if (username != string.Empty)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(username, writer);
				}
				if (money != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(money, writer);
				}
				if (state != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(state, writer);
				}
				if (data != string.Empty)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(data, writer);
				}
			}
		}			
			
			
		#endregion//end PayRecord
		
		#region "RechargeGameMoney"
		/// <summary>
		/// Carries a player id, two unsigned amounts and an opaque byte payload. The payload
		/// travels in field 4 as a length-delimited blob.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RechargeGameMoney")]
		public  class RechargeGameMoney : global::ProtoBuf.Net.Msg
		{
		    public RechargeGameMoney() { _MsgId = 3132900614; }
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint player_id = default(uint);
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"money_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint money_num = default(uint);
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"game_money_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint game_money_num = default(uint);
						
			/// <summary>
			/// Null marks the payload as absent. Unlike the strings, this field has no empty-value
			/// default.
			/// </summary>
			[global::System.ComponentModel.DefaultValue(null)]
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"payrecords", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public byte[] payrecords = null;

			/// <summary>
			/// The three counters are read as varints. An occurrence of field 4 replaces the whole
			/// array and does not add to the previous one.
			/// </summary>
			public override void Read(global::ProtoBuf.ProtoReader reader)
			{
				int fieldNumber;
				while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				{
					switch (fieldNumber)
					{
						case 1: player_id = reader.ReadUInt32(); break;
						case 2: money_num = reader.ReadUInt32(); break;
						case 3: game_money_num = reader.ReadUInt32(); break;
						// AppendBytes takes the whole length-prefixed payload. The bytes are kept as
						// they arrive and are not parsed in this class.
						case 4: payrecords = global::ProtoBuf.ProtoReader.AppendBytes(null, reader); break;
						default: reader.SkipField(); break;
					}
				}
			}

			/// <summary>
			/// Fields go out in the order 1 to 4. Because Read matches by number, this order is not
			/// required by the reader.
			/// </summary>
			public override void Write(global::ProtoBuf.ProtoWriter writer)
			{
				if (player_id != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(player_id, writer);
				}
				if (money_num != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(money_num, writer);
				}
				if (game_money_num != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(game_money_num, writer);
				}
				// Only null suppresses field 4, so a non-null zero-length array is still written
				// as header 0x22 followed by a length of zero.
				if (payrecords != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteBytes(payrecords, writer);
				}
			}
		}			
			
			
		#endregion//end RechargeGameMoney
		
		#region "LoginInfo"
		/// <summary>
		/// Bundles a login-related record: three strings followed by four unsigned values in fields
		/// 4 to 7. Every field is optional, so a reader must accept a message carrying any subset
		/// of them.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginInfo")]
		public  class LoginInfo : global::ProtoBuf.Net.Msg
		{
		    /// <summary>
		    /// Fixed id for LoginInfo, set on every construction, and distinct from the other ids
		    /// in this namespace.
		    /// </summary>
		    public LoginInfo() { _MsgId = 3074513723; }
						
			[global::System.ComponentModel.DefaultValue("")]
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string username = string.Empty;
						
			[global::System.ComponentModel.DefaultValue("")]
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"from", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string from = string.Empty;
						
			[global::System.ComponentModel.DefaultValue("")]
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"to", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string to = string.Empty;
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"verifycode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint verifycode = default(uint);
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lineid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint lineid = default(uint);
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"areaid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint areaid = default(uint);
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ban_chat_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint ban_chat_time = default(uint);

			/// <summary>
			/// Cases 1 to 3 are read as length-delimited strings and cases 4 to 7 as varints. Each
			/// case's read call must match the wire type that Write uses for the same number.
			/// </summary>
			public override void Read(global::ProtoBuf.ProtoReader reader)
			{
				int fieldNumber;
				while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				{
					switch (fieldNumber)
					{
						case 1: username = reader.ReadString(); break;
						case 2: from = reader.ReadString(); break;
						case 3: to = reader.ReadString(); break;
						case 4: verifycode = reader.ReadUInt32(); break;
						case 5: lineid = reader.ReadUInt32(); break;
						case 6: areaid = reader.ReadUInt32(); break;
						case 7: ban_chat_time = reader.ReadUInt32(); break;
						default: reader.SkipField(); break;
					}
				}
			}

			/// <summary>
			/// The three string fields use the String wire type (headers 0x0A, 0x12, 0x1A), and the
			/// four numeric fields use Variant.
			/// </summary>
			public override void Write(global::ProtoBuf.ProtoWriter writer)
			{
				if (username != string.Empty)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(username, writer);
				}
				if (from != string.Empty)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(from, writer);
				}
				if (to != string.Empty)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(to, writer);
				}
				if (verifycode != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(verifycode, writer);
				}
				if (lineid != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(lineid, writer);
				}
				if (areaid != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(areaid, writer);
				}
				// A ban_chat_time of zero is never sent, so on the receiving side zero and absent
				// mean the same thing.
				if (ban_chat_time != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(ban_chat_time, writer);
				}
			}
		}			
			
			
		#endregion//end LoginInfo
		
		#region "ForbiddenIp"
		/// <summary>
		/// Pairs a numeric id with an IP text and an unsigned forbiddentime. The ip field is kept
		/// as a string and is not parsed or checked here.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ForbiddenIp")]
		public  class ForbiddenIp : global::ProtoBuf.Net.Msg
		{
		    public ForbiddenIp() { _MsgId = 2393698680; }
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint id = default(uint);
						
			[global::System.ComponentModel.DefaultValue("")]
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string ip = string.Empty;
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"forbiddentime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint forbiddentime = default(uint);

			/// <summary>
			/// Reads field 1 and field 3 as varints and field 2 as a string, skipping anything
			/// else.
			/// </summary>
			public override void Read(global::ProtoBuf.ProtoReader reader)
			{
				int fieldNumber;
				while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				{
					switch (fieldNumber)
					{
						case 1: id = reader.ReadUInt32(); break;
						case 2: ip = reader.ReadString(); break;
						case 3: forbiddentime = reader.ReadUInt32(); break;
						default: reader.SkipField(); break;
					}
				}
			}

			/// <summary>
			/// An instance whose id is zero, ip is empty and forbiddentime is zero writes nothing
			/// at all.
			/// </summary>
			public override void Write(global::ProtoBuf.ProtoWriter writer)
			{
				if (id != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
				}
				if (ip != string.Empty)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(ip, writer);
				}
				if (forbiddentime != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(forbiddentime, writer);
				}
			}
		}			
			
			
		#endregion//end ForbiddenIp
		
		#region "PlayerRoleName"
		/// <summary>
		/// A one-field message holding only a role name as text.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PlayerRoleName")]
		public  class PlayerRoleName : global::ProtoBuf.Net.Msg
		{
		    public PlayerRoleName() { _MsgId = 2099817387; }
						
			[global::System.ComponentModel.DefaultValue("")]
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string rolename = string.Empty;

			public override void Read(global::ProtoBuf.ProtoReader reader)
			{
				int fieldNumber;
				while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				{
					switch (fieldNumber)
					{
						case 1: rolename = reader.ReadString(); break;
						default: reader.SkipField(); break;
					}
				}
			}

			/// <summary>
			/// An empty rolename produces an empty message body, which Read turns back into an
			/// empty rolename.
			/// </summary>
			public override void Write(global::ProtoBuf.ProtoWriter writer)
			{
				if (rolename != string.Empty)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(rolename, writer);
				}
			}
		}			
			
			
		#endregion//end PlayerRoleName
		
		#region "Guild"
		/// <summary>
		/// Field numbers here are 1 and 3, with no field 2. A field 2 arriving from any sender
		/// falls to the default case and is skipped.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Guild")]
		public  class Guild : global::ProtoBuf.Net.Msg
		{
		    public Guild() { _MsgId = 473524088; }
						
			[global::System.ComponentModel.DefaultValue("")]
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string name = string.Empty;
						
			[global::System.ComponentModel.DefaultValue(null)]
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public byte[] data = null;

			public override void Read(global::ProtoBuf.ProtoReader reader)
			{
				int fieldNumber;
				while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				{
					switch (fieldNumber)
					{
						case 1: name = reader.ReadString(); break;
						// The case label 3 matches ProtoMember(3) on data. The bytes are stored as
						// received and are not parsed in this class.
						case 3: data = global::ProtoBuf.ProtoReader.AppendBytes(null, reader); break;
						default: reader.SkipField(); break;
					}
				}
			}

			public override void Write(global::ProtoBuf.ProtoWriter writer)
			{
				if (name != string.Empty)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(name, writer);
				}
				if (data != null)
				{
					// Header 3 with the String wire type encodes as 0x1A. It must remain field 3
					// for older and newer readers to agree.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteBytes(data, writer);
				}
			}
		}			
			
			
		#endregion//end Guild
		
		#region "GlobalData"
		/// <summary>
		/// Has the same name-plus-bytes shape as Guild but keeps data in field 2 instead of 3. The
		/// two messages are therefore not interchangeable on the wire.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GlobalData")]
		public  class GlobalData : global::ProtoBuf.Net.Msg
		{
		    public GlobalData() { _MsgId = 3523550885; }
						
			[global::System.ComponentModel.DefaultValue("")]
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string name = string.Empty;
						
			[global::System.ComponentModel.DefaultValue(null)]
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public byte[] data = null;

			public override void Read(global::ProtoBuf.ProtoReader reader)
			{
				int fieldNumber;
				while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				{
					switch (fieldNumber)
					{
						case 1: name = reader.ReadString(); break;
						// Field 2 here is length-delimited bytes. Each occurrence replaces the
						// previous array.
						case 2: data = global::ProtoBuf.ProtoReader.AppendBytes(null, reader); break;
						default: reader.SkipField(); break;
					}
				}
			}

			public override void Write(global::ProtoBuf.ProtoWriter writer)
			{
				if (name != string.Empty)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(name, writer);
				}
				if (data != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteBytes(data, writer);
				}
			}
		}			
			
			
		#endregion//end GlobalData
		
		#region "SystemEvent"
		/// <summary>
		/// Three unsigned identifiers plus an opaque byte payload. Which values are valid for
		/// eventid is not decided in this class.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SystemEvent")]
		public  class SystemEvent : global::ProtoBuf.Net.Msg
		{
		    public SystemEvent() { _MsgId = 1498224725; }
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint id = default(uint);
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint playerid = default(uint);
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"eventid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint eventid = default(uint);
						
			[global::System.ComponentModel.DefaultValue(null)]
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public byte[] data = null;

			public override void Read(global::ProtoBuf.ProtoReader reader)
			{
				int fieldNumber;
				while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				{
					switch (fieldNumber)
					{
						case 1: id = reader.ReadUInt32(); break;
						case 2: playerid = reader.ReadUInt32(); break;
						case 3: eventid = reader.ReadUInt32(); break;
						// Payload bytes are kept exactly as they arrive, so any meaning they carry
						// belongs to the caller.
						case 4: data = global::ProtoBuf.ProtoReader.AppendBytes(null, reader); break;
						default: reader.SkipField(); break;
					}
				}
			}

			public override void Write(global::ProtoBuf.ProtoWriter writer)
			{
				if (id != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
				}
				if (playerid != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
				}
				if (eventid != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(eventid, writer);
				}
				if (data != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteBytes(data, writer);
				}
			}
		}			
			
			
		#endregion//end SystemEvent
		
		#region "CustomHeadType"
		/// <summary>
		/// The widest message in this set, with eight optional fields mixing strings, unsigned
		/// values and a byte payload in field 4.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CustomHeadType")]
		public  class CustomHeadType : global::ProtoBuf.Net.Msg
		{
		    public CustomHeadType() { _MsgId = 26041551; }
						
			[global::System.ComponentModel.DefaultValue("")]
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"md5key", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string md5key = string.Empty;
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint playerid = default(uint);
						
			[global::System.ComponentModel.DefaultValue("")]
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playername", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string playername = string.Empty;
						
			[global::System.ComponentModel.DefaultValue(null)]
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public byte[] data = null;
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint state = default(uint);
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"uptime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint uptime = default(uint);
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"pay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint pay = default(uint);
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"checktime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint checktime = default(uint);

			/// <summary>
			/// Fields 1 to 8 map one-to-one onto the members. Field 4 is the only byte array, and
			/// fields 1 and 3 are the only strings.
			/// </summary>
			public override void Read(global::ProtoBuf.ProtoReader reader)
			{
				int fieldNumber;
				while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				{
					switch (fieldNumber)
					{
						case 1: md5key = reader.ReadString(); break;
						case 2: playerid = reader.ReadUInt32(); break;
						case 3: playername = reader.ReadString(); break;
						case 4: data = global::ProtoBuf.ProtoReader.AppendBytes(null, reader); break;
						case 5: state = reader.ReadUInt32(); break;
						case 6: uptime = reader.ReadUInt32(); break;
						case 7: pay = reader.ReadUInt32(); break;
						case 8: checktime = reader.ReadUInt32(); break;
						default: reader.SkipField(); break;
					}
				}
			}

			/// <summary>
			/// Emits fields 1 to 8 in order, skipping each one that holds its default. The last,
			/// checktime, uses header 0x40 when present.
			/// </summary>
			public override void Write(global::ProtoBuf.ProtoWriter writer)
			{
				if (md5key != string.Empty)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(md5key, writer);
				}
				if (playerid != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
				}
				if (playername != string.Empty)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(playername, writer);
				}
				if (data != null)
				{
					// Only a null data array is left out; any other array is written with its
					// length, including one of zero length.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteBytes(data, writer);
				}
				if (state != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(state, writer);
				}
				if (uptime != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(uptime, writer);
				}
				if (pay != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(pay, writer);
				}
				if (checktime != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(checktime, writer);
				}
			}
		}			
			
			
		#endregion//end CustomHeadType
		
	
	/// <summary>
	/// 注册代码,生成该文件是用的参数：-lang=cs -namespace=game_common.net_msg
	/// </summary>
	public class DaemonToolCS_register
	{
	    /// <summary>
	    /// Register is static, so creating this object is not needed to perform the registration.
	    /// </summary>
	    public DaemonToolCS_register() { }
	
		/// <summary>
		/// Calls factory.RegCreator once for each of two types, MsgNotice and then MsgKickByServer.
		/// Calling it again on the same factory repeats both calls, and the result of that depends
		/// on the factory.
		/// </summary>
		public static void Register(global::ProtoBuf.Net.MsgFactory factory)
		{
		    factory.RegCreator<MsgNotice>();
			factory.RegCreator<MsgKickByServer>();
			

		}
	}

		#region "MsgNotice"
		/// <summary>
		/// Carries a numeric type together with two strings, notice and ext. The values that type
		/// may take are not checked here.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgNotice")]
		public  class MsgNotice : global::ProtoBuf.Net.Msg
		{
		    public MsgNotice() { _MsgId = 910908544; }
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint type = default(uint);
						
			[global::System.ComponentModel.DefaultValue("")]
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string notice = string.Empty;
						
			[global::System.ComponentModel.DefaultValue("")]
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ext", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string ext = string.Empty;

			/// <summary>
			/// Field 1 is read as a varint and fields 2 and 3 as strings. Unknown numbers are
			/// skipped, so extra fields from a sender do no harm.
			/// </summary>
			public override void Read(global::ProtoBuf.ProtoReader reader)
			{
				int fieldNumber;
				while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				{
					switch (fieldNumber)
					{
						case 1: type = reader.ReadUInt32(); break;
						case 2: notice = reader.ReadString(); break;
						case 3: ext = reader.ReadString(); break;
						default: reader.SkipField(); break;
					}
				}
			}

			/// <summary>
			/// A type of zero and empty notice and ext strings are all left out. A message with
			/// only notice set writes just field 2, with header 0x12.
			/// </summary>
			public override void Write(global::ProtoBuf.ProtoWriter writer)
			{
				if (type != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(type, writer);
				}
				if (notice != string.Empty)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(notice, writer);
				}
				if (ext != string.Empty)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(ext, writer);
				}
			}
		}			
			
			
		#endregion//end MsgNotice
		
		#region "MsgKickByServer"
		/// <summary>
		/// A single unsigned type field, with no other data in the message.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgKickByServer")]
		public  class MsgKickByServer : global::ProtoBuf.Net.Msg
		{
		    public MsgKickByServer() { _MsgId = 3696311290; }
						
			[global::System.ComponentModel.DefaultValue(default(uint))]
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint type = default(uint);

			/// <summary>
			/// Any field other than 1 is skipped, so this reader accepts messages that carry extra
			/// fields.
			/// </summary>
			public override void Read(global::ProtoBuf.ProtoReader reader)
			{
				int fieldNumber;
				while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				{
					switch (fieldNumber)
					{
						case 1: type = reader.ReadUInt32(); break;
						default: reader.SkipField(); break;
					}
				}
			}

			public override void Write(global::ProtoBuf.ProtoWriter writer)
			{
				// A type of zero writes an empty body, and the reader then sees zero again through
				// the field's default.
				if (type != 0u)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(type, writer);
				}
			}
		}			
			
			
		#endregion//end MsgKickByServer
		
	/// <summary>
	/// 注册代码,生成该文件是用的参数：-lang=cs -namespace=game_common.net_msg
	/// </summary>
	public class Dungeon_register
	{
	    /// <summary>
	    /// Like the other registrar, this class holds no state, and its constructor does nothing.
	    /// </summary>
	    public Dungeon_register() { }
	
		/// <summary>
		/// Passes each listed message type to factory.RegCreator, one call per type, in the order
		/// written. Adding a message here takes one more RegCreator line of the same form.
		/// </summary>
		public static void Register(global::ProtoBuf.Net.MsgFactory factory)
		{
		    // Each call names a type only through the generic argument and passes no instance or
		    // id.
		    factory.RegCreator<PickItemInfo>();
			factory.RegCreator<MsgRequestFindDungeon>();
			factory.RegCreator<MsgResponseFindDungeon>();
			factory.RegCreator<MsgRequestEnterDungeon>();
			factory.RegCreator<MsgResponseGlobeMatch>();
			factory.RegCreator<MsgCancelGlobeMatch>();
			factory.RegCreator<MsgResponseEnterDungeon>();
			factory.RegCreator<MsgNotifyChangeLine>();
			factory.RegCreator<MsgRequestLoadOver>();
			factory.RegCreator<MsgResponseLoadOver>();
			factory.RegCreator<MsgNotifyInviteEnterDungeon>();
			factory.RegCreator<MsgRequestLeaveDungeon>();
			factory.RegCreator<MsgResponseLeaveDungeon>();
			factory.RegCreator<MsgNotifyPlayerAdd>();
			factory.RegCreator<MsgNotifyPlayerLeave>();
			factory.RegCreator<PlayerFrameSyncInfo>();
			factory.RegCreator<MsgRequestFrameSync>();
			factory.RegCreator<MsgNotifyFrameSync>();
			factory.RegCreator<MsgNotifyAddPickItem>();
			factory.RegCreator<MsgNotifyDungeonPlayerInfo>();
			factory.RegCreator<MsgNotifyHint>();
			factory.RegCreator<MsgNotifyRankList>();
			factory.RegCreator<MsgNotifyGameOver>();
			factory.RegCreator<MsgRequestRebornByGold>();
			factory.RegCreator<MsgNotifyPickItemPrepared>();
			factory.RegCreator<MsgNotifyCheat>();
			factory.RegCreator<MsgNotifyClearPickItem>();
			factory.RegCreator<MsgRequestInviteTeamMember>();
			factory.RegCreator<MsgNotifyInviteTeamMember>();
			factory.RegCreator<MsgNotifyInviteList>();
			factory.RegCreator<MsgRequestQuitTeam>();
			factory.RegCreator<MsgResponseQuitTeam>();
			factory.RegCreator<MsgRequestKickTeamMember>();
			factory.RegCreator<MsgNotifyKickTeamMember>();
			factory.RegCreator<MsgRequestAnswerInviteTeamMember>();
			factory.RegCreator<MsgNotifyAnswerInviteTeamMember>();
			factory.RegCreator<MsgEnterBaseRange>();
			factory.RegCreator<MsgLeaveBaseRange>();
			factory.RegCreator<MsgUpdateBaseRangeInfo>();
			factory.RegCreator<MsgUpdateLandingBaseRangeInfo>();
			factory.RegCreator<MsgEnrollToMatch>();
			factory.RegCreator<MsgEnterOrNotToMatch>();
			factory.RegCreator<MsgUseItemInDungeon>();
			factory.RegCreator<MsgUseSkillInDungeon>();
			factory.RegCreator<MsgNotifyViewer>();
			factory.RegCreator<MsgBaseSyncInfo>();
			factory.RegCreator<MsgClientInfo>();
			// This is the final registration call in the list, and nothing runs after it.
			factory.RegCreator<MsgFriendWithdraw>();

		}
	}
	}//end namespace
