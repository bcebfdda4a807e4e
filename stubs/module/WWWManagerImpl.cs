// Stand-in of the hot-update module's WWWManagerImpl: loads the asset bundles that bundle.txt names for a
// scene (through the shell's WWWManager.LoadAssetBundle, packaged copy or downloaded update), tells the
// login screen through OnLoadBundleStart / OnLoadBundleProgress / OnLoadBundleComplete, and keeps the
// bundles by name. Worked out from WWWManager, LoginController and AudioManager.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WWWManagerImpl : WWWManager
{
    // 已加载的bundle, key是bundle名 (without GameUtil.AssetBundleExt2)
    readonly Dictionary<string, AssetBundle> mBundles = new Dictionary<string, AssetBundle>();
    // Bundles unloaded by ClearCache (a scene's own bundles); the others stay for the whole game.
    readonly List<string> mAutoClear = new List<string>();

    /// <summary>
    /// Loads the bundles of the scene now running; the login waits for OnLoadBundleComplete.
    /// </summary>
    public override void OnInit()
    {
        string scene = string.IsNullOrEmpty(Application.loadedLevelName) ? GameUtil.SCENE_LOGIN : Application.loadedLevelName;
        StartCoroutine(LoadSceneBundles(scene, false));
    }

    /// <summary>
    /// Every bundle bundle.txt names for the scene, one after another; progress is the share done.
    /// OnLoadBundleComplete is raised also when the scene names none.
    /// </summary>
    public IEnumerator LoadSceneBundles(string scene, bool clear)
    {
        string[] names = GameConfig.GetCachedBundleConfig(scene);
        if (names == null)
            names = new string[0];
        for (int i = 0; i < names.Length; i++)
        {
            string name = names[i].Trim();
            if (name.Length == 0 || GetAssetBundle(name) != null)
                continue;
            if (OnLoadBundleStart != null)
                OnLoadBundleStart("正在加载资源 " + name);
            yield return StartCoroutine(LoadAssetBundle(name, null, clear));
            if (OnLoadBundleProgress != null)
                OnLoadBundleProgress((float)(i + 1) / names.Length);
        }
        if (OnLoadBundleComplete != null)
            OnLoadBundleComplete();
    }

    static string BundleName(string assetname)
    {
        // Callers ask both with and without the extension (AudioManager adds it).
        if (assetname != null && assetname.EndsWith(GameUtil.AssetBundleExt2))
            return assetname.Substring(0, assetname.Length - GameUtil.AssetBundleExt2.Length);
        return assetname;
    }

    public override void SetAssetBundle(string assetname, AssetBundle asset, bool autoClear = true)
    {
        string name = BundleName(assetname);
        AssetBundle old;
        if (mBundles.TryGetValue(name, out old) && old != null && old != asset)
            old.Unload(false);
        mBundles[name] = asset;
        mAutoClear.Remove(name);
        if (autoClear)
            mAutoClear.Add(name);
        Debug.Log("WWWManager: bundle " + name + " loaded");
    }

    public override AssetBundle GetAssetBundle(string assetname)
    {
        AssetBundle bundle;
        mBundles.TryGetValue(BundleName(assetname), out bundle);
        return bundle;
    }

    public override void ClearAssetBundle(string assetname)
    {
        string name = BundleName(assetname);
        AssetBundle bundle;
        if (mBundles.TryGetValue(name, out bundle))
        {
            if (bundle != null)
                bundle.Unload(false);
            mBundles.Remove(name);
        }
        mAutoClear.Remove(name);
    }

    public override void ClearCache()
    {
        foreach (string name in new List<string>(mAutoClear))
            ClearAssetBundle(name);
    }
}
