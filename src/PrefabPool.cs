/*
 * Declares the API of a cache of loaded GameObject prefabs and AudioClips, keyed by resource path,
 * with a table of dependencies for each prefab. Every method here is an empty virtual that does
 * nothing or returns null. The instance comes from a component named PrefabPoolImpl added at
 * runtime, so the real work lives in that component.
 */
using UnityEngine;
using System.Collections.Generic;
using Com.Game.Config;
using System;
using Com.Game.Data;
using SimpleJson;

public class PrefabPool : MonoBehaviour
{
    public delegate void CallbackObjet(GameObject go);

    #region 变量
    //key是资源的路径
    protected Dictionary<string, GameObject> mPrefabDic;

    protected List<string> mAutoClearList;

    protected Dictionary<string, AudioClip> mPrefab_Audio_Clip;

    // 依赖表  key:需要加载的prefab ，value:依赖的资源 
    protected Dictionary<string, List<string>> mAssetPrefabDependencies;

    #endregion


    #region 属性
    private static PrefabPool _instance;
    public static PrefabPool instance
    {
        get
        {
            if (_instance == null)
                _instance = (AssemblyManager.AddDynamicComponent(OzSingleton.SingletonGameObject, "PrefabPoolImpl") as PrefabPool);

            return _instance;
        }
    }
    #endregion



    /// <summary>
    /// The base version does nothing; the runtime component supplies the behaviour.
    /// </summary>
    public virtual void ClearCache()
    {
    }

    public virtual GameObject GetPrefabByKeyName(string keyPath, Action<System.Object> callback = null)
    {
        return null;
    }

    public virtual void LoadPrefabByKeyName(string keyPath, Action<System.Object> callback = null)
    {

    }


    public virtual AudioClip GetAudioClipPrefabByKeyName(string keyPath)
    {
        return null;
    }

    public virtual void SaveAudioPrefab(string keyPath, AudioClip prefab)
    {

    }

    public virtual void SavePrefab(string keyPath, GameObject prefab, bool autoClear = true)
    {

    }


    public virtual void InitPrefabDependencies(string content)
    {
    }
}
