/*
 * Base for the battle scene controller, where the virtual members return null, zero or false, or
 * do nothing. Awake adds a component named GameControllerImpl through
 * AssemblyManager.AddDynamicComponent. It keeps the result, cast to GameController, in the static
 * instance and hands it the tank prefabs. Callers that reach the controller through instance
 * therefore call that component's overrides. OnDestroy clears the static again.
 */
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;

public class GameController : MonoBehaviour
{
    public delegate void OnTankAdd(bool isMyTank, DungeonPlayerInfo info, GameObject obj);
    public delegate void OnTankRemove(uint iPlayerId, GameObject obj);

    public GameObject MyTankObj;
    public GameObject OtherTankObj;
    public GameObject RobotTankObj;
    public GameObject RobotFixedTankObj;
    public GameObject RobotTutorialTankObj;

    /// <summary>
    /// Listener delegates for tank addition and removal; nothing in this base class invokes them.
    /// </summary>
    public OnTankAdd OnAddListener;
    public OnTankRemove OnRemoveListener;

    /// <summary>
    /// Shared by every GameController; a second Awake replaces it.
    /// </summary>
    protected static GameController s_instance = null;
    public virtual GameObject[] RoadPoints { get { return null; } }
    public virtual GameObject RoadCenterObj { get { return null; } }
    public virtual Vector3 RoadCenter { get { return Vector3.zero; } }
    public static GameController instance { get { return s_instance; } }
    public virtual Dictionary<uint, GameObject> mMapTank {get { return null; }}
    public virtual Dictionary<uint, GameObject> mMapItems { get { return null; } }
    public virtual List<DropItem> DropItems { get { return null; } }

    #region  MonoBehaviour
    void Awake()
    {
        // The added component has to derive from GameController, or the cast yields null.
        s_instance = AssemblyManager.AddDynamicComponent(gameObject, "GameControllerImpl") as GameController;
        s_instance.InitTankPfb(MyTankObj, OtherTankObj, RobotTankObj, RobotFixedTankObj);
    }

    public virtual void InitTankPfb(GameObject myObj, GameObject otherObj, GameObject robotObj, GameObject fixedObj)
    {

    }

    public virtual GameObject[] OptimizeObjects { get { return null; } }

    public virtual void Start()
    {

    }

    /// <summary>
    /// The base conversions ignore their input and return Vector3.zero; DropItemController.AddItem
    /// relies on an override of DecompressPos for real positions.
    /// </summary>
    public virtual Vector3 CompressPos(Vector3 vPos)
    {
        return Vector3.zero;
    }

    public virtual Vector3 DecompressPos(Vector3 vPos)
    {
        return Vector3.zero;
    }

    public virtual Vector3 CompressDir(Vector3 vDir)
    {
        return Vector3.zero;
    }

    public virtual Vector3 DecompressDir(Vector3 vDir)
    {
        return Vector3.zero;
    }

    public virtual GameObject FindTargetObject(uint iTargetId)
    {
        return null;
    }

    public virtual GameObject FindTankObject(uint tankID)
    {
        return null;
    }

    public virtual GameObject FindMainRole()
    {
        return null;
    }

    public virtual void ConnectHandler(bool bState)
    {

    }

    public virtual void Update()
    {

    }

    /// <summary>
    /// After this, instance returns null until another controller wakes.
    /// </summary>
    public virtual void OnDestroy()
    {
        s_instance = null;
    }
    #endregion

    #region Interface 

    public virtual void AddPlayer(DungeonPlayerInfo kData)
    {

    }
    public virtual void RemovePlayer(uint iPlayerId)
    {

    }

    public virtual void OnFrameSync(DungeonPlayerInfo kPlayer, PlayerFrameSyncInfo kData)
    {

    }

    public virtual void UpdateSyncData(DungeonPlayerInfo kPlayer)
    {
        
    }

    public virtual void InitTankPos(GameObject tank, DungeonPlayerInfo kData, bool isReborn)
    {
        
    }

    public virtual bool GetTankVisible(GameObject tankObj, GameObject targetObj, bool ingoreCamp)
    {
        return false;
    }

    public virtual void SetTankVisible(GameObject mainRole, bool immediately)
    {
    }

    public virtual GameObject FindTarget(GameObject attacker, Vector3 rayPos)
    {
        return null;
    }


    public virtual Vector3 CheckTankHit(Vector3 rayPos, Vector3 rayDirection, ref Vector3 raycastPos, ref GameObject targetTank, out bool rayCenter)
    {
        // Out parameters must be assigned before returning, so the base sets rayCenter to false
        // and leaves the ref arguments as they were passed.
        rayCenter = false;              // 是否是射线检测

        return Vector3.zero;
    }

    public virtual void AddAirPlane()
    {
        
    }

    public virtual DropItem AddPickItem(PickItemInfo kInfo)
    {
        return null;
    }

    public virtual void SyncPickItem(uint itemId)
    {
        
    }

   
    public virtual void UpdateBaseSyncInfo(MsgBaseSyncInfo info)
    {
       
    }

    public virtual MsgBaseSyncInfo GetBaseSyncInfo(int itemID)
    {
        return null;
    }
    #endregion
}
