/*
 * Drives one tank's movement, turret aiming, visibility and alive or dead state from synced player
 * data. InitTankData turns a DungeonPlayerInfo into speeds, cooldown and state. UpdateSyncData
 * also resets cached parts on a tank type change and plays death or rebirth animations. Each logic
 * frame, TankMove computes the turret goal, moves and turns the hull with eased speeds, then eases
 * the turret, all on the fixed logic frame time. Update runs the delayed-hide timer. Parts, sounds
 * and track animation come from the PlayerController on the same object.
 */
using System;
using game_common.net_msg;
using UnityEngine;
using System.Collections;

public class TankController : MonoBehaviour
{
	/// <summary>
	/// Raised only for the main role, when UpdateSyncData sees the state change, with the new state
	/// value.
	/// </summary>
	public delegate void MainPlayerStateChange(int state);
	public static event MainPlayerStateChange OnMainPlayerStateChange;
	
	public uint LastReceivedFrame;
	public DungeonPlayerInfo SyncPlayerInfo;

	protected GameObject mTankBody;
	protected Transform mTankTower;
	protected GameObject mTankWheel;
	protected Transform mTankTowerLOD;
	protected Transform mCacheTransform;
    public bool NeedInitPos = false;

	protected GameObject mAimedTarget;

	protected bool mHasChangeTowerForward;
	protected Vector3 mTowerForward;
	protected Vector3 mPrevTowerForward;
	protected bool mIsTowerRotate;

	protected int mCollisionCount;
	protected Vector3 mTriggerDirection;

    protected string[] strCmdName = new string[] { "CmdLeft", "CmdRight", "CmdUp", "CmdDown", "CmdLeftUp", "CmdRightUp", "CmdLeftDown", "CmdRightDown", "CmdStop", "CmdError" };

	/// <summary>
	/// Cached from playerCtl on first read. UpdateSyncData clears the cache on a tank type change,
	/// so the next read fetches the new body.
	/// </summary>
	public virtual GameObject TankBody 
	{
		get 
		{
			if (mTankBody == null) 
			{
				mTankBody = playerCtl.tankBody.gameObject;
			}
			
			return mTankBody;
		}
	}
	
	/// <summary>
	/// Uses the PlayerController's tank head when one is present, otherwise this tank's own
	/// transform.
	/// </summary>
	public virtual Transform TankTower
	{
		get 
		{
			if (playerCtl!=null)
			{
				return playerCtl.tankHead;
			}else
			{
				return mCacheTransform;
			}

		}
	}

	public virtual GameObject TankWheel 
	{
		get
		{
			
			if (mTankWheel == null)
			{
                mTankWheel = playerCtl.tankTrack.gameObject;
			}
			
			return mTankWheel;
		}
	}

	/// <summary>
	/// Found by name under this object; a null result is not cached, so each read repeats the
	/// search until the child exists.
	/// </summary>
	public Transform TankTowerLOD
	{
		get
		{
			if (mTankTowerLOD == null)
			{
				GameObject tankHeadLod = GameUtil.FindSubGameObject(gameObject, GameUtil.TANK_HEAD_LOD);
				if (tankHeadLod != null)
				{
					mTankTowerLOD = tankHeadLod.transform;
				}
			}

			return mTankTowerLOD;
		}
	}

	public Transform CacheTransform 
	{
		get 
		{
			return mCacheTransform;
		} 
	}

	public GameObject AimedTarget 
	{
		get 
		{
			return mAimedTarget;
		}
	}

    public int State
    {
        get
        {
            return m_iState;
        }
    }

	public Vector3 TowerForward
	{
		get
		{
			return mTowerForward;
		}
	}

	public bool IsTowerRotate
	{
		get 
		{
			return mIsTowerRotate;
		}
	}

	public float TankMoveSpeed
	{
		get 
		{
			return MoveSpeed;		
		}
	}

	protected float mMaxRotateSpeed = 50f;
	protected virtual float MaxRotateSpeed
	{
		get 
		{
			return mMaxRotateSpeed;
		}
		
		set 
		{
			mMaxRotateSpeed = value;
		}
	}

	protected float RotateSpeed;
	protected float MaxMoveSpeed = 5f;
	protected float MoveSpeed;
	protected float mLastMoveDir = 1f;

	protected float mTowerRotateSpeed = 10f;
	protected virtual float TowerRotateSpeed
	{
		get 
		{
			return mTowerRotateSpeed;
		}
		
		set 
		{
			mTowerRotateSpeed = value;
		}
	}

	protected bool mVisible = true;
    public virtual bool Visible
    {
        get
        {
            return mVisible;
        }
    }

    public bool Appear
    {
        get
        {
            return mVisible;
        }
    }

	protected bool mIsSetUnvisible;
	protected float mSetUnvisibleTimer;
	protected readonly float mSetUnvisibleTime = 5f;

	protected float mViewDistance;
	protected float mSqrViewDistance;
	/// <summary>
	/// The setter also stores the square so range checks can use squared magnitudes; 150 gives
	/// 22500.
	/// </summary>
	public virtual float ViewDistance
	{
		get 
		{
			return mViewDistance;
		}
		
		set 
		{
			mViewDistance = value;
			mSqrViewDistance = mViewDistance * mViewDistance;
		}
	}
	
	public float SqrViewDistance
	{
		get 
		{
			return mSqrViewDistance;
		}
	}

	protected float MaxFireCooldown;
	protected int MultipleFire;
	public static uint StateNormal = 0;
	public static uint StateDead = 1;
	protected int m_iState = (int)StateNormal;
	public bool isDead
	{
		get 
		{	
			return m_iState == StateDead;
		}
	}
	
    protected int mTankType;
	public uint Camp;
	public uint PlayerId;
	
	public virtual bool isEnemy 
	{
		get 
		{
			return !(Camp == PlayerData.instance.myCamp);
		}
	}
	
	public int CollisionCount
	{
		get 
		{
			return mCollisionCount;
		}
	}

	protected static bool sStaticInited;
	protected static void Init()
	{
		if (!sStaticInited) 
		{
			sStaticInited = true;
		}
	}

    protected PlayerController mPlayerCtl;
    public virtual PlayerController playerCtl
    {
        get
        {
            if (mPlayerCtl == null)
            {
                mPlayerCtl = GetComponent<PlayerController>();
            }
            return mPlayerCtl;
        }
    }

    protected PlayerBuffController mPlayerBufController;
    public virtual PlayerBuffController playerBufCtl 
    {
        get
        {
            if (mPlayerBufController == null)
                mPlayerBufController = GetComponent<PlayerBuffController>();
            return mPlayerBufController;
        }
    }

	public float MaxFireCooldownTime
	{
		get 
		{
			return MaxFireCooldown;
		}
	}

	public int MultipleFireNum
	{
		get 
		{
			return MultipleFire;
		}
	}

	public virtual void LoadTankObjComplete(){}
    /// <summary>
    /// Cached before any movement runs, since MovePosition and the TankTower fallback read
    /// mCacheTransform.
    /// </summary>
    protected virtual void Awake()
    {
        mCacheTransform = transform;
    }

    protected virtual void Update()
    {
        SetUnvisibleUpdate(Time.deltaTime);
        if (TankTowerLOD != null && TankTower != null)
        {
            TankTowerLOD.forward = TankTower.forward;
        }
    }

    public virtual void AddSyncData(PlayerFrameSyncInfo kSync)
    {
    }

    public virtual void InitTankData(DungeonPlayerInfo info)
    {
		// Without tank data nothing is applied, and stats from the previous call stay in place.
		if (info == null || info.tankdata == null) return;
        Camp = info.camp;
        // State is overwritten here; UpdateSyncData compares this result against the value it
        // saved before the call.
        m_iState = info.state;
        mTankType = info.tankdata.type;
		SyncPlayerInfo = info;
		PlayerId = info.player_id;
       
		
		TankData xData = info.tankdata;
		// Adds 1500 and scales by 0.001, then halves anything above 9; e.g. 10500 gives 12, which
		// becomes 9 + 3 * 0.5 = 10.5.
		MaxMoveSpeed = (xData.speed_move+1500) * 0.001f;
        if(MaxMoveSpeed > 9.0f)
        {
            MaxMoveSpeed = 9.0f + (MaxMoveSpeed - 9.0f) * 0.5f;
        }

		MaxRotateSpeed = xData.rotation_body;
		
		// rotation_turret / 10 * 0.174 becomes the Lerp factor multiplier in MoveTower; e.g. 300
		// gives 5.22.
		TowerRotateSpeed = xData.rotation_turret / 10f;
		TowerRotateSpeed *= 0.174f;

		// reload_cd is scaled by 0.001, e.g. 2500 becomes 2.5; the main role's fire button
		// receives it through CoolDownHandler below.
		MaxFireCooldown = xData.reload_cd * 0.001f;
		ViewDistance = 150f;

        // Only tank types 7 and 10 set MultipleFire. Other types reset it to its default of 0.
        if (xData.type == 7 || xData.type == 10)
        {
            MultipleFire = 2;
        }
        else
        {
            MultipleFire = 0;
        }
        if (playerCtl.isMainRole && OnFireClick.CoolDownHandler != null)
        {
            OnFireClick.CoolDownHandler(MaxFireCooldown, false);
        }
    }

    public virtual void Reborn()
    {
        mCollisionCount = 0;
    }

	/// <summary>
	/// Hides at once unless in watch mode. mVisible is cleared first, and the PlayerController is
	/// told only when the virtual Visible agrees.
	/// </summary>
	public virtual void SetTankUnvisible()
	{
		if (PlayerData.instance.dungeonInfo.IsWatch) return;
		// 设置坦克隐身
		mVisible = false;
		if (mVisible == Visible)
        {
			playerCtl.SetVisible(Visible);
        }
	}

	/// <summary>
	/// Showing always cancels a pending hide. Hiding is either immediate or starts the five-second
	/// timer that SetUnvisibleUpdate completes.
	/// </summary>
	public virtual void SetTankVisible(bool value, bool immediately)
	{
		if (value) 
		{
			StopSetUnvisible ();
			
			if (!mVisible) // 设置坦克显示
			{
				mVisible = true;
				playerCtl.SetVisible(Visible);
			}
		}
		else 
		{
			if (immediately) 
			{
				StopSetUnvisible();
				SetTankUnvisible();
			}
			else 
			{
				StartSetUnvisible(); // 隐身计时器
			}
		}
	}
	
	/// <summary>
	/// A second call while the timer runs does not restart it, so repeated hide requests keep the
	/// first deadline.
	/// </summary>
	protected virtual void StartSetUnvisible()
	{
		if (!mIsSetUnvisible) 
		{
			mIsSetUnvisible = true;
			mSetUnvisibleTimer = 0f;
		}	
	}
	
	protected virtual void StopSetUnvisible()
	{
		if (mIsSetUnvisible) 
		{
			mIsSetUnvisible = false;
			mSetUnvisibleTimer = 0f;
		}
	}
	
	/// <summary>
	/// Once accumulated frame time reaches mSetUnvisibleTime, the timer stops and the tank hides as
	/// in SetTankUnvisible, with the same watch-mode skip.
	/// </summary>
	protected virtual void SetUnvisibleUpdate(float deltaTime)
	{
		if (!mIsSetUnvisible) 
		{
			return;
		}
		
		mSetUnvisibleTimer += deltaTime;
		if (mSetUnvisibleTimer >= mSetUnvisibleTime) 
		{
			mIsSetUnvisible = false;
			if (PlayerData.instance.dungeonInfo.IsWatch) return;
			mVisible = false;
			if (mVisible == Visible)
            {
				playerCtl.SetVisible(Visible);
            }
		}
	}

	/// <summary>
	/// Waits before applying the starting animation: a dead tank gets OnDead(false), others
	/// OnReborn, then OnStateChange runs.
	/// </summary>
	public virtual IEnumerator InitStateEffect()
	{
		yield return new WaitForSeconds(0f);
        
		PlayerAnimationController animation = GetComponent<PlayerAnimationController>();
		if (m_iState == StateDead)
		{
			animation.OnDead(false);
		}
		else
		{
			animation.OnReborn();
		}
        OnStateChange();
	}

	/// <summary>
	/// Returns true only when the state changed to something other than dead, after the rebirth
	/// animation and Reborn. A death or an unchanged state returns false.
	/// </summary>
	public virtual bool UpdateSyncData(DungeonPlayerInfo kInfo)
	{
		int nPreState = m_iState;
		int nPreType = mTankType;
		
		// InitTankData overwrites m_iState and mTankType, so the two values saved above are the
		// only record of the previous ones.
		InitTankData(kInfo);

		if (nPreType != mTankType)
		{
			// Cleared so the lazy getters fetch the new model's parts after ResetTankController;
			// the camera is then re-pointed if this is the watched player.
			mTankBody = null;
			mTankTower = null;
			mTankWheel = null;
			mTankTowerLOD = null;

			playerCtl.ResetTankController();

			if (CameraSmoothFollow.Instance != null
			    && SyncPlayerInfo != null
			    && PlayerData.instance != null
			    && SyncPlayerInfo.player_id == PlayerData.instance.watchPlayerID)
			{
				CameraSmoothFollow.Instance.SetTarget(playerCtl.tankCameraTag, this, false);
			}
			
			if (kInfo.tankdata != null)
            {
				mTankType = kInfo.tankdata.type;
            }
		}
		
		if (m_iState != nPreState)
		{
			if (playerCtl.isMainRole)
			{
				if (OnMainPlayerStateChange != null)
				{
					OnMainPlayerStateChange(kInfo.state);
				}
				CameraSmoothFollow.Instance.ClearSniper();
			}
			
			m_iState = kInfo.state;
			OnStateChange();

			PlayerAnimationController animation = GetComponent<PlayerAnimationController>();
            if (kInfo.state == StateDead)
			{
				animation.OnDead(Visible);
			}
			else 
			{
				animation.OnReborn();
                Reborn();
				return true;
			}
		}

		return false;
	}
	
	/// <summary>
	/// offset.y is throttle from -1 to 1 and offset.x is turn. MoveSpeed eases toward MaxMoveSpeed
	/// * offset.y by deltaTime * 1.2; e.g. MaxMoveSpeed 5, deltaTime 0.05, full throttle from rest
	/// gives Lerp(0, 5, 0.06) = 0.3, so the tank moves 0.015 this call, or 70% of that in reverse.
	/// </summary>
	protected virtual void DoTankMove(Vector3 offset, float deltaTime)
	{
		float speed = MaxMoveSpeed * offset.y;

		MoveSpeed = Mathf.Lerp(MoveSpeed, speed, deltaTime * 1.2f);
		
		float moveDist = offset.y < 0 ? (MoveSpeed * 0.7f) : MoveSpeed;
		moveDist *= deltaTime;
		Vector3 posOffset = new Vector3(0, 0, moveDist);
		MovePosition(posOffset);

		// Turn speed climbs by 10 per call up to MaxRotateSpeed while there is input, and drops by
		// 5 per call once input is near zero.
		if (offset.sqrMagnitude < 0.01f) 
		{
			RotateSpeed -= 5f;
			if (RotateSpeed <= 0) 
			{
				RotateSpeed = 0f;
			}
		}
		else 
		{
			RotateSpeed += 10; // 动态掌握角度的转动
			if (RotateSpeed > MaxRotateSpeed) 
			{
				RotateSpeed = MaxRotateSpeed;
			}
		}

		if (Mathf.Abs(offset.x) > 0.1f)
		{
			mCacheTransform.Rotate(0.0f, offset.x * deltaTime * RotateSpeed, 0.0f);
			
			// The turret turns back by the same angle so it keeps its world heading while the hull
			// turns; MoveTower then eases it toward its goal.
			TankTower.Rotate(0.0f, offset.x * deltaTime * RotateSpeed * -1, 0.0f);
			
			if (TankTowerLOD != null) 
			{
				TankTowerLOD.forward = TankTower.forward;
			}
		}
		
		
		float moveDir;
		if (offset.y > 0)
		{
			moveDir = 1f;
		}
		else if (offset.y < 0)
		{
			moveDir = -1f;
		}
		else
		{
			moveDir = mLastMoveDir;
		}
		mLastMoveDir = moveDir;

		float moveDistance = Mathf.Abs(moveDist);

		// Input with almost no travel, such as turning in place, still animates the tracks forward
		// at 40% of top speed.
		if (moveDistance <= 0.001f && offset.sqrMagnitude > 0)
		{
			moveDistance = MaxMoveSpeed * deltaTime * 0.4f;
			moveDir = 1f;
		}
		
		float absMoveSpeed = Mathf.Abs(MoveSpeed);

		if (offset.sqrMagnitude > 0.0f)
		{
			playerCtl.PlayMoveSound(absMoveSpeed / MaxMoveSpeed);
		}
		else
        {
			playerCtl.PlayStopSound();
        }

		if (absMoveSpeed > 1)
		{
			playerCtl.PlayStart();
		}
		else
        {
			playerCtl.PlayStop();
        }

		// Track speed is distance times 80. With no travel and no input, StopTank zeroes both
		// speeds and resets the direction to forward.
		if (moveDistance > 0.001f)
		{
			playerCtl.UpdateTrackAnim(moveDistance * 80f, moveDir);
		}
		else
        {
            StopTank(deltaTime);
        }
	}

    /// <summary>
    /// Steps one logic frame using DungeonManager.LogicFrameTime and does nothing until the
    /// PlayerController is initialised. The turret goal is computed before the hull turns, so
    /// without a target it is the hull's forward from before this step.
    /// </summary>
    public virtual void TankMove(Vector3 offset, bool isHeadRotate = false)
    {
		if (playerCtl != null && !playerCtl.IsInit)
			return;

        float deltaTime = DungeonManager.LogicFrameTime;

        CalculateTowerForward(deltaTime);
        DoTankMove(offset, deltaTime);
        MoveTower(deltaTime);

        if (CameraSmoothFollow.Instance != null
            && CameraSmoothFollow.Instance.TargetTank == this) // 跟踪相机位置
        {
            CameraSmoothFollow.Instance.Follow(deltaTime, playerCtl.isMainRole);
        }
    }

    public static int AxLeft = 0;
    public static int AxMid = 1;
    public static int AxRight = 2;
    public static int AxUp = 0;
    public static int AxDown = 2;

    /// <summary>
    /// Decodes a NormalizeMoveDir command: iCmd / 8 picks x and iCmd % 8 picks y, where 1-3 mean
    /// 0.3, 0.6 and 1, and 4-6 their negatives; any other index gives 0. E.g. 19 gives x 0.6, y 1.
    /// </summary>
    public static Vector3 GetCmdMoveDir(uint iCmd)
    {
        Vector3 x = Vector3.zero;
        uint index = iCmd / 8;
        uint num2 = iCmd % 8;
        switch (index)
        {
            case 1:
                x.x = 0.3f;
                break;

            case 2:
                x.x = 0.6f;
                break;

            case 3:
                x.x = 1f;
                break;

            case 4:
                x.x = -0.3f;
                break;

            case 5:
                x.x = -0.6f;
                break;

            case 6:
                x.x = -1f;
                break;
        }
        switch (num2)
        {
            case 1:
                x.y = 0.3f;
                break;
            case 2:
                x.y = 0.6f;
                break;
            case 3:
                x.y = 1f;
                break;
            case 4:
                x.y = -0.3f;
                break;
            case 5:
                x.y = -0.6f;
                break;
            case 6:
                x.y = -1f;
                break;
        }
        return x;
    }

    /// <summary>
    /// Snaps a stick offset in place to the steps GetCmdMoveDir decodes and returns xIndex * 8 +
    /// yIndex; e.g. (0.5, 0.7) becomes (0.6, 1) and returns 19.
    /// </summary>
    public static uint NormalizeMoveDir(ref Vector3 offset)
    {
        // Dead zone: y between -0.4 and 0.2 is zeroed first, so backward input always snaps to
        // -0.6 or -1, and forward input from 0.2 snaps to 0.3 or more.
        if (offset.y < 0.2f && offset.y > -0.4f)
        {
            offset.y = 0f;
        }

        uint xIndex = 0;
        uint yIndex = 0;

        // x within 0.1 of zero keeps its raw value with index 0; DoTankMove ignores turn input
        // that small.
        if (offset.x > 0.6f)
        {
            offset.x = 1f;
            xIndex = 3;
        }
        else if (offset.x > 0.3f)
        {
            offset.x = 0.6f;
            xIndex = 2;
        }
        else if (offset.x > 0.1f)
        {
            offset.x = 0.3f;
            xIndex = 1;
        }
        else if (offset.x < -0.6f)
        {
            offset.x = -1f;
            xIndex = 6;
        }
        else if (offset.x < -0.3f)
        {
            offset.x = -0.6f;
            xIndex = 5;
        }
        else if (offset.x < -0.1f)
        {
            offset.x = -0.3f;
            xIndex = 4;
        }

        if (offset.y > 0.6f)
        {
            offset.y = 1f;
            yIndex = 3;
        }
        else if (offset.y > 0.3f)
        {
            offset.y = 0.6f;
            yIndex = 2;
        }
        else if (offset.y > 0.1f)
        {
            offset.y = 0.3f;
            yIndex = 1;
        }
        else if (offset.y < -0.6f)
        {
            offset.y = -1f;
            yIndex = 6;
        }
        else if (offset.y < -0.3f)
        {
            offset.y = -0.6f;
            yIndex = 5;
        }
        else if (offset.y < -0.1f)
        {
            offset.y = -0.3f;
            yIndex = 4;
        }

        uint cmd = xIndex * 8 + yIndex;
        return cmd;
    }

	protected virtual void StopTank(float deltaTime)
	{
		RotateSpeed = 0f;
		MoveSpeed = 0f;
		mLastMoveDir = 1f;
	}

	/// <summary>
	/// The goal is the flattened, normalised direction to the aimed target, or the hull's forward
	/// when nothing is aimed.
	/// </summary>
	protected virtual void CalculateTowerForward(float deltaTime)
	{
		mPrevTowerForward = mTowerForward;
		if (mAimedTarget != null) 
		{
			mTowerForward = mAimedTarget.transform.position - TankTower.position;
			mTowerForward.y = 0;
			mTowerForward.Normalize();
		}
		else 
		{
			mTowerForward = base.transform.forward;
		}

		if (mPrevTowerForward.x != mTowerForward.x 
			|| mPrevTowerForward.z != mTowerForward.z) 
		{
            mHasChangeTowerForward = true;
		}
	}

    /// <summary>
    /// Skipped when dead or when the goal is near zero, as after ResetCollision. A dot above 0.9999
    /// counts as aligned and stops the turret sound. Otherwise the head covers deltaTime *
    /// TowerRotateSpeed of the gap, e.g. 0.05 * 5.22 ≈ 0.26, and the main role's sound starts only
    /// on entering rotation.
    /// </summary>
    protected virtual void MoveTower(float deltaTime)
    {
  		if (isDead)
  			return;
          
		if (mTowerForward.sqrMagnitude < 0.01f)
			return;
		mTowerForward.y = 0f;
		
		Transform tankHead = playerCtl.tankHead;
		Vector3 selfForward = tankHead.forward;
		selfForward.y = 0f;
		
        if (Vector3.Dot(selfForward, mTowerForward) > 0.9999f)
        {
            mIsTowerRotate = false;

			if (mPlayerCtl.isMainRole)
			{               
				SoundManager.Instance.StopHeadRotate();
			}
        }
        else
        {
			if (!mIsTowerRotate && mPlayerCtl.isMainRole)
			{
				SoundManager.Instance.PlayHeadRotate();
			}
			
            mIsTowerRotate = true;
            Vector3 lerpForward = Vector3.Lerp(selfForward, mTowerForward, deltaTime * TowerRotateSpeed);
            lerpForward.y = 0f;
            tankHead.forward = lerpForward;
        }        
    }

	/// <summary>
	/// Translate works in local axes, so z moves the hull along its own forward; y is then pinned
	/// to 0.
	/// </summary>
	protected virtual void MovePosition(Vector3 offset)
	{
		CacheTransform.Translate(offset);
		Vector3 pos = CacheTransform.position;
		pos.y = 0;
        CacheTransform.position = pos;
	}

	/// <summary>
	/// Every physics step spent touching a dynamic obstacle cuts speed by 10%.
	/// </summary>
	protected virtual void OnCollisionStay(Collision collision)
	{
		GameObject obj = collision.gameObject;
		if (obj.layer == (int)GameLayer.LayerDynamicObsOrElement)
		{
			//动态障碍物
			MoveSpeed *= 0.9f;
		}
	}
    /// <summary>
    /// Zeroing the turret goal makes MoveTower skip until the next CalculateTowerForward.
    /// </summary>
    public virtual void ResetCollision()
    {
		StopSetUnvisible();
        mCollisionCount = 0;
        mTowerForward = Vector3.zero;
        if (playerCtl != null)
        {
            playerCtl.Reset();
        }
		
        if (CameraSmoothFollow.Instance != null && CameraSmoothFollow.Instance.TargetTank == this)
        {
            CameraSmoothFollow.Instance.Reset();
        }
    }

    /// <summary>
    /// Damage is shown only while visible and not invincible; without buff data or a
    /// PlayerController, nothing happens.
    /// </summary>
    public virtual void OnDamage(int damage)
    {
		if (SyncPlayerInfo == null 
			|| SyncPlayerInfo.buf_type == null
            || playerCtl == null)
			return;

		if (mVisible)
        {
            bool invincible = CheckInvincible();
            if (!invincible)
            {
				ShowDamage(damage);
            }
        }
    }
    /// <summary> 检查无敌状态 /// </summary>
    private bool CheckInvincible()
    {
		if (SyncPlayerInfo == null)
			return false;
		
		if (SyncPlayerInfo.buf_type == null)
			return false;
		
        bool ret = false;
        // Any entry equal to Invincible makes the result true.
        for (int i = 0; i < SyncPlayerInfo.buf_type.Count; i++)
        {
            uint buff = SyncPlayerInfo.buf_type[i];
            if (buff == (int)EPlayerBuff.Invincible)
            {
                ret = true;
            }
        }
        return ret;
    }
    /// <summary> 显示掉血信息 /// </summary>
    /// <param name="damage">伤害值</param>
    private void ShowDamage(int damage)
    {
		if (playerCtl != null) 
		{
			playerCtl.OnDamage(damage);
		}
    }
  
	public virtual void OnHitted(GameObject hitman, uint attackID, uint hitType)
	{
		playerCtl.OnHitted(attackID, hitType);
	}

    public virtual void OnStateChange()
    {
    }
}
