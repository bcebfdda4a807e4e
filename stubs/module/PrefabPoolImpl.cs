// Stand-in of the hot-update module's PrefabPoolImpl: the cache of the views that the shell asks for by
// key (e.g. "CommonUI/LoginContainer", "CommonUI/Waiting"); a key is a view path under data/Resources.
// Only GetPrefabByKeyName, the member the login flow reaches (LoginController.LayoutLogin, Dialog).
using System;
using System.Collections.Generic;
using UnityEngine;

public class PrefabPoolImpl : PrefabPool
{
    /// <summary>
    /// Loaded at once: the prefab is returned and the callback is not called (every caller takes the
    /// returned prefab when it is not null).
    /// </summary>
    public override GameObject GetPrefabByKeyName(string keyPath, Action<System.Object> callback = null)
    {
        if (mPrefabDic == null)
            mPrefabDic = new Dictionary<string, GameObject>();
        GameObject prefab;
        if (mPrefabDic.TryGetValue(keyPath, out prefab) && prefab != null)
            return prefab;
        prefab = Resources.Load<GameObject>(keyPath);
        if (prefab == null)
        {
            Debug.LogWarning("PrefabPool: no view " + keyPath);
            return null;
        }
        mPrefabDic[keyPath] = prefab;
        return prefab;
    }
}
