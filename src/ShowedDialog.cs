/*
 * Runs a timed on-screen notice. Awake sizes the parent UIWidget to a 1136-wide frame with the
 * screen's aspect ratio, and Positon uses that frame to place the notice at one of six corners or
 * edges. Show starts an iTween timer whose completion calls Close. Close resets the state,
 * unregisters the notice from DialogManager under (int)Type, stops its tweens, and either destroys
 * it or returns it to ProtypePool. PositionAdd, called by DialogManager.RefreshPosition, slides
 * the notice by an offset at most MaxTime times.
 */
using UnityEngine;
using System;
using Com.Game.Define;
using Com.Game.Events;
using Com.Game.Data;
using Com.Game.Utils;
using Com.Game.Manager;
using Com.Game.Module;

public class ShowedDialog : MonoBehaviour
{
    private Transform mTrans;
    private GameObject cacheObject;
    private UIWidget mWidget;

    public AlertType Type;

    private bool bShowing = false;

    /// <summary>
    /// Caps the number of PositionAdd calls; UpdateTime 0 marks a notice never shifted, which
    /// RefreshPosition checks.
    /// </summary>
    private const int MaxTime=3;

    private int updateTime = 0;

    /// <summary>
    /// True destroys the object on Close; false despawns it to the pool for reuse.
    /// </summary>
    private bool bNeedDestroy = true;
    /// <summary>
    /// Amount of time to stay visible.
    /// </summary>
    private float dEndTime = 0f;

    private bool updatePostion=false;

    /// <summary>
    /// How the dialog appears and fades.
    /// </summary>

    private DialogFadeType fadeType;

    private UILabel mLabel;

    public int UpdateTime
    {
        get
        {
            return updateTime;
        }
    }

    #region methods

    void Awake()
    {

        mTrans = transform;
        cacheObject = gameObject;
        mWidget = NGUITools.FindInParents<UIWidget>(cacheObject);
        mLabel= this.GetComponentInChildren<UILabel>();

        mWidget.width=1136;
        // Integer arithmetic truncates: a 2340x1080 screen gives 1080*1136/2340 = 524.
        mWidget.height=Screen.height*1136/Screen.width;

 
        bShowing = false;
    }

    public void SetType(AlertType type) {
        this.Type = type;
    }

    public void Show(float dtime, DialogFadeType type = DialogFadeType.ToUp, bool autoDesdroy = true)
    {
        // A zero duration starts no timer, so the notice stays until Close is called elsewhere;
        // the destroy flag is still stored.
        if (dtime != 0f)
        {
            dEndTime = dtime;
            fadeType = type;
        
            if (cacheObject != null)
            {
                // The value runs from 0 to dtime over dtime seconds and OnFadeUpdate ignores it,
                // so the tween serves only as a timer that sends OnFadeComplete to this object at
                // the end.
                iTween.ValueTo(cacheObject, iTween.Hash(
                                                  "from", 0,
                                                  "time", dtime,
                                                  "to", dtime,
                  "onupdate", "OnFadeUpdate",
                  "easetype", iTween.EaseType.linear,
                                                 "oncomplete", "OnFadeComplete",
                                                 "oncompletetarget", cacheObject
                                                  ));
            }
        }

        bNeedDestroy = autoDesdroy;

    }

    void OnFadeUpdate(float value)
    {

    }

    /// <summary>
    /// 淡出结束后销毁dialog
    /// </summary>
    protected void OnFadeComplete()
    {
        Close();

    }

    protected void ResetAll()
    {
        bShowing = false;

        bNeedDestroy = true;

        updateTime = 0;

        dEndTime = 0f;

        updatePostion = false;

        fadeType = DialogFadeType.FromCenter;

    }

    /// <summary>
    /// 关闭当前窗口
    /// </summary>
    public void Close()
    {
        // Unity's overloaded null check returns early when this component's object is already
        // destroyed.
        if (gameObject == null)
        {
            return;
        }

        // Reset before removal so a pooled notice comes back with no timer, no shift count and
        // auto destroy on; the destroy flag is read first.
        bool needDestroy = bNeedDestroy;
        ResetAll();

        // Type must equal the key used in AddAlert, or the notice stays in its list.
        DialogManager.instance.RemoveAlert((int)Type, this);

        if (cacheObject != null)
        {
            // Stops the pending timer so OnFadeComplete can't call Close a second time, and a shift
            // still under way, so a pooled notice doesn't carry it into its next use.
            iTween.Stop(cacheObject);
            TweenPosition vTween = cacheObject.GetComponent<TweenPosition>();
            if (vTween != null)
            {
                vTween.enabled = false;
            }

            if (needDestroy == true)
            {
                Destroy(cacheObject);
            }
            else
            {
                ProtypePool.instance.DespawnObject(cacheObject, ProtypePool.ProtypeType.AlertItem);
            }

        }
    }




    public void Positon(AlertType type)
    {

        if (mWidget == null)
        {
            return;
        }

        Vector3 postion = Vector3.zero;
        UILabel label = null;
        // The label's own bounds give its width, which keeps side-anchored notices with the
        // label's edge 30 units inside the frame.
        Bounds mBound=NGUIMath.CalculateRelativeWidgetBounds(mLabel.cachedTransform) ;
        switch (type)
        {
            // For a 1136x639 frame and a 200-wide label, TOPRIGHT gives x 568-100-30 = 438 and y
            // 319.5-210 = 109.5, and BUTTOM gives y -319.5+30 = -289.5. Types not listed leave
            // (0,0,0).
            case AlertType.TOP:
                postion=new Vector3(0,  mWidget.height * 0.5f-210);
                break;
            case AlertType.BUTTOM:
                postion=new Vector3(0, -mWidget.height * 0.5f+30);
                break;
            case AlertType.TOPRIGHT:
                postion=new Vector3(mWidget.width * 0.5f- mBound.size.x*0.5f-30,  mWidget.height * 0.5f-210);
                break;
            case AlertType.BUTTOMRIGHT:
                postion=new Vector3(mWidget.width * 0.5f-mBound.size.x*0.5f-30, -mWidget.height * 0.5f+30);
                break;
            case AlertType.TOPLEFT:
                postion=new Vector3(-mWidget.width * 0.5f+ mBound.size.x*0.5f+30,  mWidget.height * 0.5f-210);
                break;
            case AlertType.BUTTOMLEFT:
                postion=new Vector3(-mWidget.width * 0.5f+mBound.size.x*0.5f+30,-mWidget.height * 0.5f+30);
                break;
        }
        mTrans.localPosition = postion;
        this.Type = type;
    }

    /// <summary>
    /// Tweens by the offset over 0.1 s from the current spot, or from the end of a shift still
    /// under way, counting each shift toward MaxTime.
    /// </summary>
    public void PositionAdd(Vector3 postion)
    {
        if (mTrans == null || updateTime>=MaxTime)
        {
            return;
        }
        TweenPosition vShift = cacheObject.GetComponent<TweenPosition>();
        Vector3 vDestPotision = (vShift != null && vShift.enabled) ? vShift.to : mTrans.localPosition;
        vDestPotision += postion;
        TweenPosition vTween=TweenPosition.Begin(cacheObject,0.1f,vDestPotision);

        // Flags the label for NGUI to rebuild after the move starts.
        mLabel.MarkAsChanged();

        updateTime ++;
        updatePostion=false;
    }
    #endregion
}
