/*
 * A scroll-list entry that stores either an index or a data object with callback arguments, then
 * passes each update or clear to the matching delegate set by its owner. Unassigned delegates are
 * skipped, and the GameObject and Transform are cached on first use or by Init.
 */
using UnityEngine;

public class UIScrollItem : MonoBehaviour
{
    public delegate void OnSrollItemUpdate(int index);
    public delegate void OnSrollItemUpdateData(object data, EventDelegate.CallbackArg[] callback);
    public delegate void OnSrollItemClear();
    protected GameObject mObject;
    protected Transform mTrans;
    public int Index;
    protected object mData;
    protected EventDelegate.CallbackArg[] mCallback;
    public OnSrollItemUpdate onSrollItemUpdate;
    public OnSrollItemUpdateData onSrollItemUpdateData;
    public OnSrollItemClear onSrollItemClear;
    /// <summary>
    /// Caches gameObject on first read; Init fills the cache up front instead.
    /// </summary>
    public GameObject ObjectData
    {
        get
        {
            if (mObject == null)
            {
                mObject = this.gameObject;
            }

            return mObject;
        }
    }
    public Transform Trans
    {
        get
        {
            if (mTrans == null)
            {
                mTrans = this.transform;
            }

            return mTrans;
        }
    }

    public void Init()
    {
        mObject = this.gameObject;
        mTrans = this.transform;
    }

    public virtual void UpdateData(int index)
    {
        // Set before notifying, so the handler already sees the new Index.
        Index = index;
        if (onSrollItemUpdate != null)
        {
            onSrollItemUpdate(index);
        }
    }
    public virtual void UpdateData(object data,params EventDelegate.CallbackArg[] callback)
    {
        // Stored even with no handler set, so subclasses can still read them.
        mData = data;
        mCallback = callback;
        if (onSrollItemUpdateData != null)
        {
            onSrollItemUpdateData(mData,mCallback);
        }
    }
    /// <summary>
    /// Leaves Index, mData and mCallback unchanged; only the clear handler runs.
    /// </summary>
    public virtual void ClearData()
    {
        if (onSrollItemClear != null)
        {
            onSrollItemClear();
        }
    }
}
