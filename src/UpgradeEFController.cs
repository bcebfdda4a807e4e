/*
 * Shows the level-up effect through a single controller that survives scene loads. Reading
 * instance reuses the registered or first found controller, or else creates "_UpgradeEFController"
 * and keeps it across loads. Awake registers the first instance, OnDestroy clears the reference,
 * and isActive checks for a controller without creating one. ShowLevelUpEffect builds the effect
 * from the pool once and reuses it while the object exists.
 */
using UnityEngine;
using ProtoBuf;
using game_common.net_msg;

public class UpgradeEFController : MonoBehaviour
{
    // 单利模式
    // 一切初始化工作都写在Awake中！
    private static UpgradeEFController mInstance = null;
    public static bool isActive
    {
        get { return mInstance != null; }
    }

    public static UpgradeEFController instance
    {
        get
        {
            if (mInstance == null)
            {
                // 若没有找到，则实例化一个新的游戏对象
                mInstance = GameObject.FindObjectOfType(typeof(UpgradeEFController)) as UpgradeEFController;
                if (mInstance == null)
                {
                    GameObject go = new GameObject("_UpgradeEFController");
                    DontDestroyOnLoad(go);
                    mInstance = go.AddComponent<UpgradeEFController>();
                }
            }
            return mInstance;
        }
    }

    void Awake()
    {
        if (mInstance == null)
        {
            mInstance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    [SerializeField]
    private GameObject EffectParent;
    private GameObject EffectAnimation = null;
    public void ShowLevelUpEffect()
    {
        if (EffectAnimation == null)
        {
            // Rebuilt only after the previous effect object has been destroyed, since a destroyed
            // Unity object compares equal to null.
            EffectAnimation = Instantiate(PrefabPool.instance.GetPrefabByKeyName("CommonUI/LevelUPEffect", null)) as GameObject;
        }
        Dialog.ShowWindow(EffectAnimation, true, false, DialogFadeType.FromCenter, null, true, true, null, default(Vector3), false);
        GameUtil.RefreshShader(EffectAnimation);
    }
}
