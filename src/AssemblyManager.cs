using UnityEngine;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// 需要热更新的资源的Assembly管理类
/// </summary>
public class AssemblyManager : MonoBehaviour 
{
	/// <summary>
	/// 静态的AssemblyManager实例
	/// </summary>
	private static AssemblyManager _instance;
	/// <summary>
	/// 标示AssemblyManager是否已经初始化
	/// </summary>
	private bool mInit = false;
	/// <summary>
	/// 需要热更新的资源的Assembly
	/// </summary>
	private Assembly mAssembly;
	/// <summary>
	/// 缓存的Type信息
	/// </summary>
	private Dictionary<string, System.Type> mAssemblyTypes;
	/// <summary>
	/// 静态的AssemblyManager实例
	/// </summary>
	public static AssemblyManager Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = OzSingleton.GetSingleTon<AssemblyManager>();
			}
			return _instance;
		}
	}

	void OnDestroy()
	{
		_instance = null;
	}

	/// <summary>
	/// 标示AssemblyManager是否已经初始化
	/// </summary>
	public bool IsInit
	{
		get { return mInit; }
	}

	/// <summary>
	/// 初始化需要热更新的资源的Assembly
	/// </summary>
	/// <param name="ass">需要初始化的Assembly</param>
	public void OnInit(Assembly ass)
	{
		if (!mInit)
		{
			mInit = true;
			mAssembly = ass;
			mAssemblyTypes = new Dictionary<string, System.Type>();
		}
	}

	/// <summary>
	/// 通过类名创建一个实例。
	/// </summary>
	/// <returns>类名的instance实例</returns>
	/// <param name="name">类名.</param>
	public object GetInstanceByTypeName(string name)
	{
		System.Type type = GetClassTypeByName(name);
		object obj = null;
		if (type != null)
		{
			obj = mAssembly.CreateInstance(name);
		}
		return obj;
	}
	/// <summary>
	/// 获取Assembly中指定类型名称的类
	/// </summary>
	/// <returns>The class type by name.</returns>
	/// <param name="name">类的全名（包含命名空间）</param>
	public System.Type GetClassTypeByName(string name)
	{
		System.Type type = null;
		// Returns null before OnInit regardless of the name.
		if (mInit && mAssemblyTypes != null) 
		{
			mAssemblyTypes.TryGetValue(name, out type);
			if (type == null)
			{
				type = mAssembly.GetType(name);
				if (type != null)
				{
					mAssemblyTypes.Add(name, type);
				}
			}
			return type;
		}
		return null;
	}
	
	/// <summary>
	/// 向GameObject添加一个需要热更新类型组件
	/// </summary>
	/// <param name="obj">GameObject对象</param>
    /// <param name="componentName">组件名称</param>
	public static Component AddDynamicComponent(GameObject obj, string componentName)
	{
		// The Instance getter may create the singleton as a side effect.
		if(Instance == null || obj == null)
		{
			return null;
		}
		
		System.Type type = Instance.GetClassTypeByName(componentName);
		if (type != null)
		{
			return obj.AddComponent(type);
		}
		Debug.Log("AssemblyManager.GetClassTypeByName fail: " + componentName);

		return obj.AddComponent(componentName);
	}

}
