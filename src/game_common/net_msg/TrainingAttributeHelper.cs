/*
 * Transfers a TrainingAttribute's four unsigned fields. Copy assigns all four, while Merge skips
 * any that is zero in src: with src.issuc = 0 and dest.issuc = 1, Merge leaves 1 and Copy writes
 * 0.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using global::System.ComponentModel;

namespace game_common.net_msg {
	
    public class TrainingAttributeHelper {
		public static void Copy(TrainingAttribute dest, TrainingAttribute src){
			dest.attr_type = src.attr_type;
			dest.value = src.value;
			dest.suc_percent = src.suc_percent;
			dest.issuc = src.issuc;
		}
		
		public static void Merge(TrainingAttribute dest, TrainingAttribute src){
			if(src.attr_type != default(UInt32))
			dest.attr_type = src.attr_type;
			if(src.value != default(UInt32))
			dest.value = src.value;
			if(src.suc_percent != default(UInt32))
			dest.suc_percent = src.suc_percent;
			if(src.issuc != default(UInt32))
			dest.issuc = src.issuc;
		}
		
		
	}
}
