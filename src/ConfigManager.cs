/*
 * Base configuration service created on first access of instance by attaching a
 * "ConfigManagerImpl" component; in this base, Init reports false and OnInit does nothing.
 */
using UnityEngine;

public class ConfigManager : MonoBehaviour
{
	private static ConfigManager _instance = null; 
	public static ConfigManager instance 
	{ 
		get 
		{  
			if( _instance == null ) 
			{
				_instance = AssemblyManager.AddDynamicComponent( OzSingleton.SingletonGameObject , "ConfigManagerImpl" ) as ConfigManager; 
			}
			return _instance; 
		} 
	}

	protected bool bInit = false;
	public virtual bool Init
	{
		get
		{
			return false ;
		}
	}

	public virtual void OnInit()
	{
	}
}
