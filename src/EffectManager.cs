/*
 * Shows short-lived UI effects as effect windows: floating text, a tank level-up, an energy cost
 * and a fighting banner. Each method instantiates a prefab from PrefabPool, refreshes its shaders,
 * and attaches a logic component found by class name through AssemblyManager. It then configures
 * that component with reflection calls such as Set and hands the object to
 * Dialog.ShowEffectWindow. The level-up and energy effect objects are kept in fields, so later
 * calls can replace or reuse them.
 */
using UnityEngine;
using System;
using System.Reflection;

/// <summary>
/// 用于管理游戏中UI表现时的各种特效
/// </summary>
public class EffectManager : MonoBehaviour
{
	/// <summary>
	/// The component type fields are overwritten on every call with the type actually attached, so
	/// they carry nothing between calls.
	/// </summary>
	private Type mTextEffect ;
	private Type mTankLvEffect ;
	private GameObject mTankLvEffectObject = null ;

	private Type mEnergyEffect ;
	private GameObject mEnergyEffectObject = null ;
	
	public static EffectManager instance { get { return NSingleton.GetScriptSingleton<EffectManager>(true) ; } }

    /// <summary>
    /// 显示出文字变化
    /// </summary>
    public void ShowTextEffect(string image ,string text , Color color )
	{
		GameObject effectObj = GameObject.Instantiate(PrefabPool.instance.GetPrefabByKeyName("CommonUI/CommonEffect") as GameObject) as GameObject ;
		GameUtil.RefreshShader(effectObj);
		string className = "TextEffectLogic" ;
		object component = null;
		// A type resolved by AssemblyManager is added directly; otherwise Unity's add-by-name is
		// tried, and then an existing component of that name. If all of these fail, component
		// stays null and the GetType call below throws.
		mTextEffect =  AssemblyManager.Instance.GetClassTypeByName(className);
		if (mTextEffect != null)
		{
			component = effectObj.AddComponent(mTextEffect) ;
		}
		else
		{
			component = effectObj.AddComponent(className) ;
		}
		
		if(component == null)
		{
			component = effectObj.GetComponent(className) ;
		}
		
		mTextEffect = component.GetType() ;
		object[] args = new object[2] { image ,text };
		// InvokeMember looks up a public instance method by name and argument types, and throws
		// MissingMethodException if the component lacks one.
		mTextEffect.InvokeMember("Set" ,BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod ,null ,component ,args );
		args = new object[1] {UILabel.Effect.Outline };
		mTextEffect.InvokeMember("SetEffectType" ,BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod ,null ,component ,args );
		args = new object[1] { color };
		mTextEffect.InvokeMember("SetEffectColor" ,BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod ,null ,component ,args );
	    Dialog.ShowEffectWindow(effectObj ,true , DialogFadeType.FromCenter );
	}
	
	public void ShowValueChangeEffect(int oldVal , int newVal , string desc )
	{
		// Uses red unless a color is given.
		ShowValueChangeEffect(oldVal, newVal, desc, Color.red);
	}
	
	public void ShowValueChangeEffect(int oldVal , int newVal , string desc , Color color )
	{
		// An unchanged value shows nothing. The sign comes from delta: old 10, new 15 and desc
		// "Atk" give "Atk+5", while old 15, new 10 give "Atk-5".
		if (oldVal == newVal)
        {
            return;
        }
		int delta = newVal - oldVal;
		string symbol =  delta <= 0 ? string.Empty : "+" ;

		desc = desc + symbol + delta.ToString() ;
		ShowTextEffect(string.Empty, desc, color);
	}

	/// <summary>
	/// 坦克等级变化时的等级变化
	/// </summary>
	public void ShowTankLevelUp(int before , int after )
	{
		// Only one level-up effect exists at a time. A previous one is closed and destroyed, so
		// the check below always creates a fresh object.
		if (mTankLvEffectObject != null)
		{
			Dialog.CloseWindow(mTankLvEffectObject ,DialogState.Cancel) ;
			GameObject.Destroy(mTankLvEffectObject);
			mTankLvEffectObject = null;
		}
		
		if (mTankLvEffectObject == null)
		{
			mTankLvEffectObject = GameObject.Instantiate(PrefabPool.instance.GetPrefabByKeyName("CommonUI/TankLevelEffect") as GameObject) as GameObject ;
		}
		GameUtil.RefreshShader(mTankLvEffectObject);
		string className = "TankLvUpEffectDynamic" ;
		object component = null;
		mTankLvEffect =  AssemblyManager.Instance.GetClassTypeByName(className);
		if (mTankLvEffect != null)
		{
			component = mTankLvEffectObject.AddComponent(mTankLvEffect) ;
		}
		else
		{
			component = mTankLvEffectObject.AddComponent(className) ;
		}
		
		if(component == null)
		{
			component = mTankLvEffectObject.GetComponent(className) ;
		}
		
		mTankLvEffect = component.GetType() ;
		object[] args = new object[2] { before ,after };
		mTankLvEffect.InvokeMember("Set" ,BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod ,null ,component ,args);

        AudioManager.instance.Play("Common/Upgrade", false);
		Dialog.ShowEffectWindow(mTankLvEffectObject ,true , DialogFadeType.FromCenter );

	}  

	/// <summary>
	/// 消耗体力
	/// </summary>
	/// <param name="energy">Energy.</param>
	public void ShowBatleEnergy(int energy)
	{

        //后端处理体力模式
        if (PlayerData.instance.playerInfo != null)
        {
            // The local energy drops by a fixed 3, whatever value is passed; the energy argument
            // only reaches the effect's Set. OnRefreshLocalData then lets listeners pick up the
            // new value.
            PlayerData.instance.playerInfo.energy -= 3;
        }
        Notice.OnRefreshLocalData.Fire();

		// Created once and reused on later calls, not replaced.
		if (mEnergyEffectObject == null)
		{
			mEnergyEffectObject = GameObject.Instantiate(PrefabPool.instance.GetPrefabByKeyName("CommonUI/BattleFightEnergy") as GameObject) as GameObject ;
		}
		GameUtil.RefreshShader(mEnergyEffectObject);
		string className = "BattleEnergyDynamicLogic" ;
		object component = null;
		mEnergyEffect =  AssemblyManager.Instance.GetClassTypeByName(className);
		if (mEnergyEffect != null)
		{
			component = mEnergyEffectObject.AddComponent(mEnergyEffect) ;
		}
		else
		{
			component = mEnergyEffectObject.AddComponent(className) ;
		}
		
		if(component == null)
		{
			component = mEnergyEffectObject.GetComponent(className) ;
		}
		
		mEnergyEffect = component.GetType() ;
		object[] args = new object[1] { energy };
		mEnergyEffect.InvokeMember("Set" ,BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod ,null ,component ,args);

		Dialog.ShowEffectWindow(mEnergyEffectObject ,true , DialogFadeType.FromCenter );
	}
    /// <summary>
    /// 显示出战斗特效
    /// </summary>
    public void ShowFightingEffct()
    {
        // Reuses TextEffectLogic with the FightingEffect prefab, passing a fixed sprite and no
        // text, and leaves the effect type and color unset.
        GameObject effectObj = GameObject.Instantiate(PrefabPool.instance.GetPrefabByKeyName("CommonUI/FightingEffect") as GameObject) as GameObject;
        GameUtil.RefreshShader(effectObj);
        string className = "TextEffectLogic";
        object component = null;
        mTextEffect = AssemblyManager.Instance.GetClassTypeByName(className);
        if (mTextEffect != null)
        {
            component = effectObj.AddComponent(mTextEffect);
        }
        else
        {
            component = effectObj.AddComponent(className);
        }

        if (component == null)
        {
            component = effectObj.GetComponent(className);
        }

        mTextEffect = component.GetType();
        object[] args = new object[2] { "Tank/Fighting", string.Empty };
        mTextEffect.InvokeMember("Set", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, component, args);
        Dialog.ShowEffectWindow(effectObj, true, DialogFadeType.FromCenter);
    }
}
