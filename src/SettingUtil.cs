/*
 * Holds the game's toggle settings in static fields and persists them through Unity PlayerPrefs as
 * 1 or 0 integers. Each toggle getter loads every stored value on first use via InitSetting, and
 * SaveSeeting writes the fields back and then raises a settings-changed notice. While the
 * dungeon's battle type is either legion war value, the AutoSight and ShotBack getters report
 * false and their setters refuse changes.
 */
using System;
using UnityEngine;
using Data;

public class SettingUtil
{
    private static bool mAutoSight = true;
    public const String AUTO_SIGHT_KEY = "Tank_Auto_Sight";

    private static bool mShotBack = true;
    public const String SHOT_BACK_KEY = "Tank_Shot_Back";

    private static bool mSenseLimit = false;
    public const String SENCE_LIMIT_KEY = "Tank_Sense_Limit";

    private static bool mLanguageSel = true;
    public const String LANGUAGE_SEL_KEY = "Tank_Language_Sel";

    private static bool mBarrage = true;
    public const String BARRAGE_KEY = "Tank_Barrage";

    private static bool mBattleVoice = true;
	public const String BATTLE_VOICE = "Tank_Battle_Voice";

	/// <summary>
	/// Set once by InitSetting. A setter does not set it, so a value assigned before the first read
	/// is replaced by the stored one on the next get if its key exists.
	/// </summary>
	private static bool mInit = false;

    /// <summary>
    /// These audio flags and volumes live only in memory here; SaveSeeting and InitSetting do not
    /// touch them.
    /// </summary>
    public static bool Music = true;
    public static bool Sound = true;
    public static bool Speech = true;

    public static float MusicVolume = 0.5f;
    public static float SoundVolume = 1;
    public static float SpeechVolume = 1;


	public static bool BattleVoice
	{
		get
		{
			if(!mInit)
			{
				InitSetting();
			}
			
			return mBattleVoice;
		}
		set
		{
			mBattleVoice = value;
		}
	}
    public static bool Barrage
    {
        get {
            if (!mInit)
            {
                InitSetting();
            }
            return mBarrage;
        }
        set {
            mBarrage = value;
        }
    }
    public static bool AutoSight
    {
        get
        {
            // Checked before the lazy load, so during a legion war this returns false without
            // reading PlayerPrefs and without changing the stored choice.
            if (DungeonManager.instance != null){
                if (DungeonManager.instance.BattleType == BattleType.LEGION_WAR_1 ||
                    DungeonManager.instance.BattleType == BattleType.LEGION_WAR_2) {
                    return false;
                }
            }
            if (!mInit)
            {
                InitSetting();
            }
            return mAutoSight;
        }
        set {
            // Shows a top alert and returns, so the field keeps its old value for the whole legion
            // war.
            if (DungeonManager.instance != null){
                if (DungeonManager.instance.BattleType == BattleType.LEGION_WAR_1 ||
                    DungeonManager.instance.BattleType == BattleType.LEGION_WAR_2) {
                    Dialog.Alert("军团战期间不能开启自动瞄准", Color.white, AlertType.TOP, DialogFadeType.ToUp, 3f);
                    return;
                }
            }
            mAutoSight = value;
        }
    }

    public static bool ShotBack
    {
        get
        {
            if (DungeonManager.instance != null){
                if (DungeonManager.instance.BattleType == BattleType.LEGION_WAR_1 ||
                    DungeonManager.instance.BattleType == BattleType.LEGION_WAR_2) {
                    return false;
                }
            }
            if (!mInit)
            {
                InitSetting();
            }
            return mShotBack;
        }
        set {
            if (DungeonManager.instance != null){
                if (DungeonManager.instance.BattleType == BattleType.LEGION_WAR_1 ||
                    DungeonManager.instance.BattleType == BattleType.LEGION_WAR_2) {
                    Dialog.Alert("军团战期间不能开启镜头回正", Color.white, AlertType.TOP, DialogFadeType.ToUp, 3f);
                    return;
                }
            }
            mShotBack = value;
        }
    }

    public static bool SenseLimit
    {
        get {
            if (!mInit)
            {
                InitSetting();
            }
            return mSenseLimit;
        }
        set { 
            mSenseLimit = value;
        }
    }

    public static bool LanguageSel
    {
        get {
            if (!mInit)
            {
                InitSetting();
            }
            return mLanguageSel;
        }
        set {
            mLanguageSel = value;
        }
    }

    /// <summary>
    /// Writes the backing fields rather than the properties, so the legion-war override never
    /// reaches storage. PlayerPrefs.Save flushes to disk before listeners of OnSettingChanged are
    /// fired.
    /// </summary>
    public static void SaveSeeting()
    {
        PlayerPrefs.SetInt(AUTO_SIGHT_KEY, mAutoSight ? 1 : 0);
        PlayerPrefs.SetInt(SHOT_BACK_KEY, mShotBack ? 1 : 0);
        PlayerPrefs.SetInt(SENCE_LIMIT_KEY, mSenseLimit ? 1 : 0);
        PlayerPrefs.SetInt(LANGUAGE_SEL_KEY, mLanguageSel ? 1 : 0);
        PlayerPrefs.SetInt(BARRAGE_KEY, mBarrage ? 1 : 0);
		PlayerPrefs.SetInt(BATTLE_VOICE,mBattleVoice ? 1 : 0);
        PlayerPrefs.Save();

        Notice.OnSettingChanged.Fire();
    }

    public static void InitSetting()
    {
        // Must come first: the property getters called below check mInit, and without it each
        // would call InitSetting again without end.
        mInit = true;

        // The current value is the fallback, so a missing key keeps the field default; for
        // example, with no AUTO_SIGHT_KEY stored, true becomes 1 and stays true.
        int temp = AutoSight ? 1 : 0;
        temp = PlayerPrefs.GetInt(AUTO_SIGHT_KEY, temp);
        mAutoSight = (temp == 0 ? false : true);

        temp = ShotBack ? 1 : 0;
        temp = PlayerPrefs.GetInt(SHOT_BACK_KEY, temp);
        mShotBack = (temp == 0 ? false : true);

        temp = SenseLimit ? 1 : 0;
        temp = PlayerPrefs.GetInt(SENCE_LIMIT_KEY, temp);
        mSenseLimit = (temp == 0 ? false : true);

        temp = LanguageSel ? 1 : 0;
        temp = PlayerPrefs.GetInt(LANGUAGE_SEL_KEY, temp);
        mLanguageSel = (temp == 0 ? false : true);

        // The fields are read directly here instead of the properties, which gives the same result
        // once mInit is set.
        temp = mBarrage ? 1 : 0;
        temp = PlayerPrefs.GetInt(BARRAGE_KEY, temp);
        mBarrage = (temp == 0 ? false : true);

        temp = mBattleVoice ? 1 : 0;
        temp = PlayerPrefs.GetInt(BATTLE_VOICE, temp);
        mBattleVoice = (temp == 0 ? false : true);
    }

    /// <summary>
    /// Numbering starts at 1, so Barrage is 5. BattleVoice has no entry.
    /// </summary>
    public enum SettingOpen
    {
        AutoSight = 1,
        ShotBack,
        SenseLimit,
        LanguageSel,
        Barrage,
    }
}
