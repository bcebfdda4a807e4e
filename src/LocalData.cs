/*
 * Keeps per-player local data in Unity PlayerPrefs and in protobuf files under the persistent data
 * path. Every key and file name ends with the current PlayerData playerId, so the player must be
 * known before any call. Bool flags are stored as ints 0 or 1, and every setter calls
 * PlayerPrefs.Save at once. Daily values put today's local short date into the key and delete the
 * previous day's key on each read or write, so they reset when the date changes.
 */
using System;
using UnityEngine;
using System.IO;
using Newbie;

public class LocalData {
    protected const string NEW_GUILD = "Tank_3D_New_Guild";
    protected const string GUILD_STRENGTH = "Tank_3D_Guild_Strength";
    //每日签到标记
    public const string DAILY_SIGN = "Tank_3D_Dayly_Sign";
    //进入游戏弹出公告的时间标记
    public const string LOGIN_NOTICE_TIP = "Login_Notice_Tip";
    //角色昵称每日最多修改次数标记
    public const string NAME_SELECT = "Name_Select_Times";
    //战斗公告标记
    public const string NOTICE_KEY = "BattleNotice";

    // 解锁 3D 坦克
    public const string UNLOCK_TANK = "Tank_Unlock";
    // 购买坦克
    public const string BUY_TANK = "Tank_Buy";
    // 购买车长
    public const string BUY_COAT = "Coat_Buy";
    // 新手引导
    public const string NEW_GUIDE_PLAYER = "New_Guide_Player";
    // 免费改名
    public const string NEW_FREE_NAME = "New_Free_Name";
    // 购买材料
    public const string BUY_MATERIAL = "Material_Buy";
    // 购买消耗品
    public const string BUY_PROPS = "Props_Buy";
    // 每日活动坦克试穿
    public const string TANK_TRY_ON = "Tank_Try_On";

    public const string ACTIVITY_CLAMP = "Activity_Clamp";
    public const string SHOP_CREW_BUY1 = "Shop_Crew_Buy1";
    public const string SHOP_CREW_BUY2 = "Shop_Crew_Buy2";
    public const string BARRAGE_INPUT = "Barrage_Input";

    public static readonly string LAST_AREA_ID = "areaID";
    public static LocalData instance { get { return NSingleton.GetScriptSingleton<LocalData>(true); } }
    public void ClearAll() {
        // Deletes every PlayerPrefs key, for all players and not just the current one.
        PlayerPrefs.DeleteAll();
    }

    public void SaveAll() {
        PlayerPrefs.Save();
    }

    public void DeleteByKey(DataType type) {

    }

    public bool GetBoolValue(DataType type) {
        bool result = false;
        switch (type) {
            case DataType.NewGuild:
                // For player 42 the key is "Tank_3D_New_Guild_42"; a missing key reads as 0, so
                // the flag is false until it is set.
                result = PlayerPrefs.GetInt(NEW_GUILD + "_" + PlayerData.instance.playerId) == 0 ? false : true;
                break;
            case DataType.GuildStrenth:
                result = PlayerPrefs.GetInt(GUILD_STRENGTH + "_" + PlayerData.instance.playerId) == 0 ? false : true;
                break;
            default:
                // Other values key on the enum's integer, so (DataType)5 for player 42 reads
                // "Tank_3D_5_42". This overlaps the string overload called with key "5".
                result = PlayerPrefs.GetInt("Tank_3D_" + ((int)type).ToString() + "_" + PlayerData.instance.playerId) == 0 ? false : true;
                break;
        }
        return result;
    }

    public void SetBoolValue(DataType type, bool value) {
        switch (type) {
            case DataType.NewGuild:
                PlayerPrefs.SetInt(NEW_GUILD + "_" + PlayerData.instance.playerId, value == false ? 0 : 1);
                break;
            case DataType.GuildStrenth:
                PlayerPrefs.SetInt(GUILD_STRENGTH + "_" + PlayerData.instance.playerId, value == false ? 0 : 1);
                break;
            default:
                PlayerPrefs.SetInt("Tank_3D_" + ((int)type).ToString() + "_" + PlayerData.instance.playerId, value == false ? 0 : 1);
                break;
        }
        // Written to disk right away, so the flag persists even if the app exits without a later
        // save.
        SaveAll();
    }

    public bool GetBoolValue(string key) {
        bool result = false;
        // Key "Tank_Buy" for player 42 becomes "Tank_3D_Tank_Buy_42"; an unset key reads false.
        result = PlayerPrefs.GetInt("Tank_3D_" + key + "_" + PlayerData.instance.playerId) == 0 ? false : true;
        return result;
    }

    public void SetBoolValue(string key, bool value) {
        PlayerPrefs.SetInt("Tank_3D_" + key + "_" + PlayerData.instance.playerId, value == false ? 0 : 1);
        SaveAll();
    }

    public bool GetDaylyValue(string key) {
        // The date comes from TimerTicker in local time, and ToShortDateString follows the current
        // culture's format. The same day can therefore produce different keys under different
        // cultures.
        string keyYesteday = TimerTicker.instance.Now.AddDays(-1D).ToLocalTime().ToShortDateString();
        string dayNowDate = TimerTicker.instance.Now.ToLocalTime().ToShortDateString();

        // Only the key from exactly one day earlier is removed. A key from two or more days back
        // stays in PlayerPrefs.
        if (PlayerPrefs.HasKey(keyYesteday + "_" + key + "_" + PlayerData.instance.playerId)) {
            PlayerPrefs.DeleteKey(keyYesteday + "_" + key + "_" + PlayerData.instance.playerId);
        }
        bool result = false;
        // A key written on an earlier date no longer matches, so the flag reads false once the day
        // changes.
        result = PlayerPrefs.GetInt(dayNowDate + "_" + key + "_" + PlayerData.instance.playerId) == 0 ? false : true;
        return result;
    }

    public void SetDailyValue(string key, bool value) {
        string keyYestedayString = TimerTicker.instance.Now.AddDays(-1D).ToLocalTime().ToShortDateString();
        string keyString = TimerTicker.instance.Now.ToLocalTime().ToShortDateString();
        if (PlayerPrefs.HasKey(keyYestedayString + "_" + key + "_" + PlayerData.instance.playerId)) {
            PlayerPrefs.DeleteKey(keyYestedayString + "_" + key + "_" + PlayerData.instance.playerId);
        }
        PlayerPrefs.SetInt(keyString + "_" + key + "_" + PlayerData.instance.playerId, value == false ? 0 : 1);
        SaveAll();
    }

    public int GetDaylyNum(string key) {
        string keyYestedayString = TimerTicker.instance.Now.AddDays(-1D).ToLocalTime().ToShortDateString();
        string keyString = TimerTicker.instance.Now.ToLocalTime().ToShortDateString();
        if (PlayerPrefs.HasKey(keyYestedayString + "_" + key + "_" + PlayerData.instance.playerId)) {
            PlayerPrefs.DeleteKey(keyYestedayString + "_" + key + "_" + PlayerData.instance.playerId);
        }
        // A new day's key does not exist yet, so the count starts from 0 each day.
        int num = PlayerPrefs.GetInt(keyString + "_" + key + "_" + PlayerData.instance.playerId);
        return num;
    }


    public void SetDailyNum(string key, int value) {
        string keyYestedayString = TimerTicker.instance.Now.AddDays(-1D).ToLocalTime().ToShortDateString();
        string keyString = TimerTicker.instance.Now.ToLocalTime().ToShortDateString();
        if (PlayerPrefs.HasKey(keyYestedayString + "_" + key + "_" + PlayerData.instance.playerId)) {
            PlayerPrefs.DeleteKey(keyYestedayString + "_" + key + "_" + PlayerData.instance.playerId);
        }
        // Stores the given count as is; callers read the count and write it back to increase it.
        PlayerPrefs.SetInt(keyString + "_" + key + "_" + PlayerData.instance.playerId, value);
        SaveAll();
    }

    public void SetStringValue(string key, string value) {
        PlayerPrefs.SetString("Tank_3D_" + key + "_" + PlayerData.instance.playerId, value);
        SaveAll();
    }

    public string GetStringValue(string key) {
        // A missing key yields an empty string.
        string name = PlayerPrefs.GetString("Tank_3D_" + key + "_" + PlayerData.instance.playerId, string.Empty);
        return name;
    }

    public enum DataType {
        NewGuild,
        GuildStrenth,
    }

    #region 本地的自定义存储
    ///<summary>
    ///存储
    ///</summary>
    public static object Set(ProtoBuf.Net.Msg obj, string flag = "") {
        try {
            if (obj == null) {
                // The return value is a boxed bool, so callers must unbox it to check for success.
                return false;
            }
            Type type = obj.GetType();
            string fileName = Application.persistentDataPath + "/";
            // For a message type PlayerInfo with flag "bag" and player 42, the file is
            // "playerinfo_bag_42.bytes". An empty flag gives "playerinfo__42.bytes".
            string proName = type.Name.ToLower();
            string info = PlayerData.instance.playerId.ToString();
            MemoryStream memoryStream = new MemoryStream();
            // The message is serialized into memory first and written out only after serialization
            // finishes.
            ProtoBuf.ProtoWriter writer = new ProtoBuf.ProtoWriter(memoryStream, ProtoBuf.Meta.RuntimeTypeModel.Default, null);
            obj.Write(writer);
            writer.Close();
            // FileMode.Create overwrites any earlier save for the same type, flag and player.
            FileStream fs = new FileStream(fileName + proName + "_" + flag + "_" + info + ".bytes", FileMode.Create);
            fs.Write(memoryStream.ToArray(), 0, memoryStream.ToArray().Length);
            fs.Close();
            return true;
        } catch (Exception) {
            // Any failure during serialization or file access is reported as false instead of
            // being thrown.
            return false;
        }

    }
    ///<summary>
    ///获取
    ///</summary>
    public static T Get<T>(string flag = "") where T : ProtoBuf.Net.Msg, new() {
        try {

            // The new instance supplies the type name for the file path and is also the target
            // that Read fills.
            T obj = new T();
            string fileName = Application.persistentDataPath + "/";
            Type type = obj.GetType();
            string proName = type.Name.ToLower();
            string info = PlayerData.instance.playerId.ToString();

            string fu = fileName + proName + "_" + flag + "_" + info + ".bytes";
            // With no saved file the result is null, not an empty message.
            if (!FileTools.IsExistFile(fu)) return null;
            FileStream fs = new FileStream(fu, FileMode.Open);
            byte[] bytes = new byte[fs.Length];
            // The whole file is read into memory before protobuf parsing starts.
            fs.Read(bytes, 0, bytes.Length);
            MemoryStream memoryStream = new MemoryStream(bytes, 0, bytes.Length);
            ProtoBuf.ProtoReader reader = new ProtoBuf.ProtoReader(memoryStream, ProtoBuf.Meta.RuntimeTypeModel.Default, null);
            obj.Read(reader);
            fs.Close();
            return obj;
        } catch (Exception) {
            // Any read or parse failure returns null, the same as a missing file.
            return null;
        }
    }

    ///<summary>
    ///删除
    ///</summary>
    public static void Delete(ProtoBuf.Net.Msg obj, string flag = "") {
        string fileName = Application.persistentDataPath + "/";
        Type type = obj.GetType();
        string info = PlayerData.instance.playerId.ToString();
        // Builds the same path that Set and Get use for this message type, flag and player.
        string proName = fileName + type.Name.ToLower() + "_" + flag + "_" + info + ".bytes";
        return;
    }
    #endregion
}
