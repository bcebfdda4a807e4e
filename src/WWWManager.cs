/*
 * Base class for asset bundle loading, reached through Instance, which attaches a component named
 * "WWWManagerImpl" to the shared singleton object and casts it to this type. The bundle store
 * methods here are empty or return null, so caching comes from that component. LoadAssetBundle is
 * a coroutine that loads a bundle either from a version-named downloaded file or from the local
 * bundle path, passes it to SetAssetBundle and then calls the callback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WWWManager : MonoBehaviour
{
    static WWWManager _instance;
    public static WWWManager Instance
    {
        get
        {
            // Unity's bool check also treats a destroyed component as missing, so a new one is
            // attached.
            if (!_instance)
            {
                _instance = AssemblyManager.AddDynamicComponent(OzSingleton.SingletonGameObject, "WWWManagerImpl") as WWWManager;
            }
            return _instance;
        }
    }
    public static EventDelegate.CallbackArg OnLoadBundleStart;
    public static EventDelegate.CallbackArg OnLoadBundleProgress;
    public static EventDelegate.Callback OnLoadBundleComplete;

    protected WWW mLocalWWW;
    protected AssetBundleCreateRequest mRequest;

    public virtual void ClearCache()
    {
    }

    public virtual void OnInit()
    {
    }

    public virtual void SetAssetBundle(string assetname, AssetBundle asset, bool autoClear = true)
    {
    }
    public virtual AssetBundle GetAssetBundle(string assetname)
    {
        return null;
    }
    public virtual void ClearAssetBundle(string assetname)
    {
    }

    protected IEnumerator LoadAssetBundle(string resName, EventDelegate.CallbackArg callback, bool clear = true)
    {
        string strRemoteVer = GameConfig.GetConfig(resName);
        // The downloaded copy is used only when the remote and cached version strings differ and
        // persistent data holds resName_remoteVersion plus the bundle extension; remote "3",
        // cached "2" and that file present load from memory.
        string strCacheVer = GameConfig.GetCachedConfig(resName);
        //如果有缓存文件，提取更新     
        bool bCache = strRemoteVer != strCacheVer && FileTools.IsExistFile(Application.persistentDataPath + "/" + resName + "_" + strRemoteVer + GameUtil.AssetBundleExt2);
        AssetBundle bundle;
        if (bCache)
        {
            mRequest = AssetBundle.CreateFromMemory(FileTools.FileToBytes(Application.persistentDataPath + "/" + resName + "_" + strRemoteVer + GameUtil.AssetBundleExt2));
            yield return mRequest;
            bundle = mRequest.assetBundle;
        }
        else
        {
            string path = GameUtil.LocalAssetBundlePath2 + "/" + resName + GameUtil.AssetBundleExt2;
            //加载Assetbundle
            mLocalWWW = new WWW(path);
            yield return mLocalWWW;
            // A load error is only logged; the bundle is then null and SetAssetBundle is skipped.
            if (!string.IsNullOrEmpty(mLocalWWW.error))
            {
                Debug.Log(string.Format("mLocalWWW.Error:{0}", mLocalWWW.error));
            }
            bundle = mLocalWWW.assetBundle;
        }

        if (bundle != null)
        {
            SetAssetBundle(resName, bundle, clear);
        }

        // The callback receives the name whether or not a bundle was loaded, so callers must check
        // for the bundle themselves.
        if (callback != null)
        {
            callback(resName);
        }
    }

   
}
