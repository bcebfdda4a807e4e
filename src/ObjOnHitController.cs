/*
 * Reacts to a trigger entry, or a direct OnHitHandler call, according to its destroy type.
 * Explosion pushes the object with a physics force, and Wood and Water replace it with a pooled
 * effect. CustomMovie replaces it with an instance of MovieObjPfb that plays an animation from the
 * hit point. Other types do nothing.
 */
using UnityEngine;

public class ObjOnHitController : MonoBehaviour
{
    public ObjDestroyType type;
    public GameObject MovieObjPfb;
    public uint ItemId;

    Rigidbody mRigidbody;
    /// <summary>
    /// Used only when a Rigidbody has to be added.
    /// </summary>
    public float mass = 1f;

    void OnTriggerEnter(Collider collision)
    {
        var go = collision.gameObject;
        // The hit point is the other object's origin, not the contact point.
        var hitPos = go.transform.position;
        OnHitHandler(hitPos);
    }

    public void OnHitHandler(Vector3 hitPos)
    {
        if (type == ObjDestroyType.Explosion)
        {
            if (mRigidbody == null)
            {
                // Reuses an existing Rigidbody and adds one with this mass only if none exists;
                // later hits use the cached reference.
                mRigidbody = gameObject.GetComponent<Rigidbody>();

                if (mRigidbody == null)
                {
                    mRigidbody = gameObject.AddComponent<Rigidbody>();
                    mRigidbody.mass = mass;
                }
            }

            // Force 50 from the hit point within a radius of 5; the object itself stays.
            mRigidbody.AddExplosionForce(50f, hitPos, 5f);
        }
        else if (type == ObjDestroyType.Wood)
        {
            GameObject go = PoolManager.Instance.SpawnObject(PoolObjectType.DestroyEffectWood);
            go.transform.position = transform.position;
            EffectController ec = go.GetComponent<EffectController>();
            ec.Play(null);

            GameObject.Destroy(this.gameObject);
        }
        else if (type == ObjDestroyType.Water)
        {
            GameObject go = PoolManager.Instance.SpawnObject(PoolObjectType.DestroyEffectWater);
            // Takes this object's parent so the effect stays in the same part of the hierarchy
            // after this object is destroyed.
            go.transform.parent = transform.parent;
            go.transform.position = transform.position;
            GameObject.Destroy(this.gameObject);
        }
        else if (type == ObjDestroyType.CustomMovie)
        {
            GameObject go = Instantiate(MovieObjPfb) as GameObject;
            go.transform.position = transform.position;
            // The replacement keeps both the position and the rotation of the destroyed object.
            go.transform.rotation = transform.rotation;
            AnimationController ec = go.GetComponent<AnimationController>();
            ec.Play(hitPos);

            GameObject.Destroy(this.gameObject);
        }
    }

}
