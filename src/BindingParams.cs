/*
 * Pairs a GameObject with a script chosen by name at runtime and gives that script a table of
 * named object references set in the editor. Awake first resolves dynamicComponentName through
 * AssemblyManager's loaded assembly and falls back to Unity's lookup by string, then gets or adds
 * that component. It then passes itself to the component when the component implements
 * IBindingComponent. Lookups read the parallel propNames and propValues lists by index.
 * InvokeMethod and InvokeValueMember call into the resolved script through ReflectionUtil, after
 * CheckComponent repeats the resolution if Awake left it incomplete.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;



[Serializable]
public class BindingParams : MonoBehaviour
{
    [HideInInspector]
    public int propsCount = 0;
    /// <summary>
    /// propNames and propValues are parallel lists: the name at index i labels the object at index
    /// i in propValues, so both must keep the same order and propValues must be at least as long.
    /// </summary>
    [HideInInspector]
    public List<string> propNames;
    [HideInInspector]
    public List<UnityEngine.Object> propValues;

    public bool useUpdate = false;
    /// <summary>
    /// Looked up first as a full type name in the loaded assembly, then as a Unity component name;
    /// it is also the key that the static Get matches against.
    /// </summary>
    public string dynamicComponentName;
    public string dynamicParamsCLR;
    /// <summary>
    /// 对应的脚本类型
    /// </summary>
    private Type mComponent;

    /// <summary>
    /// 对应的脚本控制器
    /// </summary>
    private object mControl;

    /// <summary>
    /// 当前对象
    /// </summary>
    private GameObject mGo;

    /// <summary>
    /// Reads this.gameObject once and keeps it, so later reads skip the engine property.
    /// </summary>
    public GameObject cachedGameObject
    {
        get
        {
            if (mGo == null)
            {
                mGo = this.gameObject;
            }
            return mGo;
        }
    }

    /// <summary>
    /// Several BindingParams can sit on one GameObject, so className picks between them. The first
    /// one whose dynamicComponentName equals className exactly is returned, and null is returned if
    /// go is null or none match.
    /// </summary>
    public static BindingParams Get(GameObject go, string className)
    {
        if (go == null)
            return null;

        BindingParams[] bicArray = go.GetComponents<BindingParams>();
        if (bicArray == null)
            return null;

        BindingParams bic = null;
        foreach (BindingParams item in bicArray)
        {
            if (item.dynamicComponentName.Equals(className))
            {
                bic = item;
                break;
            }
        }

        return bic;
    }

    protected virtual void Awake()
    {
        if (!string.IsNullOrEmpty(this.dynamicComponentName))
        {
            // A type found in the assembly is used directly, and GetComponent reuses an existing
            // instance so the script is not added a second time.
            this.mComponent = AssemblyManager.Instance.GetClassTypeByName(dynamicComponentName);
            if (this.mComponent != null)
            {
                this.mControl = this.gameObject.GetComponent(mComponent);
                if (this.mControl == null)
                {
                    this.mControl = this.gameObject.AddComponent(mComponent);
                }
            }
            else
            {
                // Not in the assembly, so Unity resolves the string as a component name instead.
                this.mControl = this.gameObject.GetComponent(dynamicComponentName);
                if (this.mControl == null)
                {
                    this.mControl = this.gameObject.AddComponent(dynamicComponentName);
                }
            }

            // If the type lookup failed but a component was found or added by name, its Type is
            // taken from the instance so the later reflection calls have both.
            if (this.mComponent == null || this.mControl == null)
            {
                if (this.mControl == null)
                {
                    this.mControl = this.gameObject.GetComponent(dynamicComponentName);
                }
                if (this.mControl != null)
                {
                    this.mComponent = this.mControl.GetType();
                }
            }

            if (this.mControl != null)
            {
                // Only scripts implementing IBindingComponent are given this BindingParams through
                // SetBindingParams; other scripts are left as they are.
                IBindingComponent ibc = this.mControl as IBindingComponent;
                if (ibc != null)
                {
                    ibc.SetBindingParams(this);
                }
            }
        }
    }

    /// <summary>
    /// Returns the T on the bound GameObject itself, else the first T found under it including
    /// inactive children. Returns null when the name is unbound or its value is not a GameObject.
    /// </summary>
    public T Get<T>(string propName) where T : Component
    {
        GameObject go = this.GetObject(propName) as GameObject;
        if (go != null)
        {
            T t = go.GetComponent<T>();
            if (t == null)
            {
                t = this.GetComponentInChildren<T>(go, true);
            }
            return t;
        }
        return null;
    }

    public GameObject Get(string propName)
    {
        GameObject go = this.GetObject(propName) as GameObject;
        return go;
    }



    /// <summary>
    /// One slot per name, in the same order; a name that is unbound or not bound to a GameObject
    /// leaves null in its slot.
    /// </summary>
    public GameObject[] GetGameObjects(params string[] propNames)
    {
        GameObject[] objs = new GameObject[propNames.Length];

        for (int i = 0; i < propNames.Length; i++)
        {
            objs[i] = this.GetGameObject(propNames[i]);
        }

        return objs;
    }

    public T[] GetAll<T>(params string[] propNames) where T : Component
    {
        T[] objs = new T[propNames.Length];
        for (int i = 0; i < propNames.Length; i++)
        {
            objs[i] = this.Get<T>(propNames[i]);
        }

        return objs;
    }

    /// <summary>
    /// Linear search, and with duplicate names the first occurrence wins.
    /// </summary>
    public UnityEngine.Object GetObject(string propName)
    {
        if (this.propNames != null && this.propNames.Contains(propName))
        {
            int index = this.propNames.IndexOf(propName);
            return this.propValues[index];
        }
        return null;
    }

    public UnityEngine.Object[] GetObjects(params string[] propNames)
    {
        UnityEngine.Object[] objs = new UnityEngine.Object[propNames.Length];
        for (int i = 0; i < propNames.Length; i++)
        {
            objs[i] = this.GetObject(propNames[i]);
        }
        return objs;
    }

    public GameObject GetGameObject(string propName)
    {
        GameObject go = this.GetObject(propName) as GameObject;
        return go;
    }

    public object GetPropertyByName(string mName)
    {
        Type myType = this.GetType();
        PropertyInfo myPropertyInfo = null;
        myPropertyInfo = myType.GetProperty(mName);
        return null;
    }

    /// <summary>
    /// Reads a non-public field, static or instance, of this object's runtime type. Public fields
    /// are not matched by these flags, and a missing field gives null. DynamicComponent pulls its
    /// values through this.
    /// </summary>
    public object GetFieldByName(string mName)
    {
        Type myType = this.GetType();
        FieldInfo myPropertyInfo = null;
        myPropertyInfo = myType.GetField(mName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance);
        object obj = null;
        if (myPropertyInfo != null)
        {
            obj = myPropertyInfo.GetValue(this);
        }
        return obj;
    }

    /// <summary>
    /// Any return value is discarded. Nothing happens when the script can't be resolved or
    /// methodName is empty.
    /// </summary>
    public void InvokeMethod(string methodName, params object[] args)
    {
        this.CheckComponent();

        if (this.mComponent == null || this.mControl == null)
            return;

        if (string.IsNullOrEmpty(methodName))
            return;

        ReflectionUtil.InvokeMember(this.mComponent, methodName, this.mControl, args);
    }

    public object InvokeValueMember(string methodName, params object[] args)
    {
        this.CheckComponent();

        if (this.mComponent == null || this.mControl == null)
            return null;

        if (string.IsNullOrEmpty(methodName))
            return null;

        return ReflectionUtil.InvokeValueMember(this.mComponent, methodName, this.mControl, args);
    }

    /// <summary>
    /// 检查脚本是否不为空，并初始化
    /// </summary>
    private void CheckComponent()
    {
        // Resolution only runs again while the type or the instance is still missing, so after a
        // successful Awake this is just a null check. Unlike Awake, it does not call
        // SetBindingParams.
        if (this.mComponent == null || this.mControl == null)
        {
            if (!string.IsNullOrEmpty(dynamicComponentName))
            {
                this.mComponent = AssemblyManager.Instance.GetClassTypeByName(dynamicComponentName);

                if (this.mComponent != null)
                {
                    this.mControl = this.gameObject.GetComponent(mComponent);
                    if (this.mControl == null)
                    {
                        this.mControl = this.gameObject.AddComponent(mComponent);
                    }
                }
                else
                {
                    this.mControl = this.gameObject.GetComponent(dynamicComponentName);
                    if (this.mControl == null)
                    {
                        this.mControl = this.gameObject.AddComponent(dynamicComponentName);
                    }
                }
                if (this.mControl != null)
                {
                    // The type always comes from the live instance, so mComponent matches the
                    // object that the reflection calls will target.
                    this.mComponent = this.mControl.GetType();
                }
            }
        }
    }

    private T GetComponentInChildren<T>(GameObject go, bool includeinactive) where T : Component
    {
        // The default search skips inactive children, so a second search includes them and takes
        // the first hit.
        T t = go.GetComponentInChildren<T>();
        if (t != null)
        {
            return t;
        }
        T[] ts = go.GetComponentsInChildren<T>(true);
        if (ts.Length > 0)
        {
            t = ts[0];
            return t;
        }
        return null;
    }
}
