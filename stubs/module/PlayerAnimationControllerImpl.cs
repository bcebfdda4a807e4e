// Stand-in of the hot-update module's PlayerAnimationControllerImpl: PlayerAnimationController.Awake adds it
// by name to each tank. No models or particles here, so fire, move, death and reborn show nothing. A hit
// keeps its side (OnReceive, when the bullet arrives) and a damage its value (OnDamage, when the server's
// hp arrives): once both are in, whichever came first, the damage text shows over the tank
// (GameUIController.ShowHittedEffect).
using UnityEngine;

public class PlayerAnimationControllerImpl : MonoBehaviour
{
    int mDamage;
    bool mHit;
    uint mHitPosition;
    bool mGoldAmmo;

    void Awake()
    {
        PlayerAnimationController anim = GetComponent<PlayerAnimationController>();
        anim.InitAnimationCallback = delegate { };
        anim.UpdateTrackAnimCallback = delegate { };
        anim.OnFireCallback = anim.OnStartCallback = anim.OnStopCallback = anim.OnRebornCallback = delegate { };
        anim.OnDeadCallback = delegate { };
        anim.OnHitCallback = delegate { };
        anim.OnDamageCallback = delegate(int damage)
        {
            mDamage += damage;
            ShowDamage();
        };
        anim.OnReceiveCallback = delegate(uint attackerID, uint hitPosition, bool useGoldAmmo)
        {
            mHit = true;
            mHitPosition = hitPosition;
            mGoldAmmo = useGoldAmmo;
            ShowDamage();
        };
    }

    void ShowDamage()
    {
        if (!mHit || mDamage <= 0 || GameUIController.ShowHittedEffect == null)
            return;
        GameUIController.ShowHittedEffect(transform.position + Vector3.up * 3f, 0, mDamage, true, mHitPosition, mGoldAmmo);
        mHit = false;
        mDamage = 0;
    }
}
