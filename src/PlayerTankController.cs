/*
 * Facade for the local player's tank. Awake records the most recently woken instance in the static
 * Instance. The properties forward to the TankController given to InitTankController and return 0,
 * null or false until then. The class also declares static events for turret rotation and drop
 * pickup.
 */
using UnityEngine;
using game_common.net_msg;

public class PlayerTankController : MonoBehaviour
{
    public delegate void MainPlayerPickupDropItem(uint item);
    public static MainPlayerPickupDropItem OnMainPlayerPickupDropItem;
    private static PlayerTankController mInstance;
    public static PlayerTankController Instance { get { return mInstance; } }
    public bool isDead { get { return mTankControl != null && mTankControl.isDead; } }

	/// <summary>
	/// Goes through SyncPlayerInfo, which itself needs mTankControl, so camp is 0 with no
	/// controller or no sync info.
	/// </summary>
	public uint camp { get { 
		if (SyncPlayerInfo != null) {
			return  SyncPlayerInfo.camp;
		}
		return 0;
	} }

	/// <summary>
	/// 默认射速
	/// </summary>
    public float MaxFireCooldownTime { 
        get{
            if (mTankControl != null)
            {
                return mTankControl.MaxFireCooldownTime;
            }
            return 0;
        } 
    }
	/// <summary>
	/// 连发数量
	/// </summary>
    public int MultipleFireNum {
        get { 
            if(mTankControl!=null){
                return mTankControl.MultipleFireNum;
            }
            return 0;
        } 
    }

    public DungeonPlayerInfo SyncPlayerInfo
    {
        get {
            if (mTankControl != null)
            {
                return mTankControl.SyncPlayerInfo;
            }
            return null;            
        }
    }

    public bool Appear
    {
        get { return mTankControl != null && mTankControl.Appear; }
    }

    protected Transform mCacheTransform;
    public Transform CacheTransform { get { return mCacheTransform; } }

    public delegate void TankHeadRotationEventHandler(float offset);
    public static TankHeadRotationEventHandler On_TankHeadMoveStart;
    public static TankHeadRotationEventHandler On_TankHeadMove;
    public static TankHeadRotationEventHandler On_TankHeadMoveEnd; 
    PlayerBuffController mPlayerBufController;
    private TankController mTankControl;

    protected virtual void Awake()
    {
        mCacheTransform = transform;
        // A later PlayerTankController replaces this one as Instance, and nothing here clears it
        // on destruction.
        mInstance = this;
    }
    
    public PlayerBuffController playerBufCtl
    {
        // Looks up PlayerBuffController lazily and caches it; while none is attached, each access
        // searches again and returns null.
        get{
            if(mPlayerBufController==null)
            {
                mPlayerBufController = GetComponent<PlayerBuffController>();   
            }
            return mPlayerBufController;
        }
    }

    public void InitTankController(TankController kTank)
    {
        mTankControl = kTank;
    }
}
