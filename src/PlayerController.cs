/*
 * Gives a tank a fixed facade whose parts, materials, sounds and state changes are mostly reached
 * through public delegate fields that other code fills in. Awake asks AssemblyManager to add the
 * component named PlayerControllerImpl. InitCallback hands the main-role flag and the seven audio
 * sources set in the Inspector to a supplied delegate. Most members just invoke their delegate and
 * throw NullReferenceException until it is assigned; only tankSize, tankBody, tankHead and
 * tankTrack check for null and fall back. FireBulletController reads tankBoxCollider and
 * RaycastPoint to classify hit sides, and BulletController reads isMainRole and tankSize for hit
 * sounds.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

// 玩家控制器，动画，音效
public class PlayerController : MonoBehaviour
{
    public delegate void InitPlayerControllerDelegate(bool mainRole, AudioSource trackSlow, AudioSource trackFast,
        AudioSource engineIdle, AudioSource engineStart, AudioSource engineSlow, AudioSource engineFast,
        AudioSource collision);

    public delegate bool CheckInitDelegate();
    public CheckInitDelegate CheckInitCallback = null;

    /// <summary>
    /// Passed to InitCallback's delegate; BulletController plays no hit sound when the hit tank's
    /// player has this flag set.
    /// </summary>
    public bool isMainRole = false;
    
    /// <summary>
    /// These audio sources are set in the Inspector and used here only to be handed to
    /// InitCallback's delegate, apart from the collision source, which audioSource also exposes.
    /// </summary>
    [SerializeField]
    private AudioSource mTrackSlowAudioSource = null;

    [SerializeField]
    private AudioSource mTrackFastAudioSource = null;

    [SerializeField]
    private AudioSource mEngineIdleAudioSource = null;

    [SerializeField]
    private AudioSource mEngineStartAudioSource = null;

    [SerializeField]
    private AudioSource mEngineSlowAudioSource = null;

    [SerializeField]
    private AudioSource mEngineFastAudioSource = null;

    [SerializeField]
    private AudioSource mCollisionAudioSource = null;
    
    /// <summary>
    /// Returns the collision audio source directly, without a delegate.
    /// </summary>
    public AudioSource audioSource
    {
        get { return mCollisionAudioSource; }
    }

    public delegate TankSize TankSizeDelegate();
    public TankSizeDelegate TankSizeCallback = null;

    public delegate Transform GetTransformDelegate();
    public GetTransformDelegate tankBodyCallback = null;
    public GetTransformDelegate tankHeadCallback = null;
    public GetTransformDelegate tankTrackCallback = null;
    public GetTransformDelegate tankWheelCallback = null;
    public GetTransformDelegate tankFirePointCallback = null;

    public delegate BoxCollider TankBoxColliderDelegate();
    public TankBoxColliderDelegate tankBoxColliderCallback = null;

    public delegate Vector3 GetVector3Delegate();
    public GetVector3Delegate tankTailPosCallback = null;
    public GetTransformDelegate tankCameraTagCallback = null;
    public GetVector3Delegate RaycastSniperPoinCallback = null;

    public GetVector3Delegate RaycastPointCallback = null;
    public GetVector3Delegate RaycastDirectionCallback = null;

    public TankSize tankSize
    {
        get
        {
            // Falls back to TankSize.Light when no callback is set; BulletController passes this
            // value to SoundManager.PlayHit.
            if(TankSizeCallback != null)
            {
                return TankSizeCallback();
            }

            return TankSize.Light;
        }
    }

    public Transform tankBody
    {
        get
        {
            // This getter and the tankHead and tankTrack getters return null when their callback
            // is unset, so callers must handle a null Transform.
            if (tankBodyCallback != null)
            {
                return tankBodyCallback();
            }

            return null;
        }
    }

    public Transform tankHead
    {
        get
        {
            if (tankHeadCallback != null)
            {
                return tankHeadCallback();
            }

            return null;
        }
    }

    public Transform tankTrack
    {
        get
        {
            if(tankTrackCallback != null)
            {
                return tankTrackCallback();
            }

            return null;
        }
    }

    /// <summary>
    /// This getter and every later property getter call their delegate unchecked.
    /// </summary>
    public Transform tankWheel
    {
        get
        {
            return tankWheelCallback();
        }
    }
    public Transform tankFirePoint
    {
        get
        {
            return tankFirePointCallback();
        }
    }

    public BoxCollider tankBoxCollider
    {
        get
        {
            // FireBulletController.Fire derives its front and rear thresholds from this box's
            // center and size; a null return leaves the side code at 0.
            return tankBoxColliderCallback();
        }
    }

    public Vector3 tankTailPos
    {
        get
        {
            return tankTailPosCallback();
        }
    }

    public Transform tankCameraTag
    {
        get
        {
            return tankCameraTagCallback();
        }
    }

    public Vector3 RaycastSniperPoint
    {
        get
        {
            return RaycastSniperPoinCallback();
        }
    }

    public Vector3 RaycastPoint
    {
        get
        {
            // FireBulletController.Fire uses this point as the tank centre when it finds the
            // direction from the hit point.
            return RaycastPointCallback();
        }
    }

    public Vector3 RaycastDirection
    {
        get
        {
            return RaycastDirectionCallback();
        }
    }

    public delegate FireBulletController GetFireBulletControllerDelegate();
    public GetFireBulletControllerDelegate FireBulletControllerCallback = null;
    public FireBulletController fireBulletController
    {
        get
        {
            return FireBulletControllerCallback();
        }
    }

    public delegate Material GetMaterialDelegate();
    public GetMaterialDelegate tankBodyMaterialCallback = null;
    public GetMaterialDelegate tankHeadMaterialCallback = null;
    public GetMaterialDelegate tankTrackMaterialCallback = null;

    public Material tankBodyMaterial
    {
        get
        {
            return tankBodyMaterialCallback();
        }
    }

    public Material tankHeadMaterial
    {
        get
        {
            return tankHeadMaterialCallback();
        }
    }

    public Material tankTrackMaterial
    {
        get
        {
            return tankTrackMaterialCallback();
        }
    }

    public delegate List<Material> GetAllMaterialsDelegate();
    public GetAllMaterialsDelegate GetAllMaterialsCallback = null;
    public List<Material> GetAllMaterials()
    {
        return GetAllMaterialsCallback();
    }

    public Action ResetCallback = null;
    public void Reset()
    {
        ResetCallback();
    }

    public Action ResetMaterialCallback = null;
    public void ResetMaterial()
    {
        ResetMaterialCallback();
    }

    public delegate List<Renderer> GetAllRendersDelegate();
    public GetAllRendersDelegate GetAllRendersCallback = null;
    private List<Renderer> GetAllRenders()
    {
        return GetAllRendersCallback();
    }

    public delegate void SetVisibleDelegate(bool value);
    public SetVisibleDelegate SetVisibleCallback = null;
    public void SetVisible(bool value)
    {
        SetVisibleCallback(value);
    }

    public delegate void ShowEdgeDelegate(bool value);
    public ShowEdgeDelegate ShowEdgeCallback = null;
    public void ShowEdge(bool bShowEdge)
    {
        ShowEdgeCallback(bShowEdge);
    }

    public Action PlayStartCallback = null;
    public void PlayStart()
    {
        PlayStartCallback();
    }

    public Action PlayStopCallback = null;
    public void PlayStop()
    {
        PlayStopCallback();
    }

    public Action PlayFireCallback = null;
    public void PlayFire()
    {
        PlayFireCallback();
    }

    public delegate void PlayMoveSoundDelegate(float speedRate);
    public PlayMoveSoundDelegate PlayMoveSoundCallback = null;
    /// <summary>
    /// Forwards speedRate unchanged; any scaling or range check happens in the callback.
    /// </summary>
    public void PlayMoveSound(float speedRate)
    {
        PlayMoveSoundCallback(speedRate);
    }

    public Action PlayStopSoundCallback = null;
    public void PlayStopSound()
    {
        PlayStopSoundCallback();
    }

    public delegate void OnDamageDelegate(int damage);
    public OnDamageDelegate OnDamageCallback = null;
    /// <summary>
    /// OnDamage and OnHitted use their own delegate fields, separate from the similar callbacks on
    /// PlayerAnimationController, so setting one does not set the other.
    /// </summary>
    public void OnDamage(int damage)
    {
        OnDamageCallback(damage);
    }

    public delegate void OnHittedDelegate(uint attackID, uint hitType);
    public OnHittedDelegate OnHittedCallback = null;
    public void OnHitted(uint attackID, uint hitType)
    {
        OnHittedCallback(attackID, hitType);
    }

    public Action OnDeadCallback = null;
    public void OnDead()
    {
        OnDeadCallback();
    }

    public Action StopSmokeEffectCallback = null;
    public void StopSmokeEffect()
    {
        StopSmokeEffectCallback();
    }

    public delegate void UpdateTrackAnimDelegate(float forwardSpeed, float moveDir);
    public UpdateTrackAnimDelegate UpdateTrackAnimCallback = null;
    /// <summary>
    /// Independent of PlayerAnimationController.UpdateTrackAnim; each class calls only its own
    /// delegate.
    /// </summary>
    public void UpdateTrackAnim(float forwardSpeed, float moveDir)
    {
        UpdateTrackAnimCallback(forwardSpeed, moveDir);
    }

    public delegate void SetTankHeadCameraTagPositionDelegate(Vector3 offset);
    public SetTankHeadCameraTagPositionDelegate SetTankHeadCameraTagPositionCallback = null;
    /// <summary>
    /// Forwards the offset to the callback; this class does not move the camera tag itself.
    /// </summary>
    public void SetTankHeadCameraTagPosition(Vector3 offset)
    {
        SetTankHeadCameraTagPositionCallback(offset);
    }

    public GetVector3Delegate CalculatePlayerUIPositionCallback = null;
    /// <summary>
    /// Calls the callback on every use, so nothing is cached here.
    /// </summary>
    public Vector3 CalculatePlayerUIPosition()
    {
        return CalculatePlayerUIPositionCallback();
    }

    public Action ResetTankControllerCallback = null;
    public void ResetTankController()
    {
        ResetTankControllerCallback();
    }

    public delegate void InitTankDataDelegate(GameObject hpBar, Action completeCallback);
    public InitTankDataDelegate InitTankDataCallback = null;
    /// <summary>
    /// Passes the HP bar object and a completion action to the callback; when completeCallback runs
    /// is decided by that callback.
    /// </summary>
    public void InitTankData(GameObject hpBar, Action completeCallback)
    {
        InitTankDataCallback(hpBar, completeCallback);
    }

    private void Awake()
    {
        AssemblyManager.AddDynamicComponent(gameObject, "PlayerControllerImpl");
    }

    // Use this for initialization
    public void InitCallback(InitPlayerControllerDelegate initAudioSourceCallback)
    {
        // A null delegate is skipped silently, leaving the audio sources undelivered. The argument
        // order must match InitPlayerControllerDelegate: flag, both track sources, the four engine
        // sources (idle, start, slow, fast), then collision.
        if (initAudioSourceCallback != null)
        {
            initAudioSourceCallback(isMainRole, mTrackSlowAudioSource, mTrackFastAudioSource, mEngineIdleAudioSource,
                mEngineStartAudioSource, mEngineSlowAudioSource, mEngineFastAudioSource, mCollisionAudioSource);
        }
    }

    public bool IsInit
    {
        get
        {
            // Asks CheckInitCallback each time it is read, since no flag is stored here; reading
            // it before the callback is set throws.
            return CheckInitCallback();
        }
    }
}
