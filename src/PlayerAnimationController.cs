/*
 * Gives a tank's animation events a fixed component whose behaviour is held in delegate fields.
 * Awake asks AssemblyManager to add the component named PlayerAnimationControllerImpl. Each public
 * method forwards its arguments to the matching delegate without a null check, so calling it
 * before that delegate is assigned throws NullReferenceException. BulletController.EndFire calls
 * OnReceive with the shooter's ID, the side code and the gold-ammo flag.
 */
using UnityEngine;
using System;

// 玩家动画效果
public class PlayerAnimationController : MonoBehaviour
{
    public delegate void InitAnimationDelegate(GameObject obj);
    public InitAnimationDelegate InitAnimationCallback = null;

    public delegate void UpdateTrackAnimDelegate(float forwardSpeed, float moveDir);
    public UpdateTrackAnimDelegate UpdateTrackAnimCallback = null;

    public Action OnFireCallback = null;

    public Action OnStartCallback = null;

    public Action OnStopCallback = null;

    public delegate void OnDeadDelegate(bool bShowEffect);
    public OnDeadDelegate OnDeadCallback = null;

    public Action OnRebornCallback = null;

    public delegate void OnDamageDelegate(int damage);
    public OnDamageDelegate OnDamageCallback = null;

    public delegate void OnHitDelegate(uint attackerID, uint hitType);
    public OnHitDelegate OnHitCallback = null;

    /// <summary>
    /// hitPosition is the side code from FireBulletController.Fire: 0 none, 1 front, 2 side, 3
    /// rear.
    /// </summary>
    public delegate void OnReceiveDelegate(uint attackerID, uint hitPosition, bool useGoldAmmo);
    public OnReceiveDelegate OnReceiveCallback = null;

    private void Awake()
    {
        AssemblyManager.AddDynamicComponent(gameObject, "PlayerAnimationControllerImpl");
    }

    public void InitAnimation(GameObject obj)
    {
        InitAnimationCallback(obj);
    }

    public void UpdateTrackAnim(float forwardSpeed, float moveDir)
    {
        UpdateTrackAnimCallback(forwardSpeed, moveDir);
    }

    public void OnFire()
    {
        OnFireCallback();
    }

    public void OnStart()
    {
        OnStartCallback();
    }

    public void OnStop()
    {
        OnStopCallback();
    }

    public void OnDead(bool bShowEffect)
    {
        OnDeadCallback(bShowEffect);
    }

    public void OnReborn()
    {
        OnRebornCallback(); 
    }

    public void OnDamage(int damage)
    {
        OnDamageCallback(damage);
    }

    public void OnHit(uint attackerID, uint hitType)
    {
        OnHitCallback(attackerID, hitType);
    }

    public void OnReceive(uint attackerID, uint hitPosition, bool useGoldAmmo)
    {
        OnReceiveCallback(attackerID, hitPosition, useGoldAmmo);
    }
}
