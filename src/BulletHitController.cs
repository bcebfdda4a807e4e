/*
 * Base component for objects that react to bullets; every member is a virtual no-op default (Camp
 * returns 0) for subclasses to override.
 */
using UnityEngine;

public class BulletHitController : MonoBehaviour
{
    public uint ItemId = 0;

    public virtual uint Camp
    {
        get { return 0; }
    }

    public virtual void OnRayCast()
    {

    }

    public virtual void OnReceive(uint attackerID, Vector3 hitPosition, bool useGoldAmmo)
    {

    }
}
