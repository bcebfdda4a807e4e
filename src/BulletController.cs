/*
 * Flies a pooled bullet in a straight line to a precomputed end point, then plays hit feedback,
 * notifies what was hit and returns the bullet to the pool. SetEndPoint stores the shot data, aims
 * the bullet and arms Update. Update advances the bullet at a fixed speed until the travelled
 * distance reaches the stored length, and then EndFire does the reporting and despawns the bullet.
 */
using UnityEngine;

public class BulletController : MonoBehaviour
{
    public bool isMainRoleFire = false;
    
    private GameObject targetObj = null;
    private TankController mTargetTank = null;
    private Vector3 ptEnd = Vector3.zero;
    private Vector3 mDir = Vector3.zero;
    private bool isCheck = false;
    private float mDistance = 0;
    private float mCurrentDistance = 0;
    private uint mOwnerID = 0;
    /// <summary>
    /// Side code from FireBulletController.Fire (0 none, 1 front, 2 side, 3 rear), passed on
    /// unchanged to the target's PlayerAnimationController.
    /// </summary>
    private uint mHitPosition = 0;
    private bool mUseGoldAmmo = false;

    private void OnEnable()
    {
        // A re-enabled pooled bullet still holds the previous shot's data, so clearing the flag
        // keeps it still until SetEndPoint arms it again.
        isCheck = false;
    }

    public void SetEndPoint(uint playerID, Vector3 pt, GameObject target, uint hitPosition, bool useGoldAmmo)
    {
        mOwnerID = playerID;
        ptEnd = pt;
        targetObj = target;
        mHitPosition = hitPosition;
        mUseGoldAmmo = useGoldAmmo;
        mTargetTank = targetObj != null ? targetObj.GetComponent<TankController>() : null;

        // 设置弹道
        transform.LookAt(ptEnd);
        transform.rotation.SetLookRotation(ptEnd - transform.position);
        isCheck = true;
        // The straight-line length to the end point is the flight budget that Update counts
        // against; the bullet's actual position is never compared with ptEnd.
        mDistance = Vector3.Distance(ptEnd, transform.position);
        mCurrentDistance = 0;

        if (CameraSmoothFollow.CheckShowEffect(ptEnd, target))
        {
            if (mTargetTank == null || mTargetTank.Visible)
            {
                GameObject fireEffect = PoolManager.Instance.SpawnObject(PoolObjectType.FireEffect);
                fireEffect.transform.position = transform.position;
                fireEffect.transform.LookAt(ptEnd);
                EffectController effectCtl = fireEffect.GetComponent<EffectController>();
                effectCtl.Play(null);
            }
        }
    }

    private void Update()
    {
        if (isCheck)
        {
            // Fixed speed of 200 units per second: at 60 fps each step is about 3.3 units, so a
            // 100-unit shot ends after about 30 frames. The frame that reaches the budget calls
            // EndFire without moving, because EndFire works from ptEnd rather than from the
            // bullet's position.
            float step = Time.deltaTime * 200;
            mCurrentDistance += step;
            if (mCurrentDistance >= mDistance)
            {
                EndFire();
            }
            else
            {
                transform.Translate(transform.forward * (step), Space.World);
            }
        }
    }

    private void EndFire()
    {
        if (CameraSmoothFollow.CheckShowEffect(ptEnd, targetObj))
        {
            if(mTargetTank == null || mTargetTank.Visible)
            {
                GameObject hitEffect = PoolManager.Instance.SpawnObject(PoolObjectType.HitEffect);
                hitEffect.transform.position = ptEnd;
                EffectController effectCtl = hitEffect.GetComponent<EffectController>();
                effectCtl.Play(null);
            }

            if (mTargetTank != null)
            {
                // The hit sound needs the camera check to have passed and the hit tank to belong
                // to a player that is not the main role; it is sized by that tank's class.
                if (!mTargetTank.playerCtl.isMainRole)
                {
                    SoundManager.Instance.PlayHit(ptEnd, mTargetTank.playerCtl.tankSize);
                }
            }
        }

        // Target notifications run whether or not the camera check passed, so gameplay reactions
        // do not depend on effect visibility.
        if (targetObj != null)
        {
            PlayerAnimationController tankTestController = targetObj.GetComponent<PlayerAnimationController>();
            if (tankTestController != null)
            {
                tankTestController.OnReceive(mOwnerID, mHitPosition, mUseGoldAmmo);
            }

            BulletHitController hitController = targetObj.GetComponent<BulletHitController>();
            if(hitController != null)
            {
                hitController.OnReceive(mOwnerID, ptEnd, mUseGoldAmmo);
            }
        }

        // Each collider within 5 units of the end point gets at most one handler: the first of
        // ObjDestroy, ObjOnHitController or ObjOnCollisionController that it carries, because each
        // branch continues to the next collider.
        Collider[] colliders = Physics.OverlapSphere(ptEnd, 5);
        foreach (Collider col in colliders)
        {
            if (!col) continue;

            ObjDestroy objdestroy = col.GetComponent<ObjDestroy>();
            if (objdestroy != null)
            {
                objdestroy.OnHitPoint(ptEnd, false);
                continue;
            }

            ObjOnHitController objonhit = col.GetComponent<ObjOnHitController>();
            if (objonhit != null)
            {
                objonhit.OnHitHandler(ptEnd);
                continue;
            }

            ObjOnCollisionController oncollision = col.GetComponent<ObjOnCollisionController>();
            if (oncollision != null)
            {
                oncollision.OnHitPoint(ptEnd);
                continue;
            }
        }

        PoolManager.DespawnObject(gameObject, false);
    }
}
