// Stand-in of the hot-update module's PoolManagerImpl: the generic pool behind PoolManager. Each type's
// view is "Pool/<PoolObjectType>" under data/Resources; a spawned object carries a PoolController with
// its type, so DespawnObject (which passes no type) gives it back to the right stack.
// The generic members (SpawnObject, DespawnObjectImpl, PreSpawnObject); for the battle the drops (one view
// "Pool/DropItem" for every type) and the replacements of destroyed scenery ("Pool/Destroy/<ObjDestroyType>").
using System.Collections.Generic;
using UnityEngine;

public class PoolManagerImpl : PoolManager
{
    readonly Dictionary<PoolObjectType, Stack<GameObject>> mPool = new Dictionary<PoolObjectType, Stack<GameObject>>();

    /// <summary>Makes one object of each type and keeps it; a type without a view is skipped.</summary>
    public override void PreSpawnObject(params PoolObjectType[] types)
    {
        foreach (PoolObjectType type in types)
        {
            if (Stack(type).Count == 0)
                DespawnObjectImpl(Create(type));
        }
    }

    /// <summary>A kept object of the type, or a new one from its view; returned active.</summary>
    public override GameObject SpawnObject(PoolObjectType type)
    {
        Stack<GameObject> stack = Stack(type);
        GameObject go = null;
        while (go == null && stack.Count > 0)
            go = stack.Pop();
        if (go == null)
            go = Create(type);
        if (go != null)
            go.SetActive(true);
        return go;
    }

    /// <summary>Hides the object under the pool; one not made here is destroyed, one already kept stays once.</summary>
    protected override void DespawnObjectImpl(GameObject obj, bool isUI = false)
    {
        if (obj == null)
            return;
        PoolController tag = obj.GetComponent<PoolController>();
        if (tag == null)
        {
            Destroy(obj);
            return;
        }
        obj.SetActive(false);
        obj.transform.parent = transform;
        Stack<GameObject> stack = Stack(tag.type);
        if (!stack.Contains(obj))
            stack.Push(obj);
    }

    #region 场景模型和掉落

    readonly Dictionary<string, Stack<GameObject>> mKept = new Dictionary<string, Stack<GameObject>>();
    readonly Dictionary<GameObject, string> mViewOf = new Dictionary<GameObject, string>();

    /// <summary>A kept object of that view, or a new one; null when there is no such view.</summary>
    GameObject Take(string view)
    {
        Stack<GameObject> stack;
        GameObject go = null;
        if (mKept.TryGetValue(view, out stack))
            while (go == null && stack.Count > 0)
                go = stack.Pop();
        if (go == null)
        {
            GameObject prefab = Resources.Load<GameObject>(view);
            if (prefab == null)
                return null;
            go = Instantiate(prefab) as GameObject;
            mViewOf[go] = view;
        }
        go.SetActive(true);
        return go;
    }

    /// <summary>Hides and keeps an object made by Take; destroys any other.</summary>
    void Keep(GameObject obj)
    {
        string view;
        if (obj == null)
            return;
        if (!mViewOf.TryGetValue(obj, out view))
        {
            Destroy(obj);
            return;
        }
        obj.SetActive(false);
        obj.transform.parent = transform;
        if (!mKept.ContainsKey(view))
            mKept[view] = new Stack<GameObject>();
        if (!mKept[view].Contains(obj))
            mKept[view].Push(obj);
    }

    public override GameObject SpawnDestroyObject(ObjDestroyType type)
    {
        return Take("Pool/Destroy/" + type);
    }

    protected override void DespawnDestroyObjectImpl(GameObject obj)
    {
        Keep(obj);
    }

    public override GameObject CreateDropItem(uint type)
    {
        GameObject go = Take("Pool/DropItem");
        if (go != null)
            go.GetComponent<DropItem>().type = type;
        return go;
    }

    protected override void DestroyDropItemImpl(GameObject obj)
    {
        Keep(obj);
    }

    #endregion

    Stack<GameObject> Stack(PoolObjectType type)
    {
        Stack<GameObject> stack;
        if (!mPool.TryGetValue(type, out stack))
        {
            stack = new Stack<GameObject>();
            mPool[type] = stack;
        }
        return stack;
    }

    GameObject Create(PoolObjectType type)
    {
        GameObject prefab = Resources.Load<GameObject>("Pool/" + type);
        if (prefab == null)
        {
            Debug.LogWarning("PoolManager: no view Pool/" + type);
            return null;
        }
        GameObject go = Instantiate(prefab) as GameObject;
        go.name = type.ToString();
        go.AddComponent<PoolController>().type = type;
        return go;
    }
}
