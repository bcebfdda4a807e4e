/*
 * Keeps one scene-surviving component that caches a single object per type for GetScriptSingleton.
 * The instance getter lazily adds that component to the runtimePool GameObject, and both are
 * marked DontDestroyOnLoad. Objects go into scriptSingletonHash and, when permanent, also into
 * permanentScriptSingletonHash; CleanUp removes every entry that is missing from the permanent
 * table. Once quitting begins, both getters return null.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class NSingleton : MonoBehaviour {
    public static NSingleton _instance;
    /// <summary>
    /// Set in OnApplicationQuit so the getters stop creating objects during shutdown.
    /// </summary>
    private static bool isQuitting = false;
    private static GameObject _runtimePool;
    public Dictionary<Type, object> scriptSingletonHash = new Dictionary<Type, object>();

    public Dictionary<Type, object> permanentScriptSingletonHash = new Dictionary<Type, object>();

    public static NSingleton instance {
		get {
            if (isQuitting)
            {
                return null;
            }
			if (_instance == null) {
                _instance = runtimePool.AddComponent<NSingleton>();
                DontDestroyOnLoad(_instance);
			}
			return _instance;
		}
	}

	public static GameObject runtimePool {
		get {
            if (isQuitting)
            {
                return null;
            }
            if (_runtimePool == null) {
                _runtimePool = new GameObject("Singletons");
                DontDestroyOnLoad(_runtimePool);
			}
			return _runtimePool;
		}
	}


    public static bool isPoolNull() {
        return _runtimePool == null;
    }

	/// <summary>
	/// Uses _instance rather than the getter, so asking never creates the component.
	/// </summary>
	public static bool HasSingleton(Type tType){
		if (_instance == null||isQuitting) {
			return false;
		}

		if (_instance.scriptSingletonHash.ContainsKey (tType)) {
			return true;
		}
		return false;
	}

    public static T GetScriptSingleton<T>() where T:new()
    {
        return GetScriptSingleton<T>(true);
    }

	public static T GetScriptSingleton<T>(bool permanent) where T:new(){
		Type tType = typeof(T);

		// While quitting, each call returns a fresh T that is not cached.
		if (instance == null||instance.scriptSingletonHash==null) {
			return new T();
		}

		if (instance.scriptSingletonHash.ContainsKey (tType)) {
			return (T)instance.scriptSingletonHash [tType];
		}

		// For a reference type default(T) is null, so new T() is built; a value type keeps
		// default(T).
		T t_object = default(T) == null ? new T() : default(T);

        if (instance != null)
        {
            if (permanent)
            {
                instance.permanentScriptSingletonHash[tType] = t_object;
            }
            instance.scriptSingletonHash[tType] = t_object;
        }		
		return t_object;
	}

    public void CleanUp()
    {
        // Keys are gathered first because removing from a dictionary while enumerating it throws.
        List<Type> t_types = new List<Type>();
        foreach(KeyValuePair<Type,object> pair in scriptSingletonHash)
        {
            if (!permanentScriptSingletonHash.ContainsKey(pair.Key))
            {
                t_types.Add(pair.Key);
            }
        }
        foreach(Type t in t_types)
        {
            scriptSingletonHash.Remove(t);
        }
    }

    private void OnApplicationQuit()
    {
        isQuitting = true;
    }

}
