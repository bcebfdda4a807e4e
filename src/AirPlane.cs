/*
 * Moves a pooled plane in a level straight line from startPos toward targetPos for flyTime
 * seconds, then hides it and returns it to the pool. StartFly sets speed, direction and timer;
 * Update advances it each frame until the timer passes flyTime.
 */
using UnityEngine;

public class AirPlane : MonoBehaviour
{
    private bool isFly = false;
    private float mFlyTime = 0;
    private float mFlyTimer = 0;
    private float mFlySpeed = 0;
    private Vector3 mFlyDir = Vector3.zero;

    public void StartFly(Vector3 startPos, Vector3 targetPos, float flyTime)
    {
        gameObject.SetActive(true);
        transform.position = startPos;

        mFlyTime = flyTime;
        // Speed is the full 3D distance over time, e.g. 100 units in 4 s gives 25 per second.
        mFlySpeed = Vector3.Distance(targetPos, startPos)/flyTime;
        mFlyDir = targetPos - startPos;
        // Height is dropped so the plane flies and faces level.
        mFlyDir.y = 0;
        mFlyDir.Normalize();
        transform.forward = mFlyDir;
        mFlyTimer = 0;
        isFly = true;

        SoundManager.Instance.PlayAirPlane();
    }

    void Update()
    {
        if (isFly)
        {
            float delta = Time.deltaTime;

            mFlyTimer += delta;
            if (mFlyTimer < mFlyTime)
            {
                transform.position = transform.position + mFlySpeed * mFlyDir * delta;
            }
            else
            {
                isFly = false;
                gameObject.SetActive(false);
                PoolManager.DespawnObject(gameObject);
            }
        }
    }

}
