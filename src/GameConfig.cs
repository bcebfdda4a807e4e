/*
 * Holds client settings read from key=value text: a local file under the persistent data path, a
 * cached copy, a remote copy and a scene-to-bundle map, each parsed into its own static
 * dictionary. Version and server entries are copied into static fields as each source is loaded.
 * GetNeedUpdateRes and GetNeedDeleteRes compare the dictionaries, so the local, cached and remote
 * Init methods should run before them. SaveConfig then writes the remote entries out as the new
 * local file.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Text;

public class GameConfig
{
    #region 常量
    /// <summary>
    /// These four keys are skipped when resources are compared.
    /// </summary>
    public const string KEY_SERVER_IP = "ip";
    public const string KEY_SERVER_PORT = "port";
    public const string KEY_VERSION = "v";
    public const string KEY_FULL_URL = "f";

    public const string tankCommon = "Tank/tank";
    #endregion

    #region 属性

    public static readonly string BUNDLE_DEPENDENCIES = "bundle.txt";

    /// <summary>
    /// 配置文件名称
    /// </summary>
    public static readonly string CONFIG_NAME = "config";

    /// <summary>
    /// 程序文件名称
    /// </summary>
    public static readonly string PROGRAM_NAME = "module";

	public static readonly string sceneCommon = "sceneCommon";

    /// <summary>
    /// 服务器版本号
    /// </summary>
    public static string gameVersion;
    /// <summary>
    /// 服务器IP
    /// </summary>
    public static string areaServerIP;
    /// <summary>
    /// 服务器端口
    /// </summary>
    public static int areaServerPort;

    /// <summary>
    /// 本地程序包版本号
    /// </summary>
    public static string localProgramVer;

    /// <summary>
    /// 缓存程序包版本号
    /// </summary>
    public static string cacheProgramVer;

    /// <summary>
    /// 远程程序包版本号
    /// </summary>
    public static string remoteProgramVer;

    /// <summary>
    /// 安装问文件的域名
    /// </summary>
    public static string fullapkDomain;

    /// <summary>
    /// 安装文件的名称
    /// </summary>
    public static string fullapkName;

    /// <summary>
    /// 远程配置文件路径
    /// </summary>
    public static string REMOTE_CFG_PATH
    {
        get
        {
            return CONFIG_NAME + ".txt";
        }
    }

    /// <summary>
    /// 本地配置文件路径，保存在AP内，不会删除
    /// </summary>
    public static string LOCAL_CFG_PATH
    {
        get
        {
            // Lives under Application.persistentDataPath, the per-app writable folder.
            return Application.persistentDataPath + "/" + CONFIG_NAME + ".txt";
        }
    }

    /// <summary>
    /// 缓存配置文件路径，保存在AP内，不会删除
    /// </summary>
    public static string CACHED_CFG_PATH
    {
        get
        {           
            return GameUtil.LocalAssetBundlePath2 + "/" + CONFIG_NAME + ".txt";
        }
    }

    public static string CACHE_BUNDLE_PATH
    {
        get
        {
            return GameUtil.LocalAssetBundlePath2 + "/" + BUNDLE_DEPENDENCIES;
        }
    }

    /// <summary>
    /// 增量包配置文件存放的目录的相对路径
    /// </summary>
    public static string PUSH_CFG_DIR_RELATIVE_PATH
    {
        get
        {
			return "AssetBundles/android";
        }
    }
    #endregion

    #region 私有变量
    /// <summary>
    /// 本地配置
    /// </summary>
    private static Dictionary<string, string> localConfigs = new Dictionary<string, string>();
    /// <summary>
    /// 缓存配置
    /// </summary>
    private static Dictionary<string, string> cachedConfigs = new Dictionary<string, string>();
    /// <summary>
    /// 服务器配置
    /// </summary>
    private static Dictionary<string, string> configs = new Dictionary<string, string>();
    /// <summary>
    /// 场景与没有bundle资源映射表
    /// </summary>
    static Dictionary<string, string[]> mapSceneBundle = new Dictionary<string, string[]>();
    #endregion

    #region 方法

    /// <summary>
    /// Returns a constant true; no platform check is made.
    /// </summary>
    public static bool definedAndroidAndNonEditor()
    {
        return true;
    }

    /// <summary>
    /// 初始化本地配置
    /// </summary>
    public static void InitLocalConfig()
    {
        localConfigs.Clear();

        // Without a local file the dictionary stays empty and localProgramVer keeps its earlier
        // value.
        if (FileTools.IsExistFile(LOCAL_CFG_PATH))
        {
            byte[] cfgBytes = FileTools.FileToBytes(LOCAL_CFG_PATH);
            if (cfgBytes != null)
            {
                // Bytes are decoded with Encoding.Default, so the file must be in that encoding to
                // read correctly.
                string strCfg = System.Text.Encoding.Default.GetString(cfgBytes);
                StringReader reader = new StringReader(strCfg);

                string line = string.Empty;

                while ((line = reader.ReadLine()) != null)
                {
                    if (!string.IsNullOrEmpty(line))
                    {
                        // Only the first two parts are used: x=1=2 stores 1 under x, and lines
                        // without = are skipped.
                        string[] lines = line.Split('=');
                        if (lines.Length >= 2)
                        {
                            // A later line with the same key overwrites an earlier one.
                            localConfigs[lines[0]] = lines[1];
                        }
                    }
                }
            }
            localProgramVer = GetLocalConfig(PROGRAM_NAME);
        }
    }
    /// <summary>
    /// 初始化场景对应bundle配置
    /// </summary>
    /// <param name="strCfg"></param>
    public static void InitCacheBundleConfig(string strCfg)
    {
        // The map is not cleared, so keys from an earlier call stay unless a new line overwrites
        // them.
        StringReader reader = new StringReader(strCfg);
        string line = string.Empty;
        while((line = reader.ReadLine()) != null)
        {
            if(!string.IsNullOrEmpty(line))
            {
                string[] lines = line.Split('=');
                // Values split on |, so s=a|b maps s to a and b. A non-empty line without = has no
                // lines[1] and throws IndexOutOfRangeException.
                mapSceneBundle[lines[0]] = lines[1].Split('|');
            }
        }
    }
	/// <summary>
	/// 初始化缓存配置
	/// </summary>
	public static void InitCachedConfig(string strCfg)
	{
		// cachedConfigs is not cleared first, unlike localConfigs.
		StringReader reader = new StringReader(strCfg);

		string line = string.Empty;

		while ((line = reader.ReadLine()) != null)
		{
			if (!string.IsNullOrEmpty(line))
			{
				string[] lines = line.Split('=');
				// There is no length check, so a non-empty line without = throws
				// IndexOutOfRangeException.
				cachedConfigs[lines[0]] = lines[1];
			}
		}

        cacheProgramVer = GetCachedConfig(PROGRAM_NAME);

		//服务器版本号
		gameVersion = GetCachedConfig(KEY_VERSION);
		//服务器IP和端口
		areaServerIP = GetCachedConfig(KEY_SERVER_IP);
        // A missing port key yields null from GetCachedConfig, and int.Parse throws on that as it
        // does on non-numeric text.
        areaServerPort = int.Parse(GetCachedConfig(KEY_SERVER_PORT));

	}
    /// <summary>
    /// 初始化远程配置
    /// </summary>
    /// <param name="strValue">配置文件的字符串</param>
    public static void InitRemoteConfig(string strValue)
    {
        // The whole string is stored as the module version; other remote keys are left as they
        // are.
        configs[PROGRAM_NAME] = strValue;
        remoteProgramVer = GetConfig(PROGRAM_NAME);
    }
    /// <summary>
    /// 初始化远程配置
    /// </summary>
    /// <param name="cfgBytes"></param>
    public static void InitRemoteConfig(byte[] cfgBytes)
    {
        // A null input leaves configs and remoteProgramVer unchanged.
        if (cfgBytes == null)
        {
            return;
        }
        string strCfg = System.Text.Encoding.Default.GetString(cfgBytes);
        StringReader reader = new StringReader(strCfg);

        string line = string.Empty;

        while ((line = reader.ReadLine()) != null)
        {
            if (!string.IsNullOrEmpty(line))
            {
                string[] lines = line.Split('=');
                if (lines.Length >= 2)
                {
                    configs[lines[0]] = lines[1];
                }
            }
        }

        remoteProgramVer = GetConfig(PROGRAM_NAME);
    }

    /// <summary>
    /// 获取需要更新的资源
    /// </summary>
    /// <returns></returns>
    public static Dictionary<string, string> GetNeedUpdateRes()
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();

        foreach (KeyValuePair<string, string> item in configs)
        {
			string key = item.Key;
			// Skips the four reserved keys, so only resource entries are compared.
			if (key == KEY_FULL_URL || key == KEY_VERSION || key == KEY_SERVER_IP || key == KEY_SERVER_PORT)
				continue;
			string cachedCfg = GetCachedConfig(key);
			string localCfg = GetLocalConfig(key);
            // Missing keys read as null, so an entry absent from both cached and local config is
            // listed. Remote 3, cached 2, local 3 is not listed; remote 3, cached 2, local 2 is.
            if (item.Value != cachedCfg && item.Value != localCfg)
                //缓存和本地保存的bundle版本都与服务器提供的不同，就要更新了
            {
                dict.Add(item.Key, item.Value);
            }
        }
        return dict;
    }

    /// <summary>
    /// 获取需要删除的资源
    /// </summary>
    /// <returns></returns>
    public static Dictionary<string, string> GetNeedDeleteRes()
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();

        foreach (KeyValuePair<string, string> item in localConfigs)
        {
            string key = item.Key;
            // 客户端与服务端 协议版本号，ip和端口
            if (key == KEY_FULL_URL || key == KEY_VERSION || key == KEY_SERVER_IP || key == KEY_SERVER_PORT)
                continue;
            // 获取服务端资源版本
            string remoteConfig = GetConfig(key);
            // 如果客户端版本和服务器版本不匹配，加到摧毁列表
            if (item.Value != remoteConfig)
            {
                // A key absent from the remote config reads as null and so is listed too.
                dict.Add(item.Key, item.Value);
            }
        }
        return dict;
    }
    /// <summary>
    /// 初始化安装包下载URL
    /// </summary>
    /// <param name="strURL"></param>
    public static void InitFullApkUrl(string strURL)
    {
        // For a/b/c.apk the last / is at index 3, giving domain a/b/ and name c.apk. With no / the
        // index is -1, so the domain is empty and the name is the whole string.
        int nSplitter = strURL.LastIndexOf('/');

        fullapkDomain = strURL.Substring(0, nSplitter + 1);
        fullapkName = strURL.Substring(nSplitter + 1);
    }

    /// <summary>
    /// 保存配置
    /// </summary>
    public static void SaveConfig()
    {
        StringBuilder sb = new StringBuilder();
        foreach (KeyValuePair<string, string> item in configs)
        {
            // AppendLine ends each line with Environment.NewLine, and ReadLine in InitLocalConfig
            // accepts either CR LF or LF.
            sb.AppendLine(item.Key + "=" + item.Value);
        }
        // Writes the remote entries as the new local file, so a later InitLocalConfig reads the
        // server's versions as local.
        FileTools.WriteText(LOCAL_CFG_PATH, sb.ToString());
    }

    /// <summary>
    /// 是否需要更新程序了
    /// </summary>
    public static bool NeedUpdateProgram
    {
        get
        {
            // A plain string comparison: two nulls count as equal and give false.
            return localProgramVer != remoteProgramVer;
        }
    }

    /// <summary>
    /// 获取本地指定配置
    /// </summary>
    /// <param name="key">关键字</param>
    /// <returns></returns>
    public static string GetLocalConfig(string key)
    {
        string value = string.Empty;
        // TryGetValue sets value to null on a miss, replacing the empty default, so a missing key
        // returns null.
        localConfigs.TryGetValue(key, out value);
        return value;
    }
    /// <summary>
    /// 获取缓存指定配置
    /// </summary>
    /// <param name="key">关键字</param>
    /// <returns></returns>
    public static string GetCachedConfig(string key)
    {
        string value = string.Empty;
        // As in GetLocalConfig, a missing key returns null, not an empty string.
        cachedConfigs.TryGetValue(key, out value);
        return value;
    }
    /// <summary>
    /// 获取远程指定配置
    /// </summary>
    /// <param name="key">关键字</param>
    /// <returns></returns>
    public static string GetConfig(string key)
    {
        string value = string.Empty;
        // A missing key returns null here too, which the diff methods treat as a differing value.
        configs.TryGetValue(key, out value);
        return value;
    }
    /// <summary>
    /// 获取场景对应的bundle配置
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static string[] GetCachedBundleConfig(string key)
    {
        string[] value = null;
        // Returns null for a scene with no entry.
        mapSceneBundle.TryGetValue(key, out value);
        return value;
    }
    #endregion
}
