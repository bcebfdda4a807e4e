/*
 * Shows and hides a panel by toggling its child named "Offset" rather than the object itself, so
 * this component stays active while the panel is hidden. Visiable and UnVisiable fire
 * VisiableChange only on a real change of state, and subclasses override the view hooks for tab
 * switches.
 */
using UnityEngine;

public class BaseUIControl : MonoBehaviour 
{
    protected GameObject mOffset = null;
    protected Transform mTrans = null;
    protected int iLocalSubview;
    private bool bVisiable = false;
    private bool bIsInit = false;

    private bool bCanVisiable = true;

    protected void Awake()
    {
        Init();
    }

    private void Init()
    {
        // Init runs from Awake and also from Visiable and UnVisiable, so those work even if called
        // before Awake; this flag turns repeat calls into no-ops.
        if (bIsInit)
        {
            return;
        }

        mTrans = this.transform;
        var offset = mTrans.FindChild("Offset");
        if (offset == null)
        {
            // Without an Offset child the panel can never be shown, and IsVisiable stays false.
            bCanVisiable = false;
            
        }
        else
        {
            mOffset = offset.gameObject;
        }

        NGUITools.SetActive(mOffset, false);
        bIsInit = true;
    }

    /// <summary>
    /// 界面 设置Active为true
    /// </summary>
    public virtual void Visiable()
    {
        Init();
        if (bCanVisiable == true && IsVisiable == false)
        {
            bVisiable = true;
            NGUITools.SetActive(mOffset, true);
            VisiableChange(true);
        }
    }


    /// <summary>
    /// 界面 设置Active为false
    /// </summary>
    public virtual void UnVisiable()
    {
        Init();
        if (bCanVisiable == true &&  IsVisiable == true)
        {
            bVisiable = false;
            // The callback runs before Offset is deactivated, the reverse of the order in
            // Visiable, so subclasses still see active content while hiding.
            VisiableChange(false);
            NGUITools.SetActive(mOffset, false);
        }        
    }

    /// <summary>
    /// 界面状态改变回调
    /// </summary>
    /// <param name="value"></param>
    protected virtual void VisiableChange(bool value)
    {

    }

    /// <summary>
    /// 获取当前界面是否active状态
    /// </summary>
    public bool IsVisiable
    {
        get
        {
            if (bCanVisiable)
            {
                bool bActive = NGUITools.GetActive(mOffset);

                // The flag and Offset's active state must both be true, so hiding Offset from
                // elsewhere makes this false.
                return bActive && bVisiable;
            }
            return false;
            
        }
    }

    /// <summary>
    /// 切换页签
    /// </summary>
    /// <param name="view"></param>
    public virtual void UpdateView(int view)
    {
    }
   /// <summary>
    /// 切换子页签
    /// </summary>
    /// <param name="subview"></param>
    public virtual void UpdateSubView(int subview)
    {
        this.iLocalSubview = subview;
    }

}
