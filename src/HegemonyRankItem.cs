/*
 * A ranking grid row that passes its display work to a component resolved at runtime by the type
 * name HegemonyRankItemDynamic. Start or the first SetData creates that component, whichever comes
 * first. SetData and ClearData then call the component's public instance method Set by reflection,
 * passing either a CommonListSummary or null.
 */
using game_common.net_msg;
using System;
using System.Reflection;
using UnityEngine;
public class HegemonyRankItem : GridItem
{
    public override void SetData(object data)
    {
		// Data of any other type becomes null here, and Set is not called, so the row keeps its
		// previous content.
		mCommonListSummary = data as CommonListSummary;
		if (mHegemonyControl == null)
        {
            Init();
		}
        if (null != mCommonListSummary)
        {
            object[] parameters = new object[] { mCommonListSummary };
            mTypeLogic.InvokeMember("Set", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, mHegemonyControl, parameters);
        }
    }

    public override void ClearData()
    {
        if(mHegemonyControl != null)
        {
            // A one-element array holding null, so Set is invoked with a null summary to clear the
            // row.
            object[] parameters = new object[1];
            mTypeLogic.InvokeMember("Set", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, mHegemonyControl, parameters);
        }
    }


	private void Init()
	{
		assemblyMrg = AssemblyManager.Instance;
		mCacheObje = gameObject;
		string name = "HegemonyRankItemDynamic";
		mTypeLogic = assemblyMrg.GetClassTypeByName(name);
		if (mTypeLogic != null)
		{
			mHegemonyControl = mCacheObje.AddComponent(mTypeLogic);
		}
		else
		{
			mHegemonyControl = mCacheObje.AddComponent(name);
		}
		if (mHegemonyControl == null)
		{
			mHegemonyControl = mCacheObje.GetComponent(name);
		}
		// Taken from the actual component so later InvokeMember calls match it, even when the
		// component was added or found by name.
		mTypeLogic = mHegemonyControl.GetType();
	}

	private void Start()
	{
		if (mHegemonyControl == null)
		{
			Init();
		}
	}

	private object mHegemonyControl;
    private Type mTypeLogic;
	private GameObject mCacheObje;
	private AssemblyManager assemblyMrg;
	private CommonListSummary mCommonListSummary;
}
