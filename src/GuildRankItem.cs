/*
 * One row of the guild ranking grid, which forwards its data to a component attached at runtime.
 * Init runs from Start or the first SetData and adds the "GuidRankItemDynamic" type that
 * AssemblyManager resolves; SetData and ClearData then call that component's public Set by
 * reflection. The row also keeps the GuildSummary so a click can open that guild's detail view.
 */
using System;
using System.Reflection;
using UnityEngine;
using ProtoBuf;
using ProtoBuf.Meta;
using game_common.net_msg;

public class GuildRankItem : GridItem
{
	private object mRankControl = null;
	private Type mTypeLogic = null;
	private GameObject mCacheObje = null;

	private AssemblyManager assemblyMrg = null;
	private GuildSummary mData = null;

	public void OnClickItem()
	{
		if(mData == null) { return; }

		AudioManager.instance.Play("Common/Click", false);

		// 请求查看对应行会的信息
		ViewManager.instance.kParams.Add(mData.name);  // 行会名字
		ViewManager.instance.iSubView = 1;             //查看类型为行会 

		// 切換界面
		Notice.OnSwitchToView.Fire(ViewManager.LEGION_DETAIL_VIEW);
	}
    
	public override void SetData(object data)
	{ 
		if(mRankControl == null)
		{
			Init();
		}

		if(data != null && mTypeLogic != null)
		{
			// The cast throws if the grid passes anything other than a GuildSummary.
			mData=  (GuildSummary) data;
			object[] param = new object[] { data };
		    mTypeLogic.InvokeMember( "Set" , BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, mRankControl, param );
		}
	}

	public override void ClearData()
	{
		if(mRankControl != null)
		{
			object[] param = new object[] { null };
		    mTypeLogic.InvokeMember( "Set" , BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, mRankControl, param );
		}
	}
	
	void Init()
	{
		assemblyMrg = AssemblyManager.Instance;

		mCacheObje = this.gameObject;
		string fileName = "GuidRankItemDynamic";
		mTypeLogic = assemblyMrg.GetClassTypeByName( fileName );
		if(mTypeLogic != null)
		{
			mRankControl = mCacheObje.AddComponent(mTypeLogic);
		}
		else
		{
			mRankControl = mCacheObje.AddComponent(fileName);
		}
		if(mRankControl == null) { mRankControl = mCacheObje.GetComponent(fileName); }
		// Re-reads the type from the component actually attached, so Set is looked up on that
		// class even when it was added by name.
		mTypeLogic = mRankControl.GetType();
	}

	void Start()
	{
		if(mRankControl == null)
		{
			Init();
		}
	}
}
