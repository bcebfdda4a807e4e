/*
 * Shows one guild post slot. Set fills the member's name and combat value, hides the State marker
 * and places a pooled tank model under the given parent. Clear returns that tank to the pool and
 * shows a vacant placeholder. Clicking fires a player-detail notice with the stored member's id
 * whenever a member is set.
 */
using UnityEngine;
using game_common.net_msg;

public class LegionPostItem : MonoBehaviour 
{
    [SerializeField]
    UILabel Name;
    [SerializeField]
    UISprite Tank;
    [SerializeField]
    UILabel Combat;
    [SerializeField]
    GameObject State;

    Transform mParent;
    GameObject mTank;
    GameObject mCombact;
    GuildMember mMember;

    void OnDestroy()
    {
        base.StopAllCoroutines();
    }

    void OnClick()
    {
        if(mMember != null)
        {
            Notice.OnViewPlayerDetailInfo.Fire(mMember.playerid);
        }
    }
    
    public void Set(GuildMember member,Transform parent)
    {
        this.SetEx(member, parent);
    }

    void SetEx(GuildMember member, Transform parent)
    {
        this.mMember = member;
        // A null member is stored, but the current labels and tank are left as they are.
        if(member != null)
        {
            if(null == mCombact)
            {
                // Combat's parent holds the combat display; whichever of Set or Clear runs first
                // caches it.
                mCombact = Combat.transform.parent.gameObject;
            }
            NGUITools.SetActive(mCombact, true);

            Name.text = member.name;
            Combat.text = member.fighting_capacity.ToString(); ;
            NGUITools.SetActive(State, false);
            mParent = parent;
            mTank = PoolManager.Instance.CreateTank((int)member.tank_type, false);
            if (null != mTank)
            {
                NGUITools.SetActive(mTank, true);
                mTank.transform.parent = mParent;
                mTank.transform.localPosition = Vector3.zero;
                mTank.transform.localRotation = Quaternion.identity;
                // Reset to identity local values so the model sits at the parent's origin with no
                // rotation and unit scale.
                mTank.transform.localScale = Vector3.one * 1;
                // LAYER_TANK makes the tank render for the post view; it is reset to LAYER_DEFAULT
                // before the tank goes back to the pool.
                NGUITools.SetLayer(mTank, GameUtil.LAYER_TANK);
            }
        }
    }

    public void Clear()
    {
        if (null != mTank)
        {
            NGUITools.SetLayer(mTank, GameUtil.LAYER_DEFAULT);
            PoolManager.DestroyTank(mTank);
            mTank = null;
        }
        // Combat is reset to 0 and then its parent is hidden, so the zero stays invisible until
        // Set shows it again.
        Name.text = "空缺";
        Combat.text = "0";
        NGUITools.SetActive(State, true);
        
        if(null == mCombact)
        {
            mCombact = Combat. transform.parent.gameObject;
        }
        NGUITools.SetActive(mCombact, false);
        base.StopAllCoroutines();
    }
}
