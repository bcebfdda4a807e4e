/*
 * Represents the central base as a static instance that answers whether a position lies within a
 * 30-unit horizontal radius. In TEAM and LEGION_WAR_1 battles it also shows a slowly spinning
 * circle and registers for base-range messages, tinting the circle with the enemy colour when the
 * rival camp has more tanks and the ally colour otherwise. In other battle types the component is
 * disabled and the circle hidden. OnDestroy removes the listener and clears the instance.
 */
using ProtoBuf.Net;
using UnityEngine;
using game_common.net_msg;


public class CenterFlag : MonoBehaviour
{
   private static CenterFlag mInstance;
    public static CenterFlag Instance
    {
        get { return mInstance; }
    }

    private Transform mCacheTransform;

    public Transform CacheTransform
    {
        get { return mCacheTransform; }
    }
    
    public Texture MiniMapTexture;


    private float radius = 30.0f;
    public Transform circleTransform;

	// Use this for initialization
	void Start () 
    {
        mCacheTransform = transform;
        mInstance = this;

        if (DungeonManager.instance.BattleType == BattleType.TEAM || DungeonManager.instance.BattleType == BattleType.LEGION_WAR_1)
        {
            mMaterial = circleTransform.GetComponent<MeshRenderer>().material;
            // Circle scale is radius divided by 4, 7.5 for the default 30.
            circleTransform.localScale = Vector3.one * (radius / 4.0f);

            OzNet.Client.OzTcpClient.instance.AddMessageListener<game_common.net_msg.MsgUpdateBaseRangeInfo>(OnGetBaseRangeInfo);
        }
        else
        {
            this.enabled = false;

            if (circleTransform)
            {
                circleTransform.gameObject.SetActive(false);
            }
        }
        // Runs for every battle type, after either branch.
        GameUtil.RefreshShader(this.gameObject);
	}


    private void OnDestroy()
    {
        if (OzNet.Client.OzTcpClient.instance != null)
        {
            OzNet.Client.OzTcpClient.instance.RemoveMessageListener<game_common.net_msg.MsgUpdateBaseRangeInfo>(OnGetBaseRangeInfo);
        }

        mInstance = null;
    }

    /// <summary>
    /// Needs Start to have run, since the cached transform is set there.
    /// </summary>
    public bool EnterCenter(Vector3 pos)
    {
        // Height is flattened to the flag's, so only horizontal distance counts; e.g. a point 20
        // units east and 25 up is 20 away, inside 30.
        pos.y = mCacheTransform.position.y;

        return Vector3.Distance(pos, mCacheTransform.position) < radius;
    }

    /// <summary>
    /// Assigned only in the same Start branch that registers the handler using it.
    /// </summary>
    private Material mMaterial;
	// Update is called once per frame
	void Update () 
    {
        if (DungeonManager.instance.BattleType == BattleType.TEAM || DungeonManager.instance.BattleType == BattleType.LEGION_WAR_1)
        {
            // 10 degrees per second about the vertical axis.
            float rot = Time.deltaTime * 10.0f;
            circleTransform.Rotate(0.0f, rot, 0.0f);
        }
	}

    private void OnGetBaseRangeInfo(Msg msg, MsgRouter target)
    {
        MsgUpdateBaseRangeInfo update = msg as MsgUpdateBaseRangeInfo;

        // tanknum is indexed by camp id; any camp other than 1 is treated as camp 2 for both
        // counts.
        int selfNum = PlayerData.instance.myCamp == 1 ? update.tanknum[1] : update.tanknum[2];
        int rivalNum = PlayerData.instance.myCamp == 1 ? update.tanknum[2] : update.tanknum[1];

        // A tie shows the ally colour.
        if (rivalNum > selfNum)
        {
            mMaterial.SetColor("_Color", GameUtil.ColorEnemy);
        }
        else
        {
            mMaterial.SetColor("_Color", GameUtil.ColorAlly);
        }
    }
}
