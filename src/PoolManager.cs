/*
 * Base for the object pool: a lazy singleton whose Instance finds or creates a root "_Pool_"
 * object and attaches a component named PoolManagerImpl through AssemblyManager, returning null
 * once OzSingleton reports destruction. The static despawn and destroy helpers forward to virtual
 * *Impl methods on the existing instance, or destroy the object outright when none exists. Every
 * virtual member here is an empty or null-returning default.
 */
using UnityEngine;

public class PoolManager : MonoBehaviour
{
    protected static PoolManager mIns;

    public static PoolManager Instance
    {
        get
        {
            if (OzSingleton.IsDestroy)
            {
                return null;
            }
            if (mIns == null)
            {
                // The leading slash limits the search to a root-level object.
                GameObject go = GameObject.Find("/_Pool_");
                if (go == null)
                {
                    go = new GameObject("_Pool_");
                }
                // The "as" cast gives null if the added component is not a PoolManager, leaving
                // mIns null so the next access tries again.
                mIns = AssemblyManager.AddDynamicComponent(go, "PoolManagerImpl") as PoolManager;
            }
            return mIns;
        }
    }

    public static void DespawnObject(GameObject obj, bool isUI = false)
    {
        if (obj == null)
        {
            return;
        }
        // Reads mIns rather than Instance, so despawning never creates the pool; with no pool the
        // object is simply destroyed.
        if (mIns == null)
        {
            Destroy(obj);
            return;
        }
        mIns.DespawnObjectImpl(obj, isUI);
    }

    public static void DespawnDestroyObject(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        // Same rule as DespawnObject: destroy directly when no pool exists yet.
        if (mIns == null)
        {
            Destroy(obj);
            return;
        }
        mIns.DespawnDestroyObjectImpl(obj);
    }

    public static void DestroyDropItem(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        // Same rule as DespawnObject: destroy directly when no pool exists yet.
        if (mIns == null)
        {
            Destroy(obj);
            return;
        }
        mIns.DestroyDropItemImpl(obj);
    }

    public static void DestroyTank(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        // Same rule as DespawnObject: destroy directly when no pool exists yet.
        if (mIns == null)
        {
            Destroy(obj);
            return;
        }
        mIns.DestroyTankImpl(obj);

    }


    #region   预加载池
	public virtual void PreSpawnObject(params PoolObjectType[] types)
    {
    }
    #endregion

    #region 
    /// <summary>
    /// The base returns null, so callers get nothing unless the instance overrides it.
    /// </summary>
    public virtual GameObject SpawnObject(PoolObjectType type)
    {
        return null;
    }

    protected virtual void DespawnObjectImpl(GameObject obj, bool isUI = false)
    {

    }

    #endregion


    #region 场景模型
    public virtual GameObject SpawnDestroyObject(ObjDestroyType type)
    {
        return null;
    }

    protected virtual void DespawnDestroyObjectImpl(GameObject obj)
    {

    }
    #endregion

    /// Drop
    #region Drop
    public virtual GameObject CreateDropItem(uint type)
    {
        return null;
    }

    protected virtual void DestroyDropItemImpl(GameObject obj)
    {

    }
    #endregion

    /// <summary>
    /// The asset getters from here on all return null in the base.
    /// </summary>
    public virtual Material tankOriginalBodyMaterial
    {
        get
        {
            return null;
        }
    }

    public virtual Material tankOriginalTackMaterial
    {
        get
        {
            return null;
        }
    }

    public virtual Texture GetCoating(int id)
    {
        return null;
    }

    public virtual Texture GetDecal(int id)
    {
        return null;
    }


    /// Tank
    #region Tank

    public virtual string GetPrefabByType(int iTankType)
    {
        return null;
    }


    public virtual GameObject CreateTank(int type, bool ani = true)
    {
        return null;
    }

    public virtual GameObject SmokePfb
    {
        get
        {
            return null;
        }
    }

    protected virtual void DestroyTankImpl(GameObject obj)
    {

    }

    #endregion

}
