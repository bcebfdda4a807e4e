/*
 * Defines stored records as protobuf messages that serialize themselves field by field. It also
 * has helpers that copy or merge crew data trees, and a routine that registers message types. Each
 * message class sets a fixed message id in its constructor. It reads by looping over field headers
 * and dispatching on the tag number, and it writes only fields that differ from their defaults, so
 * an absent field reads back as its initializer default. CrewDataHelper calls the Crew,
 * TrainingCrew, CrewAddTankAttr and CrewItem helpers for nested objects and list items. Merge
 * overwrites only nonzero scalars and non-null nested objects, while Copy takes every value, zeros
 * and nulls included.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
namespace game_common.net_msg
{
	/// <summary>
/// jframe网络通讯消息数据结构
/// 同时请在 DB_register.cs 中进行协议的注册
/// </summary>
//==========================================================

	//==========================================================

	public class CrewAddTankAttrHelper
	{
	    /// <summary>
	    /// Overwrites all five attributes of dest with src's values, zeros included. Both arguments
	    /// must be non-null, and the two objects stay separate instances afterwards.
	    /// </summary>
	    public static void Copy(CrewAddTankAttr dest, CrewAddTankAttr src)
	    {
	        dest.damage = src.damage; 
	        dest.maxhp = src.maxhp; 
	        dest.movespeed = src.movespeed; 
	        dest.reloadcd = src.reloadcd; 
	        dest.finalvalue = src.finalvalue; 
	    }

	    /// <summary>
	    /// Takes a src value only when it is nonzero, so zero means "not set" and can never clear a
	    /// dest value. Example: dest has damage 10 and maxhp 50, and src has damage 0 and maxhp 80;
	    /// the result is damage 10 and maxhp 80.
	    /// </summary>
	    public static void Merge(CrewAddTankAttr dest, CrewAddTankAttr src)
	    {
	        // normal field 
	        if (src.damage != 0) {
	            dest.damage = src.damage; 
	        }
	        if (src.maxhp != 0) {
	            dest.maxhp = src.maxhp; 
	        }
	        if (src.movespeed != 0) {
	            dest.movespeed = src.movespeed; 
	        }
	        if (src.reloadcd != 0) {
	            dest.reloadcd = src.reloadcd; 
	        }
	        if (src.finalvalue != 0) {
	            dest.finalvalue = src.finalvalue; 
	        }
	    }

	}
	//==========================================================

	public class CrewItemHelper
	{
	    /// <summary>
	    /// Plain field-by-field overwrite of id and count. CrewDataHelper uses it to fill each new
	    /// entry of the items list.
	    /// </summary>
	    public static void Copy(CrewItem dest, CrewItem src)
	    {
	        dest.itemid = src.itemid; 
	        dest.itemnum = src.itemnum; 
	    }

	    /// <summary>
	    /// Follows the same zero-means-unset rule as the other Merge methods. A src itemnum of 0
	    /// leaves dest's count as it was, so Merge cannot lower a count to zero.
	    /// </summary>
	    public static void Merge(CrewItem dest, CrewItem src)
	    {
	        // normal field 
	        if (src.itemid != 0) {
	            dest.itemid = src.itemid; 
	        }
	        if (src.itemnum != 0) {
	            dest.itemnum = src.itemnum; 
	        }
	    }

	}
	//==========================================================

	public class CrewDataHelper
	{
	    /// <summary>
	    /// Makes dest mirror src. Scalars are assigned, each list is cleared and refilled, and a
	    /// nested object is set to null when src's is null. An existing dest.traindata or
	    /// dest.addtankattr object is reused and overwritten in place rather than replaced, so any
	    /// other holder of that reference sees the new values.
	    /// </summary>
	    public static void Copy(CrewData dest, CrewData src)
	    {
	        dest.auto_uid = src.auto_uid; 
	        // The list is cleared first, so dest ends with exactly src's candidates instead of
	        // adding to its old ones. Each Crew is a new instance filled by CrewHelper.Copy, not
	        // src's list entry itself.
	        dest.candidates.Clear(); 
	        foreach (var val in src.candidates) 
	        {
	            Crew newVal = new Crew(); 
	            CrewHelper.Copy(newVal, val); 
	            dest.candidates.Add(newVal); 
	        }
	        dest.recruittype = src.recruittype; 
	        // A null in src sets dest to null here. Merge differs: it keeps dest's object when src
	        // has none.
	        if (src.traindata == null) {
	            dest.traindata = null; 
	        } else {
	            if (dest.traindata == null) {
	                dest.traindata = new TrainingCrew(); 
	            }
	            TrainingCrewHelper.Copy(dest.traindata, src.traindata); 
	        }
	        dest.bag.Clear(); 
	        foreach (var val in src.bag) 
	        {
	            Crew newVal = new Crew(); 
	            CrewHelper.Copy(newVal, val); 
	            dest.bag.Add(newVal); 
	        }
	        dest.extendbagsize = src.extendbagsize; 
	        dest.fightingcrew.Clear(); 
	        // Elements are added as they are, with no helper copy, unlike the candidate, bag and
	        // item lists.
	        foreach (var val in src.fightingcrew) 
	        {
	            dest.fightingcrew.Add(val); 
	        }
	        if (src.addtankattr == null) {
	            dest.addtankattr = null; 
	        } else {
	            if (dest.addtankattr == null) {
	                dest.addtankattr = new CrewAddTankAttr(); 
	            }
	            CrewAddTankAttrHelper.Copy(dest.addtankattr, src.addtankattr); 
	        }
	        dest.exppool = src.exppool; 
	        dest.dayget34times = src.dayget34times; 
	        dest.skilltrainpoint = src.skilltrainpoint; 
	        dest.normalskillscore = src.normalskillscore; 
	        dest.awakeskillscore = src.awakeskillscore; 
	        dest.items.Clear(); 
	        foreach (var val in src.items) 
	        {
	            CrewItem newVal = new CrewItem(); 
	            CrewItemHelper.Copy(newVal, val); 
	            dest.items.Add(newVal); 
	        }
	    }

	    /// <summary>
	    /// Scalars and nested objects merge by the nonzero and non-null rule, but every list is
	    /// replaced outright, just as in Copy. So an empty src.bag empties dest.bag, while a zero
	    /// src.extendbagsize leaves dest's size alone.
	    /// </summary>
	    public static void Merge(CrewData dest, CrewData src)
	    {
	        // normal field 
	        if (src.auto_uid != 0) {
	            dest.auto_uid = src.auto_uid; 
	        }
	        // This runs whether or not src has entries: the list is always taken whole from src.
	        dest.candidates.Clear(); 
	        foreach (var val in src.candidates) 
	        {
	            Crew newVal = new Crew(); 
	            CrewHelper.Copy(newVal, val); 
	            dest.candidates.Add(newVal); 
	        }
	        if (src.recruittype != 0) {
	            dest.recruittype = src.recruittype; 
	        }
	        // A null src.traindata leaves dest's object untouched. Otherwise dest gets one created
	        // if needed, and the nested Merge applies the nonzero rule field by field.
	        if (src.traindata != null) {
	            if (dest.traindata == null) {
	                dest.traindata = new TrainingCrew(); 
	            }
	            TrainingCrewHelper.Merge(dest.traindata, src.traindata); 
	        }
	        dest.bag.Clear(); 
	        foreach (var val in src.bag) 
	        {
	            Crew newVal = new Crew(); 
	            CrewHelper.Copy(newVal, val); 
	            dest.bag.Add(newVal); 
	        }
	        if (src.extendbagsize != 0) {
	            dest.extendbagsize = src.extendbagsize; 
	        }
	        dest.fightingcrew.Clear(); 
	        foreach (var val in src.fightingcrew) 
	        {
	            dest.fightingcrew.Add(val); 
	        }
	        // Example: a src addtankattr with only movespeed 3 changes just dest's movespeed. If
	        // dest had no object, a zeroed one is created first, so the other four stay 0.
	        if (src.addtankattr != null) {
	            if (dest.addtankattr == null) {
	                dest.addtankattr = new CrewAddTankAttr(); 
	            }
	            CrewAddTankAttrHelper.Merge(dest.addtankattr, src.addtankattr); 
	        }
	        if (src.exppool != 0) {
	            dest.exppool = src.exppool; 
	        }
	        if (src.dayget34times != 0) {
	            dest.dayget34times = src.dayget34times; 
	        }
	        if (src.skilltrainpoint != 0) {
	            dest.skilltrainpoint = src.skilltrainpoint; 
	        }
	        if (src.normalskillscore != 0) {
	            dest.normalskillscore = src.normalskillscore; 
	        }
	        if (src.awakeskillscore != 0) {
	            dest.awakeskillscore = src.awakeskillscore; 
	        }
	        dest.items.Clear(); 
	        foreach (var val in src.items) 
	        {
	            CrewItem newVal = new CrewItem(); 
	            CrewItemHelper.Copy(newVal, val); 
	            dest.items.Add(newVal); 
	        }
	    }

	}
	//==========================================================

	/// <summary>
	/// 消息注册
	/// </summary>
	public class DB_register
	{
	    /// <summary>
	    /// Every type listed here gets a creator in the given factory. A new message class in this
	    /// file needs its own line here to be registered.
	    /// </summary>
	    public static void Register(MsgFactory factory) {
	        factory.RegCreator<Account>();
	        factory.RegCreator<PlayerName>();
	        factory.RegCreator<PlatformIdRecord>();
	        factory.RegCreator<PlatformIdRecordAuto>();
	        factory.RegCreator<PlayerRecord>();
	        factory.RegCreator<PlayerRecordSet>();
	        factory.RegCreator<PayRecord>();
	        factory.RegCreator<RechargeGameMoney>();
	        factory.RegCreator<LoginInfo>();
	        factory.RegCreator<ForbiddenIp>();
	        factory.RegCreator<PlayerRoleName>();
	        factory.RegCreator<Guild>();
	        factory.RegCreator<GlobalData>();
	        factory.RegCreator<SystemEvent>();
	        factory.RegCreator<CustomHeadType>();
	    }

	}
	//==========================================================

	[global::System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"Account")]
	public class Account : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Every instance carries this fixed id in _MsgId, set before any field is read or written.
		/// </summary>
		public Account() {
	        _MsgId = 708923515; 
	    }
		
		/***
		 * 平台无关的唯一uid
		 */
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint uid = default(uint);

		/// <summary>
		/// Read and Write below hard-code the same tag numbers as these attributes. Changing a tag
		/// here means changing the matching case label and WriteFieldHeader call too.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"accountid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint accountid = default(uint);

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string username = string.Empty;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name = string.Empty;

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"platformid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint platformid = default(uint);

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"permittime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint permittime = default(uint);

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"areaid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint areaid = default(uint);

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"platformname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string platformname = string.Empty;

		/// <summary>
		/// Loops until ReadFieldHeader returns zero at the end of the message, dispatching on the
		/// tag number. If a scalar tag appears twice, the last value wins. Fields missing from the
		/// data keep whatever they held before Read, so reading into a used instance mixes old and
		/// new values.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader) {
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch (num) {
					case 1:
						uid = reader.ReadUInt32();
						break;
					case 2:
						accountid = reader.ReadUInt32();
						break;
					case 3:
						username = reader.ReadString();
						break;
					case 4:
						name = reader.ReadString();
						break;
					case 5:
						platformid = reader.ReadUInt32();
						break;
					case 6:
						permittime = reader.ReadUInt32();
						break;
					case 7:
						areaid = reader.ReadUInt32();
						break;
					case 8:
						platformname = reader.ReadString();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
		}
		
		/// <summary>
		/// Writes a field only when it differs from its default, in tag order. Example: an Account
		/// with uid 5 and everything else zero or empty emits one varint field, tag 1 with value 5,
		/// and nothing else. A reader sees the missing fields as their defaults, so defaults
		/// round-trip without being sent.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer) {
            if (uid != 0 ) { //default(uint) == 0
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            	global::ProtoBuf.ProtoWriter.WriteUInt32(uid, writer); 
            }
            if (accountid != 0 ) { //default(uint) == 0
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            	global::ProtoBuf.ProtoWriter.WriteUInt32(accountid, writer); 
            }
            // The string comparison is by value, so an empty username is left out just like a zero
            // number.
            if (username != string.Empty ) { //default("") == string.Empty
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            	global::ProtoBuf.ProtoWriter.WriteString(username, writer); 
            }
            if (name != string.Empty ) { //default("") == string.Empty
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            	global::ProtoBuf.ProtoWriter.WriteString(name, writer); 
            }
            if (platformid != 0 ) { //default(uint) == 0
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            	global::ProtoBuf.ProtoWriter.WriteUInt32(platformid, writer); 
            }
            if (permittime != 0 ) { //default(uint) == 0
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            	global::ProtoBuf.ProtoWriter.WriteUInt32(permittime, writer); 
            }
            if (areaid != 0 ) { //default(uint) == 0
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            	global::ProtoBuf.ProtoWriter.WriteUInt32(areaid, writer); 
            }
            if (platformname != string.Empty ) { //default("") == string.Empty
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
            	global::ProtoBuf.ProtoWriter.WriteString(platformname, writer); 
            }
        }
	}
	
	[global::System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"PlayerName")]
	public class PlayerName : ProtoBuf.Net.Msg
	{
		public PlayerName() {
	        _MsgId = 3501570210; 
	    }
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name = string.Empty;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"accountid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint accountid = default(uint);

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"areaid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint areaid = default(uint);

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string username = string.Empty;

		/// <summary>
		/// Same header loop as Account.Read. Tag numbers are per class: tag 1 here is the name
		/// string, where in Account it is a number.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader) {
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch (num) {
					case 1:
						name = reader.ReadString();
						break;
					case 2:
						accountid = reader.ReadUInt32();
						break;
					case 3:
						areaid = reader.ReadUInt32();
						break;
					case 4:
						username = reader.ReadString();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
		}
		
		/// <summary>
		/// Emits tags 1 to 4 in order and leaves out empty strings and zero ids.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer) {
            if (name != string.Empty ) { //default("") == string.Empty
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            	global::ProtoBuf.ProtoWriter.WriteString(name, writer); 
            }
            if (accountid != 0 ) { //default(uint) == 0
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            	global::ProtoBuf.ProtoWriter.WriteUInt32(accountid, writer); 
            }
            if (areaid != 0 ) { //default(uint) == 0
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            	global::ProtoBuf.ProtoWriter.WriteUInt32(areaid, writer); 
            }
            if (username != string.Empty ) { //default("") == string.Empty
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            	global::ProtoBuf.ProtoWriter.WriteString(username, writer); 
            }
        }
	}
	
	[global::System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"PlatformIdRecord")]
	public class PlatformIdRecord : ProtoBuf.Net.Msg
	{
		public PlatformIdRecord() {
	        _MsgId = 1438527479; 
	    }
		
		/// <summary>
		/// A uid, platformid or account_id of 0 can't be told apart from "unset" after a round
		/// trip, because Write leaves zero out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint uid = default(uint);

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"platformid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint platformid = default(uint);

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint account_id = default(uint);

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"account_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string account_name = string.Empty;

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"account_dbindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint account_dbindex = default(uint);

		/// <summary>
		/// Same dispatch pattern for five tags. Anything unrecognised goes to SkipField.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader) {
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch (num) {
					case 1:
						uid = reader.ReadUInt32();
						break;
					case 2:
						platformid = reader.ReadUInt32();
						break;
					case 3:
						account_id = reader.ReadUInt32();
						break;
					case 4:
						account_name = reader.ReadString();
						break;
					case 5:
						account_dbindex = reader.ReadUInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer) {
            if (uid != 0 ) { //default(uint) == 0
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            	global::ProtoBuf.ProtoWriter.WriteUInt32(uid, writer); 
            }
            if (platformid != 0 ) { //default(uint) == 0
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            	global::ProtoBuf.ProtoWriter.WriteUInt32(platformid, writer); 
            }
            if (account_id != 0 ) { //default(uint) == 0
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            	global::ProtoBuf.ProtoWriter.WriteUInt32(account_id, writer); 
            }
            if (account_name != string.Empty ) { //default("") == string.Empty
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            	global::ProtoBuf.ProtoWriter.WriteString(account_name, writer); 
            }
            if (account_dbindex != 0 ) { //default(uint) == 0
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            	global::ProtoBuf.ProtoWriter.WriteUInt32(account_dbindex, writer); 
            }
        }
	}
	
	[global::System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"PlatformIdRecordAuto")]
	public class PlatformIdRecordAuto : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// The first four tags match PlatformIdRecord, but tag 5 holds a string here and a number
		/// there, and account_dbindex moves to tag 6. So the two layouts are not interchangeable.
		/// </summary>
		public PlatformIdRecordAuto() {
	        _MsgId = 2406449994; 
	    }
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint uid = default(uint);

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"platformid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint platformid = default(uint);

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint account_id = default(uint);

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"account_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string account_name = string.Empty;

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string password = string.Empty;

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"account_dbindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint account_dbindex = default(uint);

		public override void Read(ProtoBuf.ProtoReader reader) {
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch (num) {
					case 1:
						uid = reader.ReadUInt32();
						break;
					case 2:
						platformid = reader.ReadUInt32();
						break;
					case 3:
						account_id = reader.ReadUInt32();
						break;
					case 4:
						account_name = reader.ReadString();
						break;
					case 5:
						password = reader.ReadString();
						break;
					case 6:
						account_dbindex = reader.ReadUInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer) {
            if (uid != 0 ) { //default(uint) == 0
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            	global::ProtoBuf.ProtoWriter.WriteUInt32(uid, writer); 
            }
            if (platformid != 0 ) { //default(uint) == 0
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            	global::ProtoBuf.ProtoWriter.WriteUInt32(platformid, writer); 
            }
            if (account_id != 0 ) { //default(uint) == 0
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            	global::ProtoBuf.ProtoWriter.WriteUInt32(account_id, writer); 
            }
            if (account_name != string.Empty ) { //default("") == string.Empty
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            	global::ProtoBuf.ProtoWriter.WriteString(account_name, writer); 
            }
            if (password != string.Empty ) { //default("") == string.Empty
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            	global::ProtoBuf.ProtoWriter.WriteString(password, writer); 
            }
            if (account_dbindex != 0 ) { //default(uint) == 0
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            	global::ProtoBuf.ProtoWriter.WriteUInt32(account_dbindex, writer); 
            }
        }
	}
	
	[global::System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"PlayerRecord")]
	public class PlayerRecord : ProtoBuf.Net.Msg
	{
		public PlayerRecord() {
	        _MsgId = 592973679; 
	    }
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint playerid = default(uint);

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name = string.Empty;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string username = string.Empty;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gender = default(uint);

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"regtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint regtime = default(uint);

		/// <summary>
		/// Defaults to null rather than an empty array, and Write tests only for null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"playerdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte[]))]
		public byte[] playerdata = default(byte[]);

		public override void Read(ProtoBuf.ProtoReader reader) {
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch (num) {
					case 1:
						playerid = reader.ReadUInt32();
						break;
					case 2:
						name = reader.ReadString();
						break;
					case 3:
						username = reader.ReadString();
						break;
					case 4:
						gender = reader.ReadUInt32();
						break;
					case 5:
						regtime = reader.ReadUInt32();
						break;
					case 6:
						// AppendBytes returns a new array, so a message read off the wire never
						// holds a null playerdata when field 6 was present, even with zero length.
						playerdata = ProtoReader.AppendBytes(null, reader);
						break;
					default:
						// Skipping keeps the reader in step past fields this class does not know,
						// so later known tags are still read.
						reader.SkipField();
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer) {
            if (playerid != 0 ) { //default(uint) == 0
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            	global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer); 
            }
            if (name != string.Empty ) { //default("") == string.Empty
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            	global::ProtoBuf.ProtoWriter.WriteString(name, writer); 
            }
            if (username != string.Empty ) { //default("") == string.Empty
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            	global::ProtoBuf.ProtoWriter.WriteString(username, writer); 
            }
            if (gender != 0 ) { //default(uint) == 0
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            	global::ProtoBuf.ProtoWriter.WriteUInt32(gender, writer); 
            }
            if (regtime != 0 ) { //default(uint) == 0
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            	global::ProtoBuf.ProtoWriter.WriteUInt32(regtime, writer); 
            }
            // This is a null reference test, not a length test. An empty but non-null array is
            // still written as a zero-length field and reads back as an empty array, so null and
            // empty stay distinct across a round trip.
            if (playerdata != default(byte[])) { //Do not use !value.Equals(default(byte[]))
            	global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            	global::ProtoBuf.ProtoWriter.WriteBytes(playerdata, writer); 
            }
        }
	}
	
	[global::System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"PlayerRecordSet")]
	public class PlayerRecordSet : ProtoBuf.Net.Msg
	{
		public PlayerRecordSet() {
	        _MsgId = 2147101195; 
	    }
		
		/// <summary>
		/// The list is created once and its reference is readonly. Read adds to it and never clears
		/// it, so an instance should only be reused after clearing players.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public readonly global::System.Collections.Generic.List<PlayerRecord> players = new global::System.Collections.Generic.List<PlayerRecord>();

		public override void Read(ProtoBuf.ProtoReader reader) {
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch (num) {
					case 1:
						// Tag 1 repeats once per record. The do/while reads one record, and
						// TryReadFieldHeader then takes the next header only if it has the same
						// tag. So consecutive entries are read in one pass, and any other tag goes
						// back to the outer loop.
						int num1  = reader.FieldNumber;
						do {
							// StartSubItem limits reading to this record's length prefix, so
							// PlayerRecord.Read's loop stops at the end of the record instead of
							// running into the next one. EndSubItem uses the returned token to
							// restore the outer limit.
							var instance = ProtoBuf.ProtoReader.StartSubItem(reader);
							var subItem = new PlayerRecord();
							subItem.Read(reader);
							players.Add(subItem);
							ProtoBuf.ProtoReader.EndSubItem(instance, reader); 
						} while (reader.TryReadFieldHeader(num1));
						break;
					default:
						reader.SkipField();
						break;
				}
			}
		}
		
		/// <summary>
		/// Each record is written as its own length-delimited field 1. StartSubItem and EndSubItem
		/// wrap the nested Write so its length prefix is filled in. An empty list writes nothing,
		/// and Read turns that back into an empty list.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer) {
            if (players != null) {
                foreach (var msg in players) {
                	global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                	var instance = ProtoBuf.ProtoWriter.StartSubItem(msg, writer);
                	msg.Write(writer);
                	ProtoBuf.ProtoWriter.EndSubItem(instance, writer);
                }
            }
        }
	}
	//==========================================================

}
