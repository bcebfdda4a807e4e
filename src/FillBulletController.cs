/*
 * Subscribes to OnFireClick.CoolDownHandler between Start and OnDestroy and keeps the latest
 * reported cooldown length in mCoolDownTime; the fire flag is ignored.
 */
using UnityEngine;

public class FillBulletController : MonoBehaviour {
    [SerializeField]
    private Transform mBullet;
    [SerializeField]
    private Transform mPushObj;

    private bool mIsCoolDown;
    private float mCoolDownTimer;
    private float mCoolDownTime = 2f;

    void Start()
    {
        OnFireClick.CoolDownHandler += SetCoolDownTimeHandler;
    }

    void OnDestroy()
    {
        OnFireClick.CoolDownHandler -= SetCoolDownTimeHandler;
    }

    private void SetCoolDownTimeHandler(float time, bool fire)
    {
           mCoolDownTime = time;
    }
}
