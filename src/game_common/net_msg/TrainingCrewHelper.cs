/*
 * Transfers a TrainingCrew, handing the trainee to CrewHelper and each list element to its own
 * helper's Copy. Copy mirrors src fully and nulls dest.trainee when src has none. Merge keeps
 * dest.trainee when src's is null and merges into it otherwise. In both methods attrs and
 * selectedattr are rebuilt from src, so their old entries are dropped.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using global::System.ComponentModel;

namespace game_common.net_msg {
	
    public class TrainingCrewHelper {
		public static void Copy(TrainingCrew dest, TrainingCrew src){
			if(src.trainee != null){
				if(dest.trainee == null)
					dest.trainee = new Crew();
				// Reusing dest.trainee means CrewHelper.Copy replaces that Crew's contents in
				// place instead of swapping in a new object.
				CrewHelper.Copy(dest.trainee, src.trainee);
			}else{
				dest.trainee = null;
			}
			dest.attrs.Clear();
			foreach(var srcListValue in src.attrs){
				var destListValue = new ForSelectAttributes();
				ForSelectAttributesHelper.Copy(destListValue, srcListValue);
				dest.attrs.Add(destListValue);
			}
			dest.selectedattr.Clear();
			foreach(var srcListValue in src.selectedattr){
				var destListValue = new TrainingAttribute();
				TrainingAttributeHelper.Copy(destListValue, srcListValue);
				dest.selectedattr.Add(destListValue);
			}
			dest.limitfreshtime = src.limitfreshtime;
		}
		
		public static void Merge(TrainingCrew dest, TrainingCrew src){
			if(src.trainee != null)
			{
				if(dest.trainee == null)
					dest.trainee = new Crew();
				CrewHelper.Merge(dest.trainee, src.trainee);
			}
			dest.attrs.Clear();
			foreach(var srcListValue in src.attrs){
				var destListValue = new ForSelectAttributes();
				ForSelectAttributesHelper.Copy(destListValue, srcListValue);
				dest.attrs.Add(destListValue);
			}
			dest.selectedattr.Clear();
			foreach(var srcListValue in src.selectedattr){
				var destListValue = new TrainingAttribute();
				TrainingAttributeHelper.Copy(destListValue, srcListValue);
				dest.selectedattr.Add(destListValue);
			}
			if(src.limitfreshtime != default(UInt32))
			dest.limitfreshtime = src.limitfreshtime;
		}
		
		
	}
}
