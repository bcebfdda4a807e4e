/*
 * Keeps the selected server name and its key/value settings, and stores the name in PlayerPrefs
 * under "Server". Settings come from area info sent by the server once SetServerAreaData enables
 * that mode; otherwise they come from text assets under Resources/TextAssets/Login named after
 * each server. Assigning currentServer resolves a name into settings, and a name with no match
 * clears them. One persistent instance is kept and is found or created on demand.
 */
using game_common.net_msg;
using UnityEngine;
using System.Collections.Generic;

public class ServerListController : MonoBehaviour
{

    #region 定义枚举

    public static bool isActive
    {
        get { return mInstance != null; }
    }

    public static ServerListController instance
    {
        get
        {

            if (mInstance == null)
            {

                mInstance = FindObjectOfType(typeof(ServerListController)) as ServerListController;

                if (mInstance == null)
                {
                    GameObject go = new GameObject("_ServerListController");
                    DontDestroyOnLoad(go);
                    mInstance = go.AddComponent<ServerListController>();
                }
            }
            return mInstance;
        }
    }

    /// <summary>
    /// Switches to server-provided data and lists the area names in the order received. The
    /// empty-dictionary check catches a saved name that matched no area; for example, a stored
    /// "Old" missing from the new list ends with the first area selected.
    /// </summary>
    public void SetServerAreaData(MsgResponseAreaInfo info)
    {
        mUseServerData = true;
        areaInfo = info;
        serverList = new string[areaInfo.info.Count];
        for (int i = 0; i < areaInfo.info.Count; i++)
        {
            serverList[i] = areaInfo.info[i].name;
        }
        // Restores the saved server; if that leaves no listed server, the first listed area is taken.
        currentServer = PlayerPrefs.GetString("Server", startingServer);
        if (string.IsNullOrEmpty(mServer) || mDictionary.Count == 0)
        {
            if (serverList != null && serverList.Length > 0)
            {
                currentServer = serverList[0];
            }
        }
    }

    public string currentServer
    {
        get
        {
            return mServer;
        }
        // In server-data mode, builds an IP/Port dictionary for the matching area and saves it
        // through Set; in local mode, loads the matching text asset. Only a match returns early,
        // so any other name leaves mServer set but empties the settings.
        set
        {
            mServer = value;
            if (mUseServerData)
            {
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                foreach (var p in areaInfo.info)
                {
                    if (p.name == mServer)
                    {
                        dictionary["IP"] = p.ip;
                        dictionary["Port"] = p.port.ToString();
                        Set(p.name, dictionary);
                        return;
                    }
                }
            }
            else if (!string.IsNullOrEmpty(value) && serverList != null)
            {
                for (int i = 0, imax = serverList.Length; i < imax; ++i)
                {
                    string s = serverList[i];
                    if (s != null && s == value)
                    {
                        Load(s);
                        return;
                    }
                }
            }
            mDictionary.Clear();
        }
    }

    /// <summary>
    /// Only the first instance restores the saved selection, and it falls back to the first listed
    /// server only when no name was saved, not when the saved name matched nothing.
    /// </summary>
    void Awake()
    {
        if (mInstance == null)
        {
            mInstance = this;
            DontDestroyOnLoad(gameObject);
            currentServer = PlayerPrefs.GetString("Server", startingServer);
            if (string.IsNullOrEmpty(mServer))
            {
                if (serverList != null && serverList.Length > 0)
                {
                    currentServer = serverList[0];
                }
            }
        }
    }

    void OnEnable()
    {
        if (mInstance == null)
            mInstance = this;
    }

    /// <summary>
    /// Save the specified list of key/value pairs under the provided server's name.
    /// </summary>

    public void Set(string serverName, Dictionary<string, string> dictionary)
    {
        mServer = serverName;
        PlayerPrefs.SetString("Server", mServer);
        PlayerPrefs.Save();
        mDictionary = dictionary;
    }

    /// <summary>
    /// Parses the asset with NGUI's ByteReader and records the asset's own name as the server.
    /// </summary>
    public void Load(string name)
    {
        TextAsset txt = Resources.Load<TextAsset>("TextAssets/Login/" + name);
        ByteReader reader = new ByteReader(txt);
        Set(txt.name, reader.ReadDictionary());
    }

    /// <summary>
    /// Prefers a "&lt;key&gt; Mobile" entry, then the plain key, and returns the key itself when
    /// neither exists, so a missing setting yields its own name rather than null.
    /// </summary>
    public string Get(string key)
    {
        string val;
        if (mDictionary.TryGetValue(key + " Mobile", out val))
            return val;
        return mDictionary.TryGetValue(key, out val) ? val : key;
    }
    #endregion
    #region 定义变量
    private static ServerListController mInstance;
    private bool mUseServerData = false;
    private MsgResponseAreaInfo areaInfo;
    /// <summary>
    /// List of known server names.
    /// </summary>
    public string[] serverList;

    private Dictionary<string, string> mDictionary = new Dictionary<string, string>();
    private string mServer;
    /// <summary>
    /// Inspector default used when PlayerPrefs holds no saved server.
    /// </summary>
    public string startingServer = "";
    #endregion
}
