/*
 * Protobuf-net message classes for crew data and crew training, each deriving from pb::Net.Msg
 * with hand-written Read and Write overrides that mirror its ProtoMember tags. Crew holds uint
 * scalars, repeated uint lists, repeated CrewSkillStruct entries and nested CrewTraining and
 * CrewSkillStruct messages. TrainingCrew wraps one Crew plus lists of ForSelectAttributes, and
 * each ForSelectAttributes in turn lists TrainingAttribute entries. Write walks fields in
 * ascending tag order, leaving out zero scalars and null messages, and frames every nested message
 * with StartSubItem and EndSubItem so the child's own Read or Write runs inside a length-limited
 * region. Read loops over field headers, overwriting scalars, appending to lists, merging into
 * existing nested objects and skipping unknown tags.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using System.ComponentModel;
using System;

namespace game_common.net_msg
{
  /// <summary>
  /// The tag numbers in the ProtoMember attributes, the case labels in Read and the
  /// WriteFieldHeader numbers in Write must stay in step, and must also match the peer. If one of
  /// them is changed alone, that field falls into Read's default branch and is silently skipped.
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name=@"Crew")]
  public class Crew : pb::Net.Msg {

    /// <summary>
    /// The DefaultValue of 0 matches Write's rule of omitting zero, so a Crew whose id is 0 sends
    /// no tag 1 at all. The receiver then keeps whatever id its instance already held.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id;
    /// <summary>
    /// name starts as string.Empty, so an unset name compares equal in Write and is left off the
    /// wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint career;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"headtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint headtype;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"military_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint military_rank;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint exp;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint star;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"theory_damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint theory_damage;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"theory_maxhp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint theory_maxhp;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"theory_movespeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint theory_movespeed;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"theory_reloadcd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint theory_reloadcd;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"body", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint body;
    /// <summary>
    /// The list object itself cannot be replaced, only filled. Read appends to it, so reading twice
    /// into the same Crew keeps the first read's entries unless the caller clears the list in
    /// between.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, Name=@"good_at", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public readonly global::System.Collections.Generic.List<uint> good_at = new global::System.Collections.Generic.List<uint>();
    /// <summary>
    /// Each element travels as its own length-delimited CrewSkillStruct under tag 15, one header
    /// per element.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, Name=@"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<game_common.net_msg.CrewSkillStruct> skills = new global::System.Collections.Generic.List<game_common.net_msg.CrewSkillStruct>();
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint value;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"traintimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint traintimes;
    /// <summary>
    /// A null value means absent: Write sends tag 23 only when this is set, and Read allocates it
    /// the first time the tag is seen.
    /// </summary>
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"training", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public game_common.net_msg.CrewTraining training;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"lockstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint lockstate;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"usedcoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint usedcoin;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"usedgold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint usedgold;
    [global::ProtoBuf.ProtoMember(27, Name=@"freshskill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public readonly global::System.Collections.Generic.List<uint> freshskill = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"freshwakeskill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public game_common.net_msg.CrewSkillStruct freshwakeskill;
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"use34num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint use34num;
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"freshskillusegold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint freshskillusegold;
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"freshwskilltimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint freshwskilltimes;
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"op_freshskill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint op_freshskill;
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"op_freshwskill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint op_freshwskill;
    public Crew()
    {
      // Sets the inherited _MsgId to this class's fixed constant. This also applies to every Crew
      // created inside TrainingCrew.Read.
      _MsgId = 4136725793u;
    }
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which happens at the end of input or, when
    /// this Crew is nested, at the end of the enclosing sub-item. Scalars are overwritten, so if
    /// tag 7 arrives twice with 3 and then 5, level ends as 5.
    /// </summary>
    public override void Read(pb::ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            this.id = reader.ReadUInt32();
            break;
          case 2:
            this.name = reader.ReadString();
            break;
          case 3:
            this.career = reader.ReadUInt32();
            break;
          case 4:
            this.headtype = reader.ReadUInt32();
            break;
          case 5:
            this.military_rank = reader.ReadUInt32();
            break;
          case 6:
            this.exp = reader.ReadUInt32();
            break;
          case 7:
            this.level = reader.ReadUInt32();
            break;
          case 8:
            this.star = reader.ReadUInt32();
            break;
          case 9:
            this.theory_damage = reader.ReadUInt32();
            break;
          case 10:
            this.theory_maxhp = reader.ReadUInt32();
            break;
          case 11:
            this.theory_movespeed = reader.ReadUInt32();
            break;
          case 12:
            this.theory_reloadcd = reader.ReadUInt32();
            break;
          case 13:
            this.body = reader.ReadUInt32();
            break;
          case 14:
          {
            // Repeated uints accept two encodings: a packed block with wire type String holding
            // several varints, or one varint per header. For example, bytes 0x72 0x02 0x05 0x07
            // (header (14<<3)|2 = 114, length 2) and bytes 0x70 0x05 0x70 0x07 (header (14<<3)|0 =
            // 112, twice) both yield good_at [5, 7].
            if (reader.WireType == global::ProtoBuf.WireType.String)
            {
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              // HasSubValue stays true while bytes remain inside the packed block's declared
              // length, so the loop stops exactly at its end.
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
              {
                good_at.Add(reader.ReadUInt32());
              }
              // Restores the outer reader's limit after the packed block, so the next field header
              // is read from the parent message.
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            else
            {
              good_at.Add(reader.ReadUInt32());
            }
            break;
          }
          case 15:
          {
            // Consecutive tag-15 entries are read in a single do-while. After each element,
            // TryReadFieldHeader(15) consumes the next header only if it is tag 15; any other tag
            // is left for the outer loop. Tag-15 entries that arrive separated by other fields are
            // still collected on later visits to this case.
            var subs = new global::ProtoBuf.SubItemToken();
            var newData = new game_common.net_msg.CrewSkillStruct();
            do{
              subs = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              // A fresh instance is created for each element, so list entries never share state.
              newData = new game_common.net_msg.CrewSkillStruct();
              // The child's Read runs inside the sub-item's length limit, so its own loop ends at
              // the element boundary. EndSubItem then returns the reader to this Crew's level.
              newData.Read(reader);
              skills.Add(newData);
              global::ProtoBuf.ProtoReader.EndSubItem(subs, reader);
            }while (reader.TryReadFieldHeader(15));
            break;
          }
          case 16:
            this.value = reader.ReadUInt32();
            break;
          case 17:
            this.traintimes = reader.ReadUInt32();
            break;
          case 23:
          {
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // An existing training object is reused, not replaced. A second tag 23, or a Read into
            // a Crew that already has training, therefore merges the new fields into the old
            // object.
            if (this.training == null)
              this.training = new game_common.net_msg.CrewTraining();
            this.training.Read(reader);
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
            break;
          }
          case 24:
            this.lockstate = reader.ReadUInt32();
            break;
          case 25:
            this.usedcoin = reader.ReadUInt32();
            break;
          case 26:
            this.usedgold = reader.ReadUInt32();
            break;
          case 27:
          {
            if (reader.WireType == global::ProtoBuf.WireType.String)
            {
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
              {
                freshskill.Add(reader.ReadUInt32());
              }
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            else
            {
              // Unpacked form: one varint per tag-27 header, which is also the form Write
              // produces.
              freshskill.Add(reader.ReadUInt32());
            }
            break;
          }
          case 28:
            // This case has no braces, so subItemToken1 lives in the scope of the whole switch and
            // must not reuse a name declared in another case's block.
            global::ProtoBuf.SubItemToken subItemToken1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // freshwakeskill follows the same merge rule as training: it is created only if null,
            // and otherwise updated in place.
            if (this.freshwakeskill == null)
              this.freshwakeskill = new game_common.net_msg.CrewSkillStruct();
            this.freshwakeskill.Read(reader);
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken1, reader);
            break;
          case 29:
            this.use34num = reader.ReadUInt32();
            break;
          case 30:
            this.freshskillusegold = reader.ReadUInt32();
            break;
          case 31:
            this.freshwskilltimes = reader.ReadUInt32();
            break;
          case 32:
            this.op_freshskill = reader.ReadUInt32();
            break;
          case 33:
            this.op_freshwskill = reader.ReadUInt32();
            break;
          default:
            // Any tag not listed, such as 20, is skipped according to its wire type. This lets a
            // message from a peer that sends extra fields still be read.
            reader.SkipField();
            break;
        }
      }
    }
    /// <summary>
    /// Emits fields in ascending tag order. Scalars are written only when nonzero, so a round trip
    /// that should produce 0 depends on the reader starting from a fresh instance. For example, exp
    /// 0 produces no bytes, while level 5 produces 0x38 0x05, because (7&lt;&lt;3)|0 = 56.
    /// </summary>
    public override void Write(pb::ProtoWriter writer)
    {
      // Convert.ToUInt32(default(uint)) is 0, so this test and the matching tests below are simply
      // "value is nonzero".
      if (id != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
      }
      // C# string != compares by value, so a name set to "" is left out just like the initial
      // value.
      if (name != string.Empty)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(name, writer);
      }
      if (career != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(career, writer);
      }
      if (headtype != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(headtype, writer);
      }
      if (military_rank != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(military_rank, writer);
      }
      if (exp != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(exp, writer);
      }
      if (level != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(level, writer);
      }
      if (star != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(star, writer);
      }
      if (theory_damage != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(theory_damage, writer);
      }
      if (theory_maxhp != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(theory_maxhp, writer);
      }
      if (theory_movespeed != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(theory_movespeed, writer);
      }
      if (theory_reloadcd != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(theory_reloadcd, writer);
      }
      if (body != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(body, writer);
      }
      // Repeated uints are always written unpacked, with one tag-14 header per element, which
      // Read's non-packed branch accepts. An empty list writes nothing.
      if (good_at != null)
      {
        foreach(uint i in good_at)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteUInt32(i, writer);
        }
      }
      if (skills != null)
      {
        foreach(var entry in skills)
        {
          // Each entry gets a header with wire type String. StartSubItem then reserves the length
          // prefix, and EndSubItem fills it in once entry.Write has produced the body.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
          var writerToken = global::ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
          entry.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(writerToken, writer);
        }
      }
      if (value != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
      }
      if (traintimes != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(traintimes, writer);
      }
      if (training != null)
      {
        // An allocated training object always sends the tag-23 header even if its body is empty,
        // so the receiver ends up with a non-null training.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, writer);
        var writerToken = global::ProtoBuf.ProtoWriter.StartSubItem(training, writer);
        training.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(writerToken, writer);
      }
      if (lockstate != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(lockstate, writer);
      }
      if (usedcoin != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(usedcoin, writer);
      }
      if (usedgold != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(usedgold, writer);
      }
      if (freshskill != null)
      {
        // freshskill uses the same one-header-per-element form as good_at, under tag 27.
        foreach(uint i in freshskill)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteUInt32(i, writer);
        }
      }
      if (freshwakeskill != null)
      {
        // Same framing as training, under tag 28; a null freshwakeskill writes nothing.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, writer);
        var writerToken = global::ProtoBuf.ProtoWriter.StartSubItem(freshwakeskill, writer);
        freshwakeskill.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(writerToken, writer);
      }
      // Tags 29 to 33 follow the same zero-omission rule as the earlier scalars.
      if (use34num != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(use34num, writer);
      }
      if (freshskillusegold != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(freshskillusegold, writer);
      }
      if (freshwskilltimes != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(freshwskilltimes, writer);
      }
      if (op_freshskill != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(op_freshskill, writer);
      }
      if (op_freshwskill != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(op_freshwskill, writer);
      }
    }
  }

  /// <summary>
  /// Four uint fields with tags 1 to 4. The class is used as a list element by
  /// ForSelectAttributes.trainattr and TrainingCrew.selectedattr.
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name=@"TrainingAttribute")]
  public class TrainingAttribute : pb::Net.Msg {

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attr_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint attr_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint value;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"suc_percent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint suc_percent;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"issuc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint issuc;
    public TrainingAttribute()
    {
      // Stamps this class's own fixed _MsgId, which differs from Crew's.
      _MsgId = 751425873u;
    }
    /// <summary>
    /// Uses the same header loop as Crew.Read. If a tag repeats, the last value wins, and unknown
    /// tags are skipped. Callers create a fresh instance for each list element, so fields that were
    /// not sent stay 0.
    /// </summary>
    public override void Read(pb::ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            this.attr_type = reader.ReadUInt32();
            break;
          case 2:
            this.value = reader.ReadUInt32();
            break;
          case 3:
            this.suc_percent = reader.ReadUInt32();
            break;
          case 4:
            this.issuc = reader.ReadUInt32();
            break;
          default:
            reader.SkipField();
            break;
        }
      }
    }
    /// <summary>
    /// An attribute whose fields are all zero writes no bytes. Its parent still writes a header and
    /// a length of 0, for example 0x0A 0x00 under ForSelectAttributes tag 1, and the reader turns
    /// that into one all-zero list entry.
    /// </summary>
    public override void Write(pb::ProtoWriter writer)
    {
      if (attr_type != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(attr_type, writer);
      }
      if (value != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
      }
      if (suc_percent != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(suc_percent, writer);
      }
      if (issuc != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(issuc, writer);
      }
    }
  }

  /// <summary>
  /// Wraps a single repeated list of TrainingAttribute under tag 1, which makes TrainingCrew.attrs
  /// a list of attribute lists.
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name=@"ForSelectAttributes")]
  public class ForSelectAttributes : pb::Net.Msg {

    /// <summary>
    /// Read only appends to this list, so reusing an instance accumulates entries across reads.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"trainattr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<game_common.net_msg.TrainingAttribute> trainattr = new global::System.Collections.Generic.List<game_common.net_msg.TrainingAttribute>();
    public ForSelectAttributes()
    {
      _MsgId = 3774358180u;
    }
    public override void Read(pb::ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
          {
            // Reads consecutive tag-1 entries in one do-while, as Crew does for skills. Each
            // element is read inside its own length-limited sub-item.
            var subs = new global::ProtoBuf.SubItemToken();
            var newData = new game_common.net_msg.TrainingAttribute();
            do{
              subs = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              newData = new game_common.net_msg.TrainingAttribute();
              newData.Read(reader);
              trainattr.Add(newData);
              global::ProtoBuf.ProtoReader.EndSubItem(subs, reader);
            }while (reader.TryReadFieldHeader(1));
            break;
          }
          default:
            reader.SkipField();
            break;
        }
      }
    }
    /// <summary>
    /// Each element is written as its own tag-1 sub-item, and an empty list writes nothing. A
    /// ForSelectAttributes nested in TrainingCrew therefore still arrives as a zero-length sub-item
    /// and still counts as one element of attrs.
    /// </summary>
    public override void Write(pb::ProtoWriter writer)
    {
      if (trainattr != null)
      {
        foreach(var entry in trainattr)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          var writerToken = global::ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
          entry.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(writerToken, writer);
        }
      }
    }
  }

  /// <summary>
  /// Nests a full Crew under tag 1, so reading one TrainingCrew can recurse through Crew into
  /// CrewTraining and CrewSkillStruct.
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name=@"TrainingCrew")]
  public class TrainingCrew : pb::Net.Msg {

    /// <summary>
    /// A null value means no trainee was sent; Write checks this before writing tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"trainee", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public game_common.net_msg.Crew trainee;
    [global::ProtoBuf.ProtoMember(2, Name=@"attrs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<game_common.net_msg.ForSelectAttributes> attrs = new global::System.Collections.Generic.List<game_common.net_msg.ForSelectAttributes>();
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"limitfreshtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint limitfreshtime;
    [global::ProtoBuf.ProtoMember(4, Name=@"selectedattr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public readonly global::System.Collections.Generic.List<game_common.net_msg.TrainingAttribute> selectedattr = new global::System.Collections.Generic.List<game_common.net_msg.TrainingAttribute>();
    public TrainingCrew()
    {
      _MsgId = 1948549933u;
    }
    public override void Read(pb::ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          // An existing trainee is reused and merged into. The nested Crew.Read stops at this
          // sub-item's boundary, after which EndSubItem returns control here.
          case 1:
          {
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            if (this.trainee == null)
              this.trainee = new game_common.net_msg.Crew();
            this.trainee.Read(reader);
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
            break;
          }
          case 2:
          {
            // A new ForSelectAttributes is created for each tag-2 entry, and entries keep the
            // order in which they were received.
            var subs = new global::ProtoBuf.SubItemToken();
            var newData = new game_common.net_msg.ForSelectAttributes();
            do{
              subs = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              newData = new game_common.net_msg.ForSelectAttributes();
              newData.Read(reader);
              attrs.Add(newData);
              global::ProtoBuf.ProtoReader.EndSubItem(subs, reader);
            }while (reader.TryReadFieldHeader(2));
            break;
          }
          case 3:
            this.limitfreshtime = reader.ReadUInt32();
            break;
          case 4:
          {
            var subs = new global::ProtoBuf.SubItemToken();
            var newData = new game_common.net_msg.TrainingAttribute();
            // The argument to TryReadFieldHeader must equal the case label. Any other tag number
            // would pull the next entry of that other tag into selectedattr.
            do{
              subs = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              newData = new game_common.net_msg.TrainingAttribute();
              newData.Read(reader);
              selectedattr.Add(newData);
              global::ProtoBuf.ProtoReader.EndSubItem(subs, reader);
            }while (reader.TryReadFieldHeader(4));
            break;
          }
          default:
            reader.SkipField();
            break;
        }
      }
    }
    /// <summary>
    /// Writes trainee, attrs, limitfreshtime and selectedattr in tag order. A TrainingCrew with a
    /// null trainee, empty lists and limitfreshtime 0 produces no bytes.
    /// </summary>
    public override void Write(pb::ProtoWriter writer)
    {
      if (trainee != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        var writerToken = global::ProtoBuf.ProtoWriter.StartSubItem(trainee, writer);
        trainee.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(writerToken, writer);
      }
      if (attrs != null)
      {
        // attrs elements are written in list order, and Read rebuilds them in the same order.
        foreach(var entry in attrs)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          var writerToken = global::ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
          entry.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(writerToken, writer);
        }
      }
      if (limitfreshtime != global::System.Convert.ToUInt32(default(uint)))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(limitfreshtime, writer);
      }
      if (selectedattr != null)
      {
        // selectedattr entries are framed as tag-4 sub-items, like the entries of attrs.
        foreach(var entry in selectedattr)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
          var writerToken = global::ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
          entry.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(writerToken, writer);
        }
      }
    }
  }
}

#endregion
