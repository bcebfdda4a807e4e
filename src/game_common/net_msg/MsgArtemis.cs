/*
 * Defines five ping-related network messages and registers all of them with a MsgFactory. Each
 * constructor stamps a fixed message id into _MsgId. Read and Write encode the fields by hand in
 * protobuf form, each field as an unsigned varint under the number given in its ProtoMember
 * attribute. MsgStartPing and MsgBase carry no fields, so their Read and Write do nothing.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;
namespace game_common.net_msg
{
    public class Artemis_register
    {
        public static void Register(MsgFactory factory)
        {
            factory.RegCreator<MsgPingPackage>();
            factory.RegCreator<MsgStartPing>();
            factory.RegCreator<MsgResponseStartPing>();
            factory.RegCreator<MsgPongPackage>();
            factory.RegCreator<MsgBase>();
        }
    }

    [ProtoContract(Name = "MsgPingPackage")]
    [Serializable]
	public class MsgPingPackage : Msg
	{
		public MsgPingPackage() { this._MsgId = (uint)2967996528U; }

		[ProtoMember(1, IsRequired = false, Name = "PingTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(uint))]
		public uint PingTime = default(uint);

		[ProtoMember(2, IsRequired = false, Name = "ElapsedTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(uint))]
		public uint ElapsedTime = default(uint);

		override public void Read(ProtoReader reader)
		{
			int num;
			// Loops until ReadFieldHeader returns 0 at message end; a field number other than 1 or
			// 2 is skipped rather than failing.
			while ((num = reader.ReadFieldHeader()) > 0)
				switch (num)
				{
					case 1:
						this.PingTime = reader.ReadUInt32();
						break;
					case 2:
						this.ElapsedTime = reader.ReadUInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
		}

		override public void Write(ProtoWriter writer)
		{
			// A zero PingTime or ElapsedTime is not written at all; the reader then leaves the
			// field at its default 0, so the value still round-trips.
			if (this.PingTime != default(uint))
			{
				// Field 1 with wire type Variant gives the tag byte (1 << 3) | 0 = 8 in the
				// protobuf format, followed by the varint of PingTime.
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.PingTime, writer);
			}
			if (this.ElapsedTime != default(uint))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.ElapsedTime, writer);
			}
		}
	}

    [ProtoContract(Name = "MsgStartPing")]
    [Serializable]
	public class MsgStartPing : Msg
	{
		public MsgStartPing() { this._MsgId = (uint)3007742194U; }

		/// <summary>
		/// The message has no fields, so both methods leave the reader and writer untouched.
		/// </summary>
		override public void Read(ProtoReader reader)
		{
		}

		override public void Write(ProtoWriter writer)
		{
		}
	}

    [ProtoContract(Name = "MsgResponseStartPing")]
    [Serializable]
	public class MsgResponseStartPing : Msg
	{
		public MsgResponseStartPing() { this._MsgId = (uint)2651670018U; }

		[ProtoMember(1, IsRequired = false, Name = "time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(uint))]
		public uint time = default(uint);

		override public void Read(ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
				switch (num)
				{
					case 1:
						this.time = reader.ReadUInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
		}

		override public void Write(ProtoWriter writer)
		{
			// A time of 0 is omitted, and the reader then sees it as the default 0.
			if (this.time != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.time, writer);
			}
		}
	}

    [ProtoContract(Name = "MsgPongPackage")]
    [Serializable]
	public class MsgPongPackage : Msg
	{
		public MsgPongPackage() { this._MsgId = (uint)3187046455U; }

		[ProtoMember(1, IsRequired = false, Name = "PingTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(uint))]
		public uint PingTime = default(uint);

		[ProtoMember(2, IsRequired = false, Name = "PongTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(uint))]
		public uint PongTime = default(uint);

		[ProtoMember(3, IsRequired = false, Name = "utcsec", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(uint))]
		public uint utcsec = default(uint);

		[ProtoMember(4, IsRequired = false, Name = "utcmsec", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(uint))]
		public uint utcmsec = default(uint);

		override public void Read(ProtoReader reader)
		{
			int num;
			// Fields 1 to 4 map to PingTime, PongTime, utcsec and utcmsec; any other number is
			// skipped.
			while ((num = reader.ReadFieldHeader()) > 0)
				switch (num)
				{
					case 1:
						this.PingTime = reader.ReadUInt32();
						break;
					case 2:
						this.PongTime = reader.ReadUInt32();
						break;
					case 3:
						this.utcsec = reader.ReadUInt32();
						break;
					case 4:
						this.utcmsec = reader.ReadUInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
		}

		override public void Write(ProtoWriter writer)
		{
			if (this.PingTime != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.PingTime, writer);
			}
			if (this.PongTime != default(uint))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.PongTime, writer);
			}
			if (this.utcsec != default(uint))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.utcsec, writer);
			}
			// Fields are written in field-number order; the reader accepts them in any order
			// because it switches on each header.
			if (this.utcmsec != default(uint))
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				// Example: utcmsec = 300 is written as tag byte (4 << 3) | 0 = 32, then the varint
				// bytes 0xAC 0x02.
				ProtoWriter.WriteUInt32(this.utcmsec, writer);
			}
		}
	}

    [ProtoContract(Name = "MsgBase")]
    [Serializable]
	public class MsgBase : Msg
	{
		public MsgBase() { this._MsgId = (uint)3340545781U; }

		/// <summary>
		/// Like MsgStartPing, this message carries no fields.
		/// </summary>
		override public void Read(ProtoReader reader)
		{
		}

		override public void Write(ProtoWriter writer)
		{
		}
	}
}
