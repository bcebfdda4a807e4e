/*
 * One row of the player ranking grid, which hands display to a "PlayerRankItemDynamic" component
 * added at runtime. Init runs from Start or the first SetData, whichever comes first. SetData then
 * calls the component's public Set with the row data by reflection, and ClearData calls Set with
 * null once the component exists.
 */
using System;
using System.Reflection;
using UnityEngine;

public class PlayerRankItem : GridItem
{
	private object mRankControl = null;
	private Type mTypeLogic = null;
	private GameObject mCacheObje = null;

	private AssemblyManager assemblyMrg = null;
    
	public override void SetData(object data)
	{ 
		if(mRankControl == null)
		{
			Init();
		}

		// Null data is ignored here; clearing goes through ClearData.
		if(data != null && mTypeLogic != null)
		{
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
		string fileName = "PlayerRankItemDynamic";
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
