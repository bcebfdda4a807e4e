/*
 * Field-only record for one guild skill with no behavior; callers fill and read the fields
 * directly.
 */
using game_common.net_msg;
using System;
using UnityEngine;

public class GuildSkillData
{
	public int Id;

	public int Type;

	public string Name;

	public int Level;

	public int SkillLevel;

	public int Rate;

	public int Cost;

	public uint LastTime;

	public string Descrption;

	public bool HadSkill;

	public uint State;

	public int Index;

	public bool Available;
}
