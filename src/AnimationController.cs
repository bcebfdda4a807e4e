using UnityEngine;

public class AnimationController : MonoBehaviour   {

    float mExistTimer;
    public float existTime = 5.0F;
    public float mass = 1.0F;

    /// <summary>
    /// Lifts the object 3 units, puts it on GameUtil.LAYER_EFFECT and gives every child its own
    /// collider and rigidbody pushed out from the root, so the pieces scatter. hitPos is not read.
    /// The object is destroyed existTime seconds later.
    /// </summary>
    public void Play( Vector3 hitPos )
    {
        transform.gameObject.transform.position += Vector3.up * 3f;
        GameUtil.SetLayer(gameObject, GameUtil.LAYER_EFFECT);


        Transform[] childs = GetComponentsInChildren<Transform>();
        foreach( Transform child in childs )
        {
            GameObject obj = child.gameObject;
            obj.AddComponent<BoxCollider>();
            Rigidbody body = obj.AddComponent<Rigidbody>();
            body.mass = mass;
            // Force 50 within radius 5 from the root's position. The root is itself in the list,
            // so it also gets a body, and because it sits at the centre its push is small.
            body.AddExplosionForce( 50, transform.position, 5 );
        }

        mExistTimer = existTime;

        #region Effect
        GameObject destroyEffectPrefab = PoolManager.Instance.SpawnObject(PoolObjectType.DestroyEffectWood);
        destroyEffectPrefab.transform.position = transform.position;
            
        EffectController effect = destroyEffectPrefab.GetComponent<EffectController>();
        effect.Play();
        #endregion
    }

    void Update()
    {
        // A timer of zero or less means idle. If existTime is 0 the object is never destroyed, and
        // if it is negative the object is destroyed on the next frame.
        if ( mExistTimer > 0 )
        {
            mExistTimer -= Time.deltaTime;
            if ( mExistTimer < 0 )
                Destroy( gameObject );
        }
    }
}
