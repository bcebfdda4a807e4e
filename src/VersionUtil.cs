/*
 * Keeps a static map from resource name to MD5 hex string, parsed from a comma-separated list of
 * name:hash pairs, and a second map of resources that need downloading. parseVersionStr must run
 * before CheckVersionInfo. CheckVersionInfo hashes each listed file under
 * Application.persistentDataPath and records names whose file is missing or whose hash differs.
 * GetVersion, MapResource and LoadResource then read the two maps, and each new parse or check
 * replaces earlier results.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;


/// <summary>
/// 资源文件版本控制工具。
/// 根据解析出来的版本字符串，比较本地资源的Md5，找出需要更新的资源。
/// </summary>
public static class VersionUtil
{
    static Dictionary<string, string> map = new Dictionary<string, string>();
    static Dictionary<string, string> loadmap = new Dictionary<string, string>();
	
	/// <summary>
	/// 解析版本字符串，用于版本控制。
	/// 解析一个列表到map里面
	/// </summary>
	/// <param name="data">Data.</param>
    public static void parseVersionStr(string data)
    {
        if (data == null) return;
        map.Clear();
        // Example: "a.ab:1f,b.ab:" gives a.ab mapped to 1f and b.ab mapped to 0. An entry without
        // a colon is dropped, and a repeated name keeps its last hash.
        string[] pairs = data.Split(new char[] { ',' });
        foreach (string d in pairs)
        {
            string[] p = d.Split(new char[] { ':' });
            if (p.Length >= 2)
            {
                if (string.IsNullOrEmpty(p[1])) p[1] = "0";
                map[p[0]] = p[1];
            }
        }
    }
	/// <summary>
	/// 对map里的每条资源进行版本控制验证。
	/// </summary>
	public static void CheckVersionInfo()
    {
        string path = string.Empty;
        string valueMap = string.Empty;
        loadmap.Clear();
        foreach (string ke in map.Keys) 
        {
            path = Application.persistentDataPath + "/" + ke;

            // A missing local file always counts as needing an update.
            if (!File.Exists(path))
            {
                loadmap.Add(ke, valueMap);
            }
            else
            {
                valueMap = map[ke];
                FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] result = md5.ComputeHash(fs);
                fs.Close();

                StringBuilder md5StrBuilder = new StringBuilder();
                for (int i = 0; i < result.Length; i++)
                    md5StrBuilder.Append(result[i].ToString("x2"));

                Debug.Log("Local Version:" + md5StrBuilder.ToString());
                if (string.Compare(valueMap, md5StrBuilder.ToString()) != 0)
                {
                    loadmap.Add(ke, valueMap);
                }
            }
        }
    }

    /// <summary>
    /// 获取某个资源文件的查询版本。
    /// </summary>
    /// <param name="res">Res.</param>
    public static string GetVersion(string res)
    {
        if (map.ContainsKey(res))
        {
            return map[res];
        }
        // Unknown names report "0", the same value an empty hash becomes when parsed.
        return "0";
    }

    /// <summary>
    /// 返回版本列表中的所有资源名。
    /// </summary>
    public static BetterList<string> MapResource()
    {
        BetterList<string> mapresuorce = new BetterList<string>();
        if (map.Count > 0)
        {
            foreach (string bal in map.Keys)
            {
                mapresuorce.Add(bal);
            }
        }
        return mapresuorce;
    }

    /// <summary>
    /// 返回需要更新的资源名。
    /// </summary>
    public static BetterList<string> LoadResource()
    {
        BetterList<string> mapresuorce = new BetterList<string>();
        if (loadmap.Count > 0)
        {
            foreach (string ssas in loadmap.Keys)
            {
                mapresuorce.Add(ssas);
            }
        }
        return mapresuorce;
    }
}
