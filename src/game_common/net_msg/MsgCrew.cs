/*
 * Registers nine crew-related message types with a MsgFactory and defines CrewSkillStruct and
 * CrewTraining. Their Read and Write hand-code the protobuf format: each field is a varint under
 * the number in its ProtoMember attribute, with ints going through ReadInt32/WriteInt32 and uints
 * through the UInt32 calls. Fields holding 0 are never written, and unknown field numbers are
 * skipped when reading.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;
namespace game_common.net_msg
{
    public class Crew_register
    {
        public static void Register(MsgFactory factory)
        {
            factory.RegCreator<CrewSkillStruct>();
            factory.RegCreator<CrewTraining>();
            factory.RegCreator<Crew>();
            factory.RegCreator<TrainingAttribute>();
            factory.RegCreator<ForSelectAttributes>();
            factory.RegCreator<TrainingCrew>();
            factory.RegCreator<CrewAddTankAttr>();
            factory.RegCreator<CrewItem>();
            factory.RegCreator<CrewData>();
        }
    }

    [ProtoContract(Name = "CrewSkillStruct")]
    [Serializable]
	public class CrewSkillStruct : Msg
	{
		/// <summary>
		/// The constructor fixes this class's message id in _MsgId, so it is set whenever an
		/// instance is created.
		/// </summary>
		public CrewSkillStruct() { this._MsgId = (uint)324253192U; }

		[ProtoMember(1, IsRequired = false, Name = "skillid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(uint))]
		public uint skillid = default(uint);

		[ProtoMember(2, IsRequired = false, Name = "skilllevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(uint))]
		public uint skilllevel = default(uint);

		override public void Read(ProtoReader reader)
		{
			int num;
			// Field 1 fills skillid and field 2 fills skilllevel; the loop ends when
			// ReadFieldHeader returns 0, and other numbers are skipped.
			while ((num = reader.ReadFieldHeader()) > 0)
				switch (num)
				{
					case 1:
						this.skillid = reader.ReadUInt32();
						break;
					case 2:
						this.skilllevel = reader.ReadUInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
		}

		override public void Write(ProtoWriter writer)
		{
			// A skillid or skilllevel of 0 writes no header for that field, and decoding restores
			// it as 0 from the initializer.
			if (this.skillid != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.skillid, writer);
			}
			if (this.skilllevel != default(uint))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.skilllevel, writer);
			}
		}
	}

    [ProtoContract(Name = "CrewTraining")]
    [Serializable]
	public class CrewTraining : Msg
	{
		public CrewTraining() { this._MsgId = (uint)3801597743U; }

		/// <summary>
		/// The first five fields are signed ints; TwosComplement stores them as plain varints, not
		/// zigzag, so a negative value such as -1 takes ten bytes on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "theory_damage", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(int))]
		public int theory_damage = default(int);

		[ProtoMember(2, IsRequired = false, Name = "theory_maxhp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(int))]
		public int theory_maxhp = default(int);

		[ProtoMember(3, IsRequired = false, Name = "theory_movespeed", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(int))]
		public int theory_movespeed = default(int);

		[ProtoMember(4, IsRequired = false, Name = "theory_reloadcd", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(int))]
		public int theory_reloadcd = default(int);

		[ProtoMember(5, IsRequired = false, Name = "body", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(int))]
		public int body = default(int);

		/// <summary>
		/// Fields 6 to 10 are unsigned and are read with ReadUInt32, matching the WriteUInt32 calls
		/// in Write.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name = "usedcoin", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(uint))]
		public uint usedcoin = default(uint);

		[ProtoMember(7, IsRequired = false, Name = "usedgold", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(uint))]
		public uint usedgold = default(uint);
        
		[ProtoMember(8, IsRequired = false, Name = "use34num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(uint))]
		public uint use34num = default(uint);

		[ProtoMember(9, IsRequired = false, Name = "takevalue", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(uint))]
		public uint takevalue = default(uint);

		/// <summary>
		/// Field numbers 1 to 10 must stay in step with the case labels in Read and the headers in
		/// Write, since those hand-written methods don't consult the attributes.
		/// </summary>
		[ProtoMember(10, IsRequired = false, Name = "trainoption", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValueAttribute(default(uint))]
		public uint trainoption = default(uint);

		override public void Read(ProtoReader reader)
		{
			int num;
			// Each case pairs with the same-numbered branch in Write, using ReadInt32 for the
			// signed fields 1 to 5 and ReadUInt32 for 6 to 10; numbers outside 1 to 10 are
			// skipped.
			while ((num = reader.ReadFieldHeader()) > 0)
				switch (num)
				{
					case 1:
						this.theory_damage = reader.ReadInt32();
						break;
					case 2:
						this.theory_maxhp = reader.ReadInt32();
						break;
					case 3:
						this.theory_movespeed = reader.ReadInt32();
						break;
					case 4:
						this.theory_reloadcd = reader.ReadInt32();
						break;
					case 5:
						this.body = reader.ReadInt32();
						break;
					case 6:
						this.usedcoin = reader.ReadUInt32();
						break;
					case 7:
						this.usedgold = reader.ReadUInt32();
						break;
					case 8:
						this.use34num = reader.ReadUInt32();
						break;
					case 9:
						this.takevalue = reader.ReadUInt32();
						break;
					case 10:
						this.trainoption = reader.ReadUInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
		}

		override public void Write(ProtoWriter writer)
		{
			// Only nonzero fields are written, so a negative theory_damage such as -5 is still
			// sent, while 0 is omitted and read back as the default.
			if (this.theory_damage != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.theory_damage, writer);
			}
			if (this.theory_maxhp != default(int))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.theory_maxhp, writer);
			}
			if (this.theory_movespeed != default(int))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.theory_movespeed, writer);
			}
			if (this.theory_reloadcd != default(int))
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.theory_reloadcd, writer);
			}
			if (this.body != default(int))
			{
				// body goes out as field 5 and, like the other int fields, through WriteInt32, so
				// ReadInt32 in Read gets the same signed value back.
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.body, writer);
			}
			if (this.usedcoin != default(uint))
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.usedcoin, writer);
			}
			if (this.usedgold != default(uint))
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.usedgold, writer);
			}
			if (this.use34num != default(uint))
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.use34num, writer);
			}
			if (this.takevalue != default(uint))
			{
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.takevalue, writer);
			}
			// Example: trainoption = 3 writes tag byte (10 << 3) | 0 = 80 followed by the single
			// varint byte 3.
			if (this.trainoption != default(uint))
			{
				ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.trainoption, writer);
			}
		}
	}
}
