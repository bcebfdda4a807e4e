/*
 * Places pickup items in the battle scene, tracks them until they are picked up, and launches a
 * fly-over airplane in front of the camera. init reads spawn points from the children of the root
 * object DropPlace. AddItem takes a pooled drop and places it either at one of those points or at
 * a position decoded from the message. It passes OnDropItemPickup to StartDrop and adds the drop
 * to mDropItems. SyncPickItem finds a tracked drop by id, removes its data from DungeonManager and
 * calls its pickup. init has to run before any AddItem that uses born_place.
 */
using UnityEngine;
using game_common.net_msg;
using System.Collections.Generic;

public class DropItemController : MonoBehaviour
{
    #region log1路
    /// <summary>
    /// World positions of the DropPlace children, in child order; AddItem indexes this list with
    /// born_place minus one.
    /// </summary>
    private List<Vector3> mDropPosList = new List<Vector3>();
    private List<DropItem> mDropItems = new List<DropItem>();

    public List<DropItem> DropItems
    {
        get { return mDropItems; }
    }

    public void init()
    {
        GameObject placeObj = GameObject.Find("/DropPlace");
        Transform pointsObj = placeObj != null ? placeObj.transform : null;
        // Without a DropPlace object the list stays empty, so only positions from the message can
        // be used.
        if (pointsObj != null)
        {
            for (int i = 0, count = pointsObj.childCount; i < count; ++i)
            {
                Transform child = pointsObj.GetChild(i);
                mDropPosList.Add(child.position);
            }
        }
    }

    /// <summary>
    /// Drops a picked-up item from the tracking list; a transform without a DropItem, or one not in
    /// the list, changes nothing.
    /// </summary>
    public void OnDropItemPickup(Transform trans)
    {
        DropItem item = trans.GetComponent<DropItem>();

        if (item != null)
        {
            mDropItems.Remove(item);
        }
    }

    public void AddAirPlane()
    {
        GameObject camera = CameraSmoothFollow.GetMainCamera().gameObject;

        // Only the camera's yaw is kept, so the flight path stays level even when the camera
        // pitches.
        Quaternion rotate = Quaternion.Euler(0f, camera.transform.eulerAngles.y, 0f);
        Vector3 center = camera.transform.position + Vector3.up * 10f + rotate * Vector3.forward * 50f;

        // The plane starts 50 units right of a point 50 ahead of and 10 above the camera, and ends
        // 150 units left of it: a 200-unit pass with flyTime 10.
        Vector3 targetPos = center + rotate * Vector3.left * 150f;
        Vector3 startPos = center + rotate * Vector3.right * 50f;

        CreateAirPlane(startPos, targetPos, 10f);
    }

    public DropItem AddItem(PickItemInfo kInfo)
    {
        // born_place is 1-based: a value of 3 picks the third DropPlace child, and it must not
        // exceed the number of children.
        if(kInfo.born_place > 0)
        {
            Vector3[] posArray = mDropPosList.ToArray();

            Vector3 item_pos = posArray[kInfo.born_place - 1];

            GameObject dropItem = PoolManager.Instance.CreateDropItem(kInfo.type);
            // LAYER_COLLISION is applied to both spawn paths so drops stay on the same layer.
            GameUtil.SetLayer(dropItem, GameUtil.LAYER_COLLISION);
            DropItem item = dropItem.GetComponent<DropItem>();

            item.StartDrop(kInfo, item_pos, OnDropItemPickup);

            mDropItems.Add(item);

            return item;
        }
        // Only x and z come from the message; y starts at 0, and the active GameController maps
        // the vector to world space.
        Vector3 pos = Vector3.zero;
        pos.x = kInfo.pos_x;
        pos.z = kInfo.pos_z;

        pos = GameController.instance.DecompressPos(pos);

        GameObject go = PoolManager.Instance.CreateDropItem(kInfo.type);
        GameUtil.SetLayer(go, GameUtil.LAYER_COLLISION);
        DropItem drop = go.GetComponent<DropItem>();

        drop.StartDrop(kInfo, pos, OnDropItemPickup);

        mDropItems.Add(drop);

        return drop;
    }

    public void SyncPickItem(uint itemId)
    {
        // Stops at the first drop whose data id matches; an unknown id does nothing.
        foreach (DropItem item in mDropItems)
        {
            if (item.data.id == itemId)
            {
                DungeonManager.instance.RemovePickItem(item.data);
                item.PickupDropItem();
                return;
            }
        }
    }

    private void CreateAirPlane(Vector3 startPos, Vector3 targetPos, float flyTime)
    {
        GameObject go = PoolManager.Instance.SpawnObject(PoolObjectType.AirPlane);
        AirPlane item = go.GetComponent<AirPlane>();
        item.StartFly(startPos, targetPos, flyTime);
    }

    private void PickupDropItem(Transform target)
    {
        mDropPosList.Add(target.position);
    }

    private void Update()
    {
        if(Input.GetKeyDown(KeyCode.X))
        {
            BattleAlertIcon.Show(BattleAlertIcon.BattleAlertIconType.Energy, 15);
        }
    }
    #endregion
}
