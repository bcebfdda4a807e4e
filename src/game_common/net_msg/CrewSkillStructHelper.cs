/*
 * Copies a skill's id and level. Copy takes both as they are, while Merge keeps dest's value
 * wherever src holds zero, so a zero level is never merged in.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using global::System.ComponentModel;

namespace game_common.net_msg {
	
    public class CrewSkillStructHelper {
		public static void Copy(CrewSkillStruct dest, CrewSkillStruct src){
			dest.skillid = src.skillid;
			dest.skilllevel = src.skilllevel;
		}
		
		public static void Merge(CrewSkillStruct dest, CrewSkillStruct src){
			if(src.skillid != default(UInt32))
			dest.skillid = src.skillid;
			if(src.skilllevel != default(UInt32))
			dest.skilllevel = src.skilllevel;
		}
		
		
	}
}
