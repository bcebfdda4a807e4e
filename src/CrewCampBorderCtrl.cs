/*
 * Shows or hides the crew camp module under this object's "Offset" child whenever ViewManager
 * reports a view change, and creates the module on first open. Awake finds Offset, subscribes to
 * OnUpdateViewCallback and publishes the static instance; OnDestroy reverses all three and
 * destroys the module. The module prefab is loaded through PrefabPool, instantiated under Offset,
 * and activated one frame later.
 */
using UnityEngine;
using System.Collections;

public class CrewCampBorderCtrl : MonoBehaviour
{
	public static int sLastSelectedAreaIndex = -1 ;

	public static CrewCampBorderCtrl instance { get { return sInstance ; } }
	private static CrewCampBorderCtrl sInstance = null ;

	private GameObject mModuleGO = null ;
	private GameObject mOffsetGO = null ;

	public void OnUpdateView(int view)
	{
		OpenOrCloseModule(ViewManager.instance.IsCrewCampView) ;
	}

	public void DebugToggleModule()
	{
		OpenOrCloseModule(!mOffsetGO.activeSelf) ;
	}

	void Awake()
	{
		mOffsetGO = GameObjectEM_.ExFindChild_(base.gameObject, "Offset") ;

		AddOrRemoveListeners(true) ;
		sInstance = this ;
	}

	void OnDestroy()
	{
		AddOrRemoveListeners(false) ;
		DestroyModule() ;
		sInstance = null ;
	}

	/// <summary>
	/// true则添加监听器
	/// </summary>
	/// <param name="val"></param>
	private void AddOrRemoveListeners(bool val)
	{
		if(val)
		{
			ViewManager.instance.OnUpdateViewCallback += OnUpdateView ;
		}
		else
		{
			ViewManager.instance.OnUpdateViewCallback -= OnUpdateView ;
		}
	}

	/// <summary>
	/// true则打开main面板
	/// </summary>
	/// <param name="val"></param>
	public void OpenOrCloseModule(bool val)
	{
		if(val)
		{
			CreateModuleIfNeed() ;
		}

		if(mOffsetGO != null)
		{
			mOffsetGO.SetActive(val) ;
		}
	}

	/// <summary>
	/// 创建出模块主体
	/// </summary>
	private void CreateModuleIfNeed()
	{
		// The module is created at most once; later opens only toggle Offset.
		if(mModuleGO != null) return ;
		Dialog.ShowWaiting(string.Empty, float.MaxValue);
		GameObject modulePrefab = null ;
		// Runs right below when the pool returns the prefab at once, or otherwise as the callback
		// handed to the pool. A null prefab only closes the waiting dialog.
		System.Action<object> cb = delegate(object data){
			modulePrefab = data as GameObject ;
			if(modulePrefab == null)
			{
					Dialog.CloseWaiting();
                return ;
			}
			if(mOffsetGO != null)
			{
	            Dialog.ShowWaiting(string.Empty, float.MaxValue);
				mModuleGO = GameObject.Instantiate(modulePrefab) as GameObject ;
					Dialog.CloseWaiting();
				GameObjectEM_.ExAttachChild_(mOffsetGO, mModuleGO, true) ;
				GameUtil.RefreshShader(mModuleGO) ;
			}

			// 等mOffsetGO Awake之后，再激活mModuleGO对象比较稳定
			StartCoroutine(DelayActive()) ;
			return ;
		} ;

		modulePrefab = PrefabPool.instance.GetPrefabByKeyName("CommonUI/CrewCampModule",cb) as GameObject ;
		if (modulePrefab != null)
			cb(modulePrefab);
	}

	private IEnumerator DelayActive()
	{
		yield return null ;
		if(mModuleGO != null)
		{
			mModuleGO.SetActive(true) ;
		}
	}

	/// <summary>
	/// 释放出模块
	/// </summary>
	private void DestroyModule()
	{
		// Hides Offset first, then frees the module, so a later open rebuilds it.
		OpenOrCloseModule(false) ;

		if(mModuleGO != null)
		{
			GameObject.Destroy(mModuleGO) ;
			mModuleGO = null ;
		}
	}
}
