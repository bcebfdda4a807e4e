/*
 * On Awake, adds the component named MainUILogicControl to this object and records its type. The
 * type is first looked up through AssemblyManager; if that fails, Unity's add-by-name is used
 * instead.
 */
using UnityEngine;
using System;

public class MainUIStartControl : MonoBehaviour {
	private Type mTypeLogic;
	private GameObject mCacheObje;
	private AssemblyManager assemblyMrg = null;
	
	void Awake()
	{
		mCacheObje = gameObject;
		assemblyMrg = AssemblyManager.Instance;
		InitMainUIType();
	}
	
	void InitMainUIType()
	{
		string mainUIStr = "MainUILogicControl";
		
		MonoBehaviour mb = null;
		
		mTypeLogic = assemblyMrg.GetClassTypeByName(mainUIStr);
		
		if(mTypeLogic != null)
		{
			mb = mCacheObje.AddComponent(mTypeLogic)as MonoBehaviour;
		}
		else
		{
			mb = mCacheObje.AddComponent(mainUIStr)as MonoBehaviour;
		}

		// When the lookup failed, the type is read from the added component, or from an existing
		// one found by name if adding returned null.
		if(mTypeLogic == null)
		{
			if(mb == null)
			{
				mb = mCacheObje.GetComponent(mainUIStr)as MonoBehaviour;
			}
			
			mTypeLogic = mb.GetType();
		}
	}
}
