// Stand-in of the hot-update module's ProtypePoolImpl: a pool of UI items made from the views
// "CommonUI/<ProtypeType>" (e.g. CommonUI/AlertItem for Dialog.Alert); DespawnObject keeps an item for
// the next SpawnObject of its type. Only the members the login flow reaches (Dialog.Alert, ShowedDialog).
using System.Collections.Generic;
using UnityEngine;

public class ProtypePoolImpl : ProtypePool
{
    readonly Dictionary<ProtypeType, Stack<GameObject>> mPool = new Dictionary<ProtypeType, Stack<GameObject>>();

    public override GameObject SpawnObject(ProtypeType type)
    {
        Stack<GameObject> stack;
        if (mPool.TryGetValue(type, out stack))
        {
            while (stack.Count > 0)
            {
                GameObject pooled = stack.Pop();
                if (pooled != null)
                    return pooled;
            }
        }
        GameObject prefab = Resources.Load<GameObject>("CommonUI/" + type);
        if (prefab == null)
        {
            Debug.LogWarning("ProtypePool: no view CommonUI/" + type);
            return null;
        }
        return Instantiate(prefab) as GameObject;
    }

    public override void DespawnObject(GameObject obj, ProtypeType type)
    {
        if (obj == null)
            return;
        obj.SetActive(false);
        obj.transform.parent = transform;
        Stack<GameObject> stack;
        if (!mPool.TryGetValue(type, out stack))
        {
            stack = new Stack<GameObject>();
            mPool[type] = stack;
        }
        stack.Push(obj);
    }
}
