/*
 * Spawns pooled bullets at this object's position and rotation and gives each one its end point.
 * SyncFire replays a shot whose end point and target are already known. Fire works them out
 * locally: it raycasts to find what was hit and classifies which side of a tank was struck. It
 * then hands the results to the bullet and returns the hit object, or null when nothing counts as
 * hit.
 */
using UnityEngine;

public class FireBulletController : MonoBehaviour
{
    public void SyncFire(uint playerID, Vector3 hitpos, GameObject target, uint hitPosition, bool useGoldAmmo)
    {
        GameObject bulletObj = PoolManager.Instance.SpawnObject(PoolObjectType.Bullet);
        bulletObj.SetActive(true);
        bulletObj.transform.position = transform.position;
        bulletObj.transform.rotation = transform.rotation;
        BulletController bulletCtl = bulletObj.GetComponent<BulletController>();
        bulletCtl.isMainRoleFire = false;

        // Setting the end point's height to muzzle height keeps a replayed bullet flying level.
        hitpos.y = transform.position.y;
        bulletCtl.SetEndPoint(playerID, hitpos, target, hitPosition, useGoldAmmo);
    }

    public GameObject Fire(uint playerID, Vector3 rayPos, Vector3 rayForward, out Vector3 hitpos, out uint hitTankPosition, bool useGoldAmmo)
    {
        GameObject bulletObj = PoolManager.Instance.SpawnObject(PoolObjectType.Bullet);
        bulletObj.SetActive(true);
        bulletObj.transform.position = transform.position;
        bulletObj.transform.rotation = transform.rotation;
        BulletController bulletCtl = bulletObj.GetComponent<BulletController>();
        // True only when the shooter is the local player.
        bulletCtl.isMainRoleFire = (playerID == PlayerData.instance.playerId);

        RaycastHit hit;
        Vector3 forward = transform.TransformDirection(Vector3.forward);
        // Excludes GameUtil.LAYER_DROPITEM from the raycast by inverting a single-bit mask.
        LayerMask mask = 1 << GameUtil.LAYER_DROPITEM;
        mask = ~mask.value;

        GameObject hitTarget = null, orignalHitTarget = null;
        // The ray starts at rayPos but follows this object's forward direction, and it reaches up
        // to 1000 units.
        if (Physics.Raycast(rayPos, forward, out hit, 1000, mask))
        {
            hitpos = hit.point;
            hitTarget = hit.transform.gameObject;
            orignalHitTarget = hitTarget;

            TankController tank = hitTarget.GetComponent<TankController>();
            // A dead tank does not stop the shot: the bullet flies to a point 150 units ahead and
            // Fire returns null. orignalHitTarget still carries the tank to SetEndPoint, so the
            // tank is notified when the bullet arrives.
            if (tank != null && tank.isDead)
            {
                hitpos = transform.position + forward * 150;
                hitTarget = null;
            }

        }
        else
        {
            hitpos = transform.position + forward * 150;        // 只要是个足够远的位置都可以
        }

        // Hit side codes, as StringUtil.HIT_POSITION names them: 0 none, 1 front, 2 side, 3 rear.
        if (hitTarget == null)
        {
            hitTankPosition = 0;
        }
        else
        {
            PlayerController player = hitTarget.GetComponent<PlayerController>();

            float leftProduct = -0.9f;
            float rightProduct = 0.9f;
            float dotProduct = 0;
            // The side code stays 0 unless the hit object has a PlayerController whose tank box
            // collider is not null.
            hitTankPosition = 0;

            if (player != null)
            {
                BoxCollider boxCollider = player.tankBoxCollider;
                if (boxCollider != null)
                {
                    Vector3 tankSize = boxCollider.size;
                    Vector3 tankCenter = boxCollider.center;
                    Vector3 rightSmall = new Vector3(tankCenter.x - tankSize.x * 0.5f, tankCenter.y, tankCenter.z + tankSize.z * 0.5f) - tankCenter;
                    rightSmall.y = 0;
                    rightSmall.Normalize();
                    Vector3 leftSmall = new Vector3(tankCenter.x - tankSize.x * 0.5f, tankCenter.y, tankCenter.z - tankSize.z * 0.5f) - tankCenter;
                    leftSmall.y = 0;
                    leftSmall.Normalize();

                    // The thresholds are the cosine of the angle between the tank's long axis and
                    // a corner of its box, taken from the collider's x and z extents. Example:
                    // size x 3, z 6 gives a corner offset of (-1.5, 0, 3) of length about 3.35, so
                    // rightProduct is about 0.89 and leftProduct about -0.89.
                    rightProduct = Vector3.Dot(rightSmall, Vector3.forward);
                    leftProduct = Vector3.Dot(leftSmall, Vector3.forward);

                    Vector3 objForward = hitTarget.transform.forward;

                    Vector3 objCenter = player.RaycastPoint;

                    // Direction from the hit point towards the tank centre. A shot into the rear
                    // points along the tank's forward, so a dot above rightProduct gives 3 (rear);
                    // one into the front points against it, so a dot below leftProduct gives 1
                    // (front).
                    Vector3 objLen = (objCenter - hitpos);
                    objLen.Normalize();
                    dotProduct = Vector3.Dot(objForward, objLen);

                    // With those thresholds, a dot of 0.95 gives 3 and -0.95 gives 1, while 0.2
                    // falls between them and gives 2 (side).
                    if (dotProduct > rightProduct)
                    {
                        hitTankPosition = 3;
                    }
                    else if (dotProduct < leftProduct)
                    {
                        hitTankPosition = 1;
                    }
                    else
                    {
                        hitTankPosition = 2;
                    }
                }
            }
        }

        bulletCtl.SetEndPoint(playerID, hitpos, orignalHitTarget, hitTankPosition, useGoldAmmo);
        
        return hitTarget;
    }
}
