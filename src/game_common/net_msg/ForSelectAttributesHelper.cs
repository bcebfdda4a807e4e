/*
 * Replaces dest's trainattr list with new TrainingAttribute objects copied from src, so the two
 * never share elements. Merge does the same as Copy: the list is swapped wholesale and each
 * element is built by TrainingAttributeHelper.Copy, so zero fields in src elements are kept.
 */
using global::System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using global::System.ComponentModel;

namespace game_common.net_msg {
    public class ForSelectAttributesHelper {
		public static void Copy(ForSelectAttributes dest, ForSelectAttributes src){
			dest.trainattr.Clear();
			foreach(var srcListValue in src.trainattr){
				var destListValue = new TrainingAttribute();
				TrainingAttributeHelper.Copy(destListValue, srcListValue);
				dest.trainattr.Add(destListValue);
			}
		}
		
		public static void Merge(ForSelectAttributes dest, ForSelectAttributes src){
			dest.trainattr.Clear();
			foreach(var srcListValue in src.trainattr){
				var destListValue = new TrainingAttribute();
				TrainingAttributeHelper.Copy(destListValue, srcListValue);
				dest.trainattr.Add(destListValue);
			}
		}
		
		
	}
}
