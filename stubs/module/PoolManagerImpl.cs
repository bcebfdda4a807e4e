// Stand-in of the hot-update module's PoolManagerImpl: the generic pool behind PoolManager. Each type's
// view is "Pool/<PoolObjectType>" under data/Resources; a spawned object carries a PoolController with
// its type, so DespawnObject (which passes no type) gives it back to the right stack.
// Only the generic members (SpawnObject, DespawnObjectImpl, PreSpawnObject).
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
