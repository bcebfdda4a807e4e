/*
 * Gives one scene-persistent loading object, found in the scene or created on first access. Its
 * base virtual methods for loading, progress and loading text do nothing. Their behaviour comes
 * from the component that is attached by type name when the object is created.
 */
using UnityEngine;

public class LoadingScene : MonoBehaviour {
    public enum LoadType {
        Common, //普通加载
        Additive //添加弱化式加载
    }

    protected static LoadingScene mInstance;

    /// <summary>
    /// 判断该实例是否已经被创建
    /// </summary>
    public static bool isActive {
        get {
            // Only checks the cached field, so unlike Instance it never searches the scene or
            // creates anything.
            return mInstance != null;
        }
    }

    public static LoadingScene Instance {
        get {
            if (mInstance == null) {
                // Reuses a LoadingScene already present before creating a new one.
                mInstance = FindObjectOfType(typeof(LoadingScene)) as LoadingScene;
                if (mInstance == null) {
                    GameObject go = new GameObject("LoadingScene");
                    // Keeps the new object across scene loads, so the instance outlives the loads
                    // it performs.
                    DontDestroyOnLoad(go);
                    // The component is added by type name, and the cast yields null if it is not a
                    // LoadingScene.
                    mInstance = AssemblyManager.AddDynamicComponent(go, "LoadingSceneImpl") as LoadingScene;
                }
            }
            return mInstance;
        }
    }

    [HideInInspector]
    //是否是第一次进入游戏的标记
    public bool FirstLogin;

    //场景加载的接口
    public virtual void LoadLevel(string levelName, bool clear = true) {
    }

    //加载场景
    public virtual void LoadSceneAuto() {

    }

    //设置加载文字信息
    public virtual void ShowLoadContent(string content) { }

    public virtual void CloseLoadContent() { }

    //更新加载进度
    public virtual void UpdateLoadProgress() { }
}
