/*
 * Defines five guild-battle network messages, each a Msg subclass whose constructor stores a fixed
 * id in the inherited _MsgId and whose Read/Write overrides encode the fields by hand in protobuf
 * form. The field numbers used in Read and Write match the ProtoMember numbers on the fields.
 * Write emits fields in ascending number order and omits any uint equal to 0 or string equal to
 * string.Empty, so a receiver keeps its initializer value for those fields and the round trip
 * still yields the same data. Read consumes field headers until the input ends and skips numbers
 * it does not recognise. The repeated selecttank field is accepted packed or unpacked but written
 * unpacked.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace game_common.net_msg {
	/// <summary>
	/// Carries a join request: city, strong point, automatch flag, the chosen tank list and a
	/// failure text, all optional on the wire.
	/// </summary>
	[Serializable, ProtoContract(Name="MsgJoinGuildBattle2")]
	public class MsgJoinGuildBattle2 : Msg {
		[DefaultValue((long) 0L), ProtoMember(1, IsRequired=false, Name="cityid", DataFormat=DataFormat.TwosComplement)]
		public uint cityid = 0;
		[DefaultValue((long) 0L), ProtoMember(2, IsRequired=false, Name="strongpoint", DataFormat=DataFormat.TwosComplement)]
		public uint strongpoint = 0;
		[DefaultValue((long) 0L), ProtoMember(3, IsRequired=false, Name="automatch", DataFormat=DataFormat.TwosComplement)]
		public uint automatch = 0;
		[ProtoMember(4, Name="selecttank", DataFormat=DataFormat.TwosComplement)]
		public readonly List<uint> selecttank = new List<uint>();
		[DefaultValue(""), ProtoMember(5, IsRequired=false, Name="fail_reason", DataFormat=DataFormat.Default)]
		public string fail_reason = string.Empty;

		public MsgJoinGuildBattle2()
		{
			// Each new instance gets this type's id at construction, before any Read or Write
			// runs.
			this._MsgId = 1237416292;
		}



		public override void Read(ProtoReader reader)
		{
			// ReadFieldHeader returns 0 once the input is exhausted, which ends the loop; fields
			// that never appear keep their initializer values.
			while (reader.ReadFieldHeader() > 0)
			{
				int fieldNumber = reader.FieldNumber;
				SubItemToken token;
				switch (fieldNumber)
				{
				case 1:
					this.cityid = reader.ReadUInt32();
					break;
				case 2:
					this.strongpoint = reader.ReadUInt32();
					break;
				case 3:
					this.automatch = reader.ReadUInt32();
					break;
				case 4:
					// The packed form arrives as one length-delimited block of varints.
					// StartSubItem and EndSubItem bound that block, and HasSubValue stops at its
					// end, so three tanks packed together add three entries.
					if (reader.WireType == WireType.String)
					{
						token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
						{
							this.selecttank.Add(reader.ReadUInt32());
						}
						ProtoReader.EndSubItem(token, reader);
						break;
					}
					// The unpacked form gives each element its own header. TryReadFieldHeader(num)
					// consumes the next header only when it is field 4 again. For headers 4,4,5
					// this adds two tanks and leaves header 5 for the outer loop.
					int num = reader.FieldNumber;
					do
					{
						this.selecttank.Add(reader.ReadUInt32());
					}
					while (reader.TryReadFieldHeader(num));
					break;
				case 5:
					this.fail_reason = reader.ReadString();
					break;
				default:
					// Skipping unknown numbers lets a message with extra fields from a newer
					// sender still parse.
					reader.SkipField();
					break;
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			// A value of 0 is not written; the reader's 0 initializer supplies it, so absent and
			// zero cannot be told apart.
			if (this.cityid != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.cityid, writer);
			}
			if (this.strongpoint != 0u)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.strongpoint, writer);
			}
			if (this.automatch != 0u)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.automatch, writer);
			}
			// Each element gets its own field-4 header (unpacked), which the second branch of Read
			// accepts; an empty list writes nothing.
			if (this.selecttank != null)
			{
				List<uint>.Enumerator enumerator = this.selecttank.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						uint current = enumerator.Current;
						ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
						ProtoWriter.WriteUInt32(current, writer);
					}
				}
				finally
				{
					((IDisposable)enumerator).Dispose();
				}
			}
			// The != compares string contents, so an empty failure text is not sent.
			if (this.fail_reason != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(this.fail_reason, writer);
			}
		}
	}
	/// <summary>
	/// Holds only a failure text, written as field 1 when non-empty.
	/// </summary>
	[Serializable, ProtoContract(Name="MsgCancelJoinGB2")]
	public class MsgCancelJoinGB2 : Msg
	{
		[DefaultValue(""), ProtoMember(1, IsRequired=false, Name="fail_reason", DataFormat=DataFormat.Default)]
		public string fail_reason = string.Empty;

		public MsgCancelJoinGB2()
		{
			this._MsgId = 606669716;
		}
		public override void Read(ProtoReader reader)
		{
			while (reader.ReadFieldHeader() > 0)
			{
				int fieldNumber = reader.FieldNumber;
				// Any field number other than 1 is skipped rather than rejected.
				if (fieldNumber != 1)
				{
					reader.SkipField();
				}
				else
				{
					this.fail_reason = reader.ReadString();
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if (this.fail_reason != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(this.fail_reason, writer);
			}
		}
	}
	/// <summary>
	/// Reports a list count with the dungeon, city and strong point it belongs to; all four are
	/// uint varints.
	/// </summary>
	[Serializable, ProtoContract(Name="MsgNotifyGBListSize")]
	public class MsgNotifyGBListSize : Msg {
		[DefaultValue((long) 0L), ProtoMember(1, IsRequired=false, Name="listnum", DataFormat=DataFormat.TwosComplement)]
		public uint listnum = 0;
		[DefaultValue((long) 0L), ProtoMember(2, IsRequired=false, Name="dungeonid", DataFormat=DataFormat.TwosComplement)]
		public uint dungeonid = 0;
		[DefaultValue((long) 0L), ProtoMember(3, IsRequired=false, Name="cityid", DataFormat=DataFormat.TwosComplement)]
		public uint cityid = 0;
		[DefaultValue((long) 0L), ProtoMember(4, IsRequired=false, Name="strongpoint", DataFormat=DataFormat.TwosComplement)]
		public uint strongpoint = 0;

		public MsgNotifyGBListSize()
		{
			this._MsgId = 162412606;
		}

		public override void Read(ProtoReader reader)
		{
			while (reader.ReadFieldHeader() > 0)
			{
				int fieldNumber = reader.FieldNumber;
				switch (fieldNumber)
				{
				case 1:
					this.listnum = reader.ReadUInt32();
					break;
				case 2:
					this.dungeonid = reader.ReadUInt32();
					break;
				case 3:
					this.cityid = reader.ReadUInt32();
					break;
				case 4:
					this.strongpoint = reader.ReadUInt32();
					break;
				default:
					reader.SkipField();
					break;
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			// Fields go out in order 1 to 4, each only when non-zero.
			if (this.listnum != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.listnum, writer);
			}
			if (this.dungeonid != 0u)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.dungeonid, writer);
			}
			if (this.cityid != 0u)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.cityid, writer);
			}
			if (this.strongpoint != 0u)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.strongpoint, writer);
			}
		}
	}
	/// <summary>
	/// Pairs a tank type with a guild point amount; both are omitted from the output when 0.
	/// </summary>
	[Serializable, ProtoContract(Name="MsgGBFixTankCost")]
	public class MsgGBFixTankCost : Msg {
		[DefaultValue((long) 0L), ProtoMember(1, IsRequired=false, Name="tanktype", DataFormat=DataFormat.TwosComplement)]
		public uint tanktype = 0;
		[DefaultValue((long) 0L), ProtoMember(2, IsRequired=false, Name="guildpoint", DataFormat=DataFormat.TwosComplement)]
		public uint guildpoint = 0;

		public MsgGBFixTankCost()
		{
			this._MsgId = 3928430000;
		}

		public override void Read(ProtoReader reader)
		{
			while (reader.ReadFieldHeader() > 0)
			{
				int fieldNumber = reader.FieldNumber;
				switch (fieldNumber)
				{
				case 1:
					this.tanktype = reader.ReadUInt32();
					break;
				case 2:
					this.guildpoint = reader.ReadUInt32();
					break;
				default:
					reader.SkipField();
					break;
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if (this.tanktype != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.tanktype, writer);
			}
			if (this.guildpoint != 0u)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.guildpoint, writer);
			}
		}
	}
	/// <summary>
	/// Names a tank type plus a failure text; a zero type or empty text is left out of the output.
	/// </summary>
	[Serializable, ProtoContract(Name="MsgGBFixTank")]
	public class MsgGBFixTank : Msg {
		[DefaultValue((long) 0L), ProtoMember(1, IsRequired=false, Name="tanktype", DataFormat=DataFormat.TwosComplement)]
		public uint tanktype = 0;
		[DefaultValue(""), ProtoMember(2, IsRequired=false, Name="fail_reason", DataFormat=DataFormat.Default)]
		public string fail_reason = string.Empty;

		public MsgGBFixTank()
		{
			this._MsgId = 804543482;
		}

		public override void Read(ProtoReader reader)
		{
			while (reader.ReadFieldHeader() > 0)
			{
				int fieldNumber = reader.FieldNumber;
				switch (fieldNumber)
				{
				case 1:
					this.tanktype = reader.ReadUInt32();
					break;
				case 2:
					this.fail_reason = reader.ReadString();
					break;
				default:
					reader.SkipField();
					break;
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if (this.tanktype != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.tanktype, writer);
			}
			if (this.fail_reason != string.Empty)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(this.fail_reason, writer);
			}
		}
	}
}
