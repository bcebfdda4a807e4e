/*
 * Copy and Merge transfer a CrewTraining's ten fields: Copy assigns every one, and Merge assigns
 * only those that differ from zero in src.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using global::System.ComponentModel;

namespace game_common.net_msg {
	
    public class CrewTrainingHelper {
		/// <summary>
		/// Both arguments must be non-null, since nothing here checks them.
		/// </summary>
		public static void Copy(CrewTraining dest, CrewTraining src){
			dest.theory_damage = src.theory_damage;
			dest.theory_maxhp = src.theory_maxhp;
			dest.theory_movespeed = src.theory_movespeed;
			dest.theory_reloadcd = src.theory_reloadcd;
			dest.body = src.body;
			dest.usedcoin = src.usedcoin;
			dest.usedgold = src.usedgold;
			dest.use34num = src.use34num;
			dest.takevalue = src.takevalue;
			dest.trainoption = src.trainoption;
		}
		
		public static void Merge(CrewTraining dest, CrewTraining src){
			// The five theory and body fields compare against default(Int32), so they are signed.
			// A negative value such as -5 counts as set and replaces dest's value; only exactly 0
			// is skipped.
			if(src.theory_damage != default(Int32))
			dest.theory_damage = src.theory_damage;
			if(src.theory_maxhp != default(Int32))
			dest.theory_maxhp = src.theory_maxhp;
			if(src.theory_movespeed != default(Int32))
			dest.theory_movespeed = src.theory_movespeed;
			if(src.theory_reloadcd != default(Int32))
			dest.theory_reloadcd = src.theory_reloadcd;
			if(src.body != default(Int32))
			dest.body = src.body;
			if(src.usedcoin != default(UInt32))
			dest.usedcoin = src.usedcoin;
			if(src.usedgold != default(UInt32))
			dest.usedgold = src.usedgold;
			if(src.use34num != default(UInt32))
			dest.use34num = src.use34num;
			if(src.takevalue != default(UInt32))
			dest.takevalue = src.takevalue;
			if(src.trainoption != default(UInt32))
			dest.trainoption = src.trainoption;
		}
		
		
	}
}
