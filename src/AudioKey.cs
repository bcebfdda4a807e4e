/*
 * Gathers string constants, each a category and a name joined by a slash, so callers share one
 * spelling instead of repeating literals. The class holds no state and no methods, and its
 * constants are compile-time values copied into each place that uses them.
 */
using UnityEngine;

public class AudioKey {
	/// <summary>
	/// The part before the slash matches the constant's prefix, such as CREW_ with Crew/, so new
	/// keys should keep that pairing.
	/// </summary>
	public const string COMMON_CLICK           = "Common/Click";
	public const string COMMON_SELECTED        = "Common/Selected";
	public const string COMMON_WARNING         = "Common/Warning";
	public const string COMMON_UPGRADE         = "Common/Upgrade";
	public const string COMMON_BACK            = "Common/Back";
	public const string COMMON_CLOSE           = "Common/Close";
	public const string COMMON_ITEM_CHANGED    = "Common/ItemChanged";
	public const string COMMON_GREAT_REWARD    = "Common/GreatReward";
	public const string COMMON_LITTLE_REWARD   = "Common/LittleReward";
	public const string TANK_BUY_COAT          = "Tank/BuyCoat";
	public const string TANK_BUY_SIGN          = "Tank/BuySign";
	public const string TANK_BUY_TANK          = "Tank/BuyTank";
	public const string TANK_EQUIP_TANK        = "Tank/EquipTank";
	public const string TANK_UNLOCK_TANK       = "Tank/UnlockTank";
	public const string TANK_INTENSIFY_TANK    = "Tank/IntensifyTank";
	public const string BATTLE_FIRE            = "Battle/Fire";
	public const string MISC_FUEL_FULL         = "Misc/FuelFull";
	public const string CREW_TEJI_TRAINING     = "Crew/TejiTraining";
	public const string CREW_UPGRADE           = "Crew/Upgrade";
	public const string CREW_SKILL_TRAINING    = "Crew/SkillTraining";
	public const string CREW_TRAINING          = "Crew/Training";
}
