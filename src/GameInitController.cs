/*
 * Prepares a battle scene on Start. It makes sure the main camera has a CameraSmoothFollow and
 * pre-spawns pooled effects and bullets. It creates the GameController from Resources when no root
 * object of that name exists, then activates the assigned scene and refreshes its shaders.
 */
using UnityEngine;


public class GameInitController : MonoBehaviour
{
    public GameObject mScene;

    void Start()
    {
        Camera camera = CameraSmoothFollow.GetMainCamera();

        if (camera.gameObject.GetComponent<CameraSmoothFollow>() == null)
        {
            camera.gameObject.AddComponent<CameraSmoothFollow>();
        }

        PoolManager.Instance.PreSpawnObject(
            PoolObjectType.DestroyEffectFire,
            PoolObjectType.FireEffectSimple,
            PoolObjectType.DestroyTankEffect,
            PoolObjectType.DestroyTankEffectSimple,
            PoolObjectType.HitEffect,
            PoolObjectType.HitEffectSimple,
            PoolObjectType.NotifyHitMan,
            PoolObjectType.Bullet,
            PoolObjectType.KillEffect,
            PoolObjectType.NotifyHitMan
            );

        // A leading slash limits the search to root-level objects, so a GameController nested
        // under another object is not found.
        GameObject go = GameObject.Find("/GameController");

        if (go == null)
        {
            go = Instantiate(Resources.Load<GameObject>("Prefabs/GameController")) as GameObject;
        }

        if (mScene != null)
        {
            mScene.SetActive(true);
            GameUtil.RefreshShader(mScene);
        }
    }
}
