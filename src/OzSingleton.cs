using UnityEngine;

/// <summary>
/// One persistent object that carries the managers' singleton components.
/// </summary>
public static class OzSingleton
{
    private static GameObject mSingletonGameObject;
    private static bool mCreated = false;

    public static GameObject SingletonGameObject
    {
        get
        {
            if (mSingletonGameObject == null)
            {
                mSingletonGameObject = new GameObject("OzSingleton");
                Object.DontDestroyOnLoad(mSingletonGameObject);
                mCreated = true;
            }
            return mSingletonGameObject;
        }
    }

    /// <summary>
    /// True once the singleton object, after being made, has been destroyed (the program is closing).
    /// </summary>
    public static bool IsDestroy
    {
        get { return mCreated && mSingletonGameObject == null; }
    }

    public static T GetSingleTon<T>() where T : Component
    {
        GameObject go = SingletonGameObject;
        T t = go.GetComponent<T>();
        if (t == null)
        {
            t = go.AddComponent<T>();
        }
        return t;
    }
}
