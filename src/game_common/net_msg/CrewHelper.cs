/*
 * Transfers one Crew record's state into another in two ways. Copy makes dest match src in every
 * field it touches. It creates nested skill and training objects that dest lacks and nulls dest's
 * when src has none. Merge treats zero numbers and an empty name in src as unset and keeps dest's
 * values for them, recursing into training and freshwakeskill through their helpers' Merge. It
 * still replaces the good_at, skills and freshskill lists outright.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using global::System.ComponentModel;

namespace game_common.net_msg {
	
    public class CrewHelper {
		/// <summary>
		/// dest and src must both be non-null with their lists set, and they must be different
		/// objects. Each list is cleared on dest before src's list is read, so passing one Crew as
		/// both empties it.
		/// </summary>
		public static void Copy(Crew dest, Crew src){
			dest.id = src.id;
			dest.name = src.name;
			dest.career = src.career;
			dest.headtype = src.headtype;
			dest.military_rank = src.military_rank;
			dest.exp = src.exp;
			dest.level = src.level;
			dest.star = src.star;
			dest.theory_damage = src.theory_damage;
			dest.theory_maxhp = src.theory_maxhp;
			dest.theory_movespeed = src.theory_movespeed;
			dest.theory_reloadcd = src.theory_reloadcd;
			dest.body = src.body;
			dest.good_at.Clear();
			foreach(var srcListValue in src.good_at){
				var destListValue = srcListValue;
				dest.good_at.Add(destListValue);
			}
			dest.skills.Clear();
			// Each skill is rebuilt as a new CrewSkillStruct, so dest never shares skill objects
			// with src and later edits to one do not reach the other.
			foreach(var srcListValue in src.skills){
				var destListValue = new CrewSkillStruct();
				CrewSkillStructHelper.Copy(destListValue, srcListValue);
				dest.skills.Add(destListValue);
			}
			dest.value = src.value;
			dest.traintimes = src.traintimes;
			if(src.training != null){
				// An existing training object on dest is reused and overwritten in place, so any
				// other holder of that reference sees the new values.
				if(dest.training == null)
					dest.training = new CrewTraining();
				CrewTrainingHelper.Copy(dest.training, src.training);
			}else{
				dest.training = null;
			}
			dest.lockstate = src.lockstate;
			dest.usedcoin = src.usedcoin;
			dest.usedgold = src.usedgold;
			dest.freshskill.Clear();
			foreach(var srcListValue in src.freshskill){
				var destListValue = srcListValue;
				dest.freshskill.Add(destListValue);
			}
			if(src.freshwakeskill != null){
				if(dest.freshwakeskill == null)
					dest.freshwakeskill = new CrewSkillStruct();
				CrewSkillStructHelper.Copy(dest.freshwakeskill, src.freshwakeskill);
			}else{
				dest.freshwakeskill = null;
			}
			dest.use34num = src.use34num;
			dest.freshskillusegold = src.freshskillusegold;
			dest.freshwskilltimes = src.freshwskilltimes;
			dest.op_freshskill = src.op_freshskill;
			dest.op_freshwskill = src.op_freshwskill;
		}
		
		public static void Merge(Crew dest, Crew src){
			// Example: with src.level = 0 and dest.level = 12, dest keeps 12; with src.level = 5,
			// dest gets 5. A zero can therefore never be merged in.
			if(src.id != default(UInt32))
			dest.id = src.id;
			if(src.name != string.Empty)
			dest.name = src.name;
			if(src.career != default(UInt32))
			dest.career = src.career;
			if(src.headtype != default(UInt32))
			dest.headtype = src.headtype;
			if(src.military_rank != default(UInt32))
			dest.military_rank = src.military_rank;
			if(src.exp != default(UInt32))
			dest.exp = src.exp;
			if(src.level != default(UInt32))
			dest.level = src.level;
			if(src.star != default(UInt32))
			dest.star = src.star;
			if(src.theory_damage != default(UInt32))
			dest.theory_damage = src.theory_damage;
			if(src.theory_maxhp != default(UInt32))
			dest.theory_maxhp = src.theory_maxhp;
			if(src.theory_movespeed != default(UInt32))
			dest.theory_movespeed = src.theory_movespeed;
			if(src.theory_reloadcd != default(UInt32))
			dest.theory_reloadcd = src.theory_reloadcd;
			if(src.body != default(UInt32))
			dest.body = src.body;
			// Lists are not merged element by element, so an empty src list leaves dest's list
			// empty.
			dest.good_at.Clear();
			foreach(var srcListValue in src.good_at){
				var destListValue = srcListValue;
				dest.good_at.Add(destListValue);
			}
			dest.skills.Clear();
			foreach(var srcListValue in src.skills){
				var destListValue = new CrewSkillStruct();
				CrewSkillStructHelper.Copy(destListValue, srcListValue);
				dest.skills.Add(destListValue);
			}
			if(src.value != default(UInt32))
			dest.value = src.value;
			if(src.traintimes != default(UInt32))
			dest.traintimes = src.traintimes;
			// A null src.training leaves dest.training as it is, whereas Copy would null it.
			if(src.training != null)
			{
				if(dest.training == null)
					dest.training = new CrewTraining();
				CrewTrainingHelper.Merge(dest.training, src.training);
			}
			if(src.lockstate != default(UInt32))
			dest.lockstate = src.lockstate;
			if(src.usedcoin != default(UInt32))
			dest.usedcoin = src.usedcoin;
			if(src.usedgold != default(UInt32))
			dest.usedgold = src.usedgold;
			dest.freshskill.Clear();
			foreach(var srcListValue in src.freshskill){
				var destListValue = srcListValue;
				dest.freshskill.Add(destListValue);
			}
			if(src.freshwakeskill != null)
			{
				if(dest.freshwakeskill == null)
					dest.freshwakeskill = new CrewSkillStruct();
				CrewSkillStructHelper.Merge(dest.freshwakeskill, src.freshwakeskill);
			}
			if(src.use34num != default(UInt32))
			dest.use34num = src.use34num;
			if(src.freshskillusegold != default(UInt32))
			dest.freshskillusegold = src.freshskillusegold;
			if(src.freshwskilltimes != default(UInt32))
			dest.freshwskilltimes = src.freshwskilltimes;
			if(src.op_freshskill != default(UInt32))
			dest.op_freshskill = src.op_freshskill;
			if(src.op_freshwskill != default(UInt32))
			dest.op_freshwskill = src.op_freshwskill;
		}
		
		
	}
}
