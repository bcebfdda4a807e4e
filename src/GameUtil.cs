/*
 * Holds shared constants and static helpers for a Unity tank game client: layer numbers, scene,
 * tag and asset bundle names, a lazily loaded font, time formatting and parsing, recursive
 * hierarchy walks, a quad mesh builder, asset URL builders and a player-event message sender. Most
 * members are independent static functions of their arguments. The exceptions read or write shared
 * static state: CommonFont caches its font in _CommonFont, AssetDomain reads GameConfig, and
 * SeverEventLog uses the OzTcpClient singleton.
 */
using UnityEngine;
using System.Collections.Generic;

using System;
using System.Text;
using OzNet.Client;

using game_common;
using game_common.net_msg;

public static class GameUtil
{
    public const uint AREA_NORMAL = 0;                //标识城区巡逻
    public const uint AREA_FULL = 1;                  //满员
    public const uint AREA_NEW = 2;                   //标识新区
    public const uint AREA_CLOSE = 3;                 //封闭

    public const int LAYER_IGNORE_RAYCAST = 2;
    public const int LAYER_DEFAULT = 0;
    public const int LAYER_COLLISION = 8;
    public const int LAYER_GROUND = 9;
    public const int LAYER_TANK = 10;
    public const int LAYER_EFFECT = 11;
    public const int LAYER_UI = 12;
    public const int LAYER_DROPITEM = 13;
    public const int LAYER_GUIDE = 14;

    public const int LAYER_TANK_SIGHT = 16;
    public const int LAYER_SHOP = 17;
    public const int LAYER_FULL = 18;
    public const int LAYER_INFO = 19;


    public const string MUSIC_KEY = "Tank_Music_Volume";

    public const string SOUND_KEY = "Tank_Sound_Volume";

    public const string SPEECH_KEY = "Tank_Speech_Volume";

    public const float REBORN_TIME = 5f;

    public const float BULLET_SPEED = 200f;

    public const int BATTLE_ENERGY = 3;

    public const int MAX_RELOAD_CD = 10000; //最大装弹速度

    /// <summary>
    /// Unlike the constants above, this is a mutable static, so any code can change it at run time.
    /// </summary>
    public static int VERSION = 1000;

    public static readonly int SERVER_ID = 1100;

    private static Font _CommonFont;
    public static Dictionary<string, TextAsset> AtlasJsons;

    //2d相机
    public static Camera UI2DCamera = null;

    public static readonly string UI_POP_MODAL = "PopModal";

    public static readonly string TAG_MAIN_CAMERA = "MainCamera";

    public static readonly string TAG_COLLISION = "Collision";

    public static readonly string TAG_HIT = "Hit";

    public static readonly string TAG_NEEDLOD = "NeedLod";        //需要动态Lod控制的物体

    public static readonly string TAG_OPTIMIZE = "Optimize";      //可优化

    //tank key name
    public static readonly string TANK_BODY = "cheshen";

    public static readonly string TANK_HEAD = "paotai";

    public static readonly string TANK_TRACK = "lvdai";

    public static readonly string TANK_FIRE = "fashedian";

    public static readonly string TANK_WHEEL = "lunzi";

    //tank lod name
    public static readonly string TANK_BODY_LOD = "cheshen_lod";

    public static readonly string TANK_HEAD_LOD = "paotai_lod";

    public static readonly string TANK_TRACK_LOD = "lvdai_lod";

    //import scene name
    public static readonly string SCENE_LOGIN = "Login";

    public static readonly string SCENE_MAIN = "GameUI";

    public static readonly string SCENE_LOADING = "Loading";

    public static readonly string SCENE_TUTORIAL = "XinShouYinDao_20150428";

    // 游戏地图1，对应战区名远古希腊
    public static readonly string SCENE_GAME_0 = "01JunYing_0924";

    // 游戏地图4， 沙漠防御中东
    public static readonly string SCENE_GAME_1 = "03ShaMo_041114";

    // 游戏地图2，欧洲城镇
    public static readonly string SCENE_GAME_2 = "City_9";

    // 游戏地图8，沙漠海岸
    public static readonly string SCENE_GAME_3 = "06ShaMo_VS_041212";

    // 游戏地图6，沙漠飞机场
    public static readonly string SCENE_GAME_4 = "jichang_022";

    // 游戏地图3，夜战欧陆
    public static readonly string SCENE_GAME_5 = "City_night_10";

    // 游戏地图7，夜间机场
    public static readonly string SCENE_GAME_6 = "jichang_night_04";

    // 游戏地图5，未知
    public static readonly string SCENE_GAME_7 = "City_xinban_03_test";

    // 游戏地图9，史前部落
    public static readonly string SCENE_GAME_8 = "01JunYing_20150226";

    // 游戏地图10，古罗马小镇
    public static readonly string SCENE_GAME_9 = "City_05_20150512_wen_01";

    // 游戏新手开篇地图
    public static readonly string SCENE_GAME_10 = "XinShouYinDao_20150429";

    //asset bundle name
    public static readonly string CONFIG_BUNDLE = "commonconfig";

    public static readonly string PUSH_CONFIG_BUNDLE = "push";

    public static readonly string SOUND_WAR_ASSET = "sound_hoi2-war2";  // 音频资源

    public static readonly string SOUND_UI_ASSET = "commonsound";        // 音频资源(UI类)

    public static readonly string FONT_ASSET = "fontCommon";

    public static readonly string SHADER_ASSET = "shaderCommon";

    public static int NAME_MODIFY_COST = 0;

    //tcp 超时时间
    public static int MESSAGE_TIME_OUT = 15;

    //  炮弹击中类型
    public static readonly uint HIT_TYPE_NORMAL = 0;                   // 一般击中
    public static readonly uint HIT_TYPE_CRITICAL = 1;                 // 暴击 (6%)
    public static readonly uint HIT_TYPE_DODGE = 2;                    // 闪避 (11%)
    public static readonly uint HIT_TYPE_DESTROY = 3;                  // 摧毁 (100%)
    public static readonly uint HIT_TYPE_NONE = 4;                     // 击空
    public static readonly uint HIT_TYPE_BLOCK_HOUSE = 5;              // 击中建筑物

    //  坦克初始化属性最大值参考
    public static int MAX_HP = 20000;                      //最大血量
    public static int MAX_DAMAGE = 4000;                   //最大伤害
    /// <summary>
    /// This copies MAX_RELOAD_CD once, during static initialisation, so it starts equal to that
    /// constant but can be reassigned separately.
    /// </summary>
    public static int MAX_RELOADCD = GameUtil.MAX_RELOAD_CD;          //最大装弹速度
    public static int MAX_SPEEDMOVE = 8000;                //最大机动性
    public static int TANK_MAX_STRE = 8;

    //双倍奖励时间 晚上七点到晚上八点
    public static int DOUBLE_TIME = 19;

    //坦克等级文字颜色
    public static readonly Color[] TANK_LEVEL = new Color[] { new Color(255 / 255f, 255 / 255f, 255 / 255f),     //D级
        new Color(255 / 255f, 255 / 255f, 255 / 255f),     //C级
        new Color(171 / 255f, 253 / 255f, 173 / 255f, 255 / 255f),     //B级
        new Color(139 / 255f, 207 / 255f, 255 / 255f, 255 / 255f),     //A级
        new Color(225 / 255f, 112 / 255f, 255 / 255f, 255 / 255f),     //S级
        new Color(255 / 255f, 216 / 255f, 128 / 255f, 255 / 255f),     //SS级
        new Color(255 / 255f, 216 / 255f, 128 / 255f, 255 / 255f),     //SSS级
        new Color(255 / 255f, 216 / 255f, 128 / 255f, 255 / 255f),     //R级
        new Color(255 / 255f, 73 / 255f, 163 / 255f, 255 / 255f) };    //RR级

    //坦克等级文字数组
    public static readonly string[] TANK_LEVEL_S = new string[] { "D", "D", "C", "B", "A", "S", "SS", "SSS", "R" };

    public static Color ColorEnemy = new Color(255 / 255f, 76 / 255f, 56 / 255f);
    public static Color ColorOutEnemy = new Color(71 / 255f, 11 / 255f, 1 / 255f);
    public static Color ColorAlly = new Color(140 / 255f, 225 / 255f, 254 / 255f);
    public static Color ColorOutAlly = new Color(1 / 255f, 22 / 255f, 51 / 255f);

    //  客户端与unity纪元开始时间相差
    private static readonly long START_TIME = new DateTime(1970, 1, 1, 0, 0, 0).ToFileTime();

    public static string AssetBundleExt = ".unity3d";
    public static string AssetBundleExt2 = ".assetbundle";
    public readonly static string VersionPath = "version";

    /// <summary>
    /// Loads the font from Resources on first read and caches it in _CommonFont. Assigning null
    /// clears the cache, so the next read loads it again.
    /// </summary>
    public static Font CommonFont
    {
        get
        {
            if (_CommonFont == null)
            {
                _CommonFont = Resources.Load<Font>("Atlases/FZDHTJW");
            }
            return _CommonFont;
        }
        set { _CommonFont = value; }
    }

    /// <summary>
    /// Returns true for any name other than the login and loading scenes, so SCENE_MAIN, the
    /// tutorial scene and null all count as battle scenes.
    /// </summary>
    public static bool isBattleScene(string strSceneName)
    {
        if (strSceneName != SCENE_LOGIN && strSceneName != SCENE_LOADING)
        {
            return true;
        }

        return false;
    }


    // 刷新减低效果
    public static void RefreshShader(GameObject kRootGO)
    {
    }

    /// <summary>
    /// Builds the shader name from three flags, in a fixed order. For example, coating 1, decal 0
    /// and edge on gives "Tank/CoatingEdge"; both positive gives "Tank/CoatingDecal"; both zero or
    /// negative gives "Tank/Normal", plus "Edge" if requested.
    /// </summary>
    public static string GetTankShaderName(int coating, int decal, bool bShowEdge)
    {
        StringBuilder kSB = new StringBuilder();
        kSB.Append("Tank/");
        if (coating > 0)
        {
            kSB.Append("Coating");
        }
        if (decal > 0)
        {
            kSB.Append("Decal");
        }
        if (coating <= 0 && decal <= 0)
        {
            kSB.Append("Normal");
        }
        if (bShowEdge)
        {
            kSB.Append("Edge");
        }
        return kSB.ToString();
    }

    /// <summary>
    /// Shows only the largest non-zero unit, truncated. TimeSpan ticks are 100 ns, hence the factor
    /// of 10^7. For example, 3700 s is 1 h 1 min 40 s, so the result is the hour text with 1, and
    /// 0.5 s gives 0 seconds.
    /// </summary>
    public static string GetTimeBetweenSec(float sec)
    {
        TimeSpan ts = new TimeSpan((long)(sec * 10000000));
        if (ts.Days > 0)
        {
            return string.Format("{0}天", ts.Days);
        }
        if (ts.Hours > 0)
        {
            return string.Format("{0}时", ts.Hours);
        }
        if (ts.Minutes > 0)
        {
            return string.Format("{0}分", ts.Minutes);
        }
        return string.Format("{0}秒", ts.Seconds);
    }

    /// <summary>
    /// Parses the text with DateTime.Parse, which throws on text it cannot read. It converts the
    /// result with ToFileTime, the same conversion START_TIME used, then divides the tick
    /// difference by 10^7 to get whole seconds. Null input gives 0.
    /// </summary>
    public static uint ParseTime(string strtime)
    {
        if (strtime == null)
            return 0u;
        return (uint)((DateTime.Parse(strtime).ToFileTime() - START_TIME) / 10000000);
    }

    public static string NumberFormat(int digital)
    {
        // The index is clamped to the indices of StringUtil.NUMBER_STR, 0..10, so a negative
        // number shows as "0" and one above 10 as "10".
        return StringUtil.NUMBER_STR[Mathf.Clamp(digital, 0, StringUtil.NUMBER_STR.Length - 1)];
    }

    /// <summary>
    /// Uses only the Minutes and Seconds fields, so whole hours are dropped. For example, 3725 s (1
    /// h 2 min 5 s) formats as "2:05", and seconds are always padded to two digits.
    /// </summary>
    public static string FormatSecond(float second)
    {
        TimeSpan ts = new TimeSpan((long)(second * 10000000));
        return string.Format("{0}:{1:00}", ts.Minutes, ts.Seconds);
    }

    /// <summary>
    /// GetComponentsInChildren also returns the root's own Transform, and by default skips inactive
    /// objects. The first name match in that depth-first order is returned, and the result is null
    /// when nothing matches.
    /// </summary>
    public static GameObject FindSubGameObject(GameObject objRoot, string strName)
    {
        Transform[] trans = objRoot.GetComponentsInChildren<Transform>();
        for (int i = 0; i < trans.Length; ++i)
        {
            if (trans[i].name == strName)
            {
                return trans[i].gameObject;
            }
        }

        return null;
    }

    /// <summary>
    /// Recurses through every child via GetChild, including inactive ones, so the whole subtree
    /// ends up on the given layer.
    /// </summary>
    public static void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        int childCount = go.transform.childCount;
        for (int i = 0; i < childCount; ++i)
        {
            Transform transform = go.transform.GetChild(i);
            SetLayer(transform.gameObject, layer);
        }
    }

    /// <summary>
    /// Walks the subtree in the same way as SetLayer, setting the static flag on the root and every
    /// descendant.
    /// </summary>
    public static void SetStatic(GameObject go, bool isStatic)
    {
        go.isStatic = isStatic;
        int childCount = go.transform.childCount;
        for (int i = 0; i < childCount; ++i)
        {
            Transform transform = go.transform.GetChild(i);
            SetStatic(transform.gameObject, isStatic);
        }
    }

    /// <summary>
    /// Builds a quad centred on the origin in the XY plane. Because vertices sit at plus and minus
    /// width and height, the full size is twice each argument; for example, CreateMesh(1, 0.5f)
    /// spans 2 by 1.
    /// </summary>
    public static Mesh CreateMesh(float width, float height)
    {
        Mesh m = new Mesh();
        m.name = "ScriptMesh";
        var tris = new int[6];
        var vertices = new Vector3[4];
        var normals = new Vector3[4];
        var uv = new Vector2[4];

        vertices[0] = new Vector3(-width, -height, 0);
        vertices[1] = new Vector3(width, -height, 0);
        vertices[2] = new Vector3(-width, height, 0);
        vertices[3] = new Vector3(width, height, 0);
        uv[0] = new Vector2(0, 0);
        uv[1] = new Vector2(0, 1);
        uv[2] = new Vector2(1, 0);
        uv[3] = Vector2.up + Vector2.right;
        // Two triangles, (1,2,0) and (3,2,1), share the edge between vertices 1 and 2 and together
        // cover all four corners.
        tris[0] = 1;
        tris[1] = 2;
        tris[2] = 0;
        tris[3] = 3;
        tris[4] = 2;
        tris[5] = 1;
        normals[0] = Vector3.up;
        normals[1] = Vector3.up;
        normals[2] = Vector3.up;
        normals[3] = Vector3.up;

        // Assignment of mesh variables
        m.vertices = vertices;
        // Vertices are assigned before triangles because Unity checks triangle indices against the
        // vertex array already on the mesh.
        m.triangles = tris;
        m.uv = uv;
        m.normals = normals;
        m.RecalculateNormals();
        return m;
    }

    /// <summary>
    /// Forms a jar:file URL that points inside the Android APK at assets/AssetBundles/android,
    /// using Application.dataPath as the archive path.
    /// </summary>
    public static string LocalAssetBundlePath2
    {
        get { return "jar:file://" + Application.dataPath + "!/assets/AssetBundles/android"; }
    }

    /// <summary>
    /// Ends with a slash so that a bundle file name can be appended directly.
    /// </summary>
    public static string LocalAssetBundlePath
    {
        get { return "file://" + Application.persistentDataPath + "/"; }
    }

    /// <summary>
    /// Chooses between two base URLs by comparing the configured area server address with a fixed
    /// value. Both end in the game version followed by a slash, so a bundle path can be appended.
    /// </summary>
    public static string AssetDomain
    {
        get
        {
            if (GameConfig.areaServerIP == "172.16.11.40")
            {
                return "http://172.16.232.189/android" + GameConfig.gameVersion + "/";
            }

            return "http://res-cdn.example/android" + GameConfig.gameVersion + "/";
        }
    }


    /// <summary>
    /// Joins the version code into a file name; for example, version code 1200 gives
    /// "tkbz_1200.apk".
    /// </summary>
    public static string GetApkName(uint versionCode)
    {
        return "tkbz_" + versionCode + ".apk";
    }

    /// <summary>
    /// Sends the numeric value of the event step as a MsgLogPlayerEvent through the shared
    /// OzTcpClient instance. That instance is used without a check, so it must exist before this
    /// method is called.
    /// </summary>
    public static void SeverEventLog(LogEventStep eventId)
    {
        Log("Send ServerEventLog: " + eventId);
        OzTcpClient _tcpClient = OzTcpClient.instance;
        MsgLogPlayerEvent log_msg = new MsgLogPlayerEvent();
        log_msg.eventid = (uint)eventId;
        _tcpClient.SendMsg(log_msg);
    }

    public static void Log(object msg)
    {
    }

    /// <summary>
    /// 记录异常
    /// </summary>
    /// <param name="msg"></param>
    public static void LogError(object msg)
    {
    }
}
