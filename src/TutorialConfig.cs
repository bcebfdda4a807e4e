/*
 * Constants for the tutorial's tanks: the player's tank type and coat, plus the ids, types and
 * coats of the fixed tank and the chasing AI tank, and the AI tank's move speed.
 */
using UnityEngine;

public class TutorialConfig 
{
	// 玩家坦克
	public const int MY_TANK_TYPE					= 15;
	public const int MY_TANK_COAT					= 6;

	// 固定坦克
	public const uint FIXED_TANK_ID					= 100;
	public const int FIXED_TANK_TYPE				= 14;
	public const uint FIXED_TANK_COAT				= 0;
	
	// 追击坦克
	public const uint AI_TANK_ID					= 200;
	public const int AI_TANK_TYPE					= 13;
	public const int AI_TANK_COAT					= 2;
	public const int AI_TANK_MOVE_SPEED				= 4000;
}
