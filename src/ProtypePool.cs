/*
 * A singleton pool that hands out prefab instances by ProtypeType and atlases by AtlasType.
 * instance adds the "ProtypePoolImpl" component through AssemblyManager, and the base methods
 * return null or do nothing.
 */
using UnityEngine;
using OzSDK.ResPool;

public class ProtypePool : MonoBehaviour
{
    public enum AtlasType {
        IconAtlas = 1,
        CoatAtlas = 2,
        CoatAtlas2 = 3,
        MedalAtlas = 4,
        HeadAtlas = 5
    }

    /// <summary>
    /// Values are not contiguous (1, 3, 5, 9), so code that indexes by them cannot assume a dense
    /// range.
    /// </summary>
    public enum ProtypeType {
        TankItem = 1,
        MailItem = 3,
        AlertItem = 5,
        BagItem = 9
    }

    private static ProtypePool _instance;

    public static ProtypePool instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = AssemblyManager.AddDynamicComponent(OzSingleton.SingletonGameObject,
					"ProtypePoolImpl") as ProtypePool;
			}
			return _instance;
		}
	}

    /// <summary>
    /// The base version returns null, so callers depend on the added component's override.
    /// </summary>
    public virtual GameObject SpawnObject(ProtypeType type) { return null; }

    public virtual void DespawnObject(GameObject obj, ProtypeType type) {}

    public virtual UIAtlas GetAtlas(AtlasType type) { return null; }
}
