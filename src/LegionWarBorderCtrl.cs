/*
 * Hosts the legion war module under its Offset child and shows or hides it by view id. Awake sets
 * a static instance and OnDestroy clears it. OnUpdateView opens the module for LegionWarView,
 * instantiating the prefab once and activating it a frame later. For any other view it only hides
 * Offset. Destroying this object destroys the module too.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 军团战处理外层的border
/// </summary>
public class LegionWarBorderCtrl : MonoBehaviour
{
    public static int sLastSelectedAreaIndex            = -1;

    static LegionWarBorderCtrl sInstance                = null;
    public static LegionWarBorderCtrl instance
    {
        get { return sInstance; }
    }

    public void OnUpdateView(int view)
    {
        OpenOrCloseModule(view == (int)ViewManager.VIEW.LegionWarView);
    }

    GameObject mModuleGO                                = null;
    GameObject mOffsetGO                                = null;
    private void Awake()
    {
        mOffsetGO                                       = GameObjectEM_.ExFindChild_(gameObject, "Offset");
        sInstance                                       = this;
    }

    private void OnDestroy()
    {
        DestroyModule();
        sInstance                                       = null;
    }

    private void OpenOrCloseModule(bool val)
    {
        // Closing only hides Offset; the module instance stays alive and is reused on the next
        // open.
        if (val)
        {
            CreateModuleIfNeed();
        }
        if (mOffsetGO != null)
        {
            mOffsetGO.SetActive(val);
        }
    }

    private void CreateModuleIfNeed()
    {
        if (mModuleGO != null)
        {
            return;
        }
        GameObject _prefab                              = PrefabPool.instance.GetPrefabByKeyName("Prefabs/LegionWar/LegionWar");
        if (_prefab == null)
        {
            return;
        }
        // Without an Offset child nothing is instantiated, and the coroutine then finds mModuleGO
        // null and does nothing.
        if (mOffsetGO != null)
        {
            mModuleGO                                   = Instantiate(_prefab) as GameObject;
            GameObjectEM_.ExAttachChild_(mOffsetGO, mModuleGO, true);
            GameUtil.RefreshShader(mModuleGO);
        }
        StartCoroutine(DelayActive());//逻辑脚本不知道哪里的动画会调用CloseView,导致一打开就关闭,第一帧时候必须active false.
    }

    IEnumerator DelayActive()
    {
        yield return null;
        if (mModuleGO != null)
        {
            mModuleGO.SetActive(true);
        }
    }

    private void DestroyModule()
    {
        OpenOrCloseModule(false);
        if (mModuleGO != null)
        {
            Destroy(mModuleGO);
            mModuleGO                                   = null;
        }
    }
}
