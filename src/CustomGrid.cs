/*
 * Shows a list of arbitrary data objects inside a CustomScrollView found in the parents, by
 * recycling a small fixed pool of GridItem cells. Awake sizes the pool to the number of cells that
 * fit in the panel plus one, then clones them from the Item template. Whenever the scroll position
 * changes on the chosen axis, Validate works out the first visible data index and rebinds the
 * pooled cells to consecutive data. AddItem, UpdateItem and ClearItem change the data list, then
 * rebind the cells and recompute the scroll bounds so the view can scroll over the full count.
 */
using System.Collections.Generic;
using UnityEngine;

public class CustomGrid : UIWidgetContainer
{
    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    public int cellHeight = 60;

    public int cellWidth = 700;

    [SerializeField]
    protected GameObject Item;

    public Arrangement arrangement;
    
    private float mHeight;
    private float mWidth;
    private int mMaxLine;
    private GridItem[] mCellList;
    private CustomScrollView mDrag;
    private List<object> mDataList;

    /// <summary>
    /// Local position given to cells without data; its y is one cell length in both arrangements.
    /// </summary>
    private Vector3 defaultVec;

    /// <summary>
    /// Last scroll position seen on each axis; Update calls Validate only when the current position
    /// differs.
    /// </summary>
    private float mLastY = -1f;
    private float mLastX = -1f;

    public GridItem[] CellList
    {
        get
        {
            return mCellList;
        }
    }

    private void Awake()
    {
        mDataList = new List<object>();

        defaultVec = new Vector3(0, (arrangement == Arrangement.Vertical) ? cellHeight : cellWidth, 0);

        // Awake needs a CustomScrollView in the parents, and the panel size read here fixes the
        // pool size for the grid's lifetime.
        mDrag = NGUITools.FindInParents<CustomScrollView>(gameObject);
        mHeight = mDrag.panel.height;
        mWidth = mDrag.panel.width;
        
        if(arrangement == Arrangement.Vertical)
        {
            // Example: panel height 400 and cellHeight 60 give ceil(6.67) + 1 = 8 cells; the extra
            // cell covers the row that is partly scrolled into view.
            mMaxLine = Mathf.CeilToInt(mHeight / cellHeight) + 1;
        }
        else
        {
            mMaxLine = Mathf.CeilToInt(mWidth / cellWidth) + 1;
        }
        
        mCellList = new GridItem[mMaxLine];

        CreateItem();
    }

    private void Update()
    {
        if(arrangement == Arrangement.Vertical)
        {
            if(mDrag.transform.localPosition.y != mLastY)
            {
                Validate();
                mLastY = mDrag.transform.localPosition.y;
            }
        }
        else
        {
            if(mDrag.transform.localPosition.x != mLastX)
            {
                Validate();
                mLastX = mDrag.transform.localPosition.x;
            }
        }
    }

    /// <summary>
    /// Builds bounds from the grid origin to count cells along the axis and hands them to the
    /// scroll view, then refreshes the scrollbars and pulls the content back inside the new bounds.
    /// </summary>
    private void UpdateBounds(int count)
    {
        Vector3 v = new Vector3();

        if(arrangement == Arrangement.Vertical)
        {
            v.x = -transform.localPosition.x;
            v.y = transform.localPosition.y - count * cellHeight;
            v.z = transform.localPosition.z;

            Bounds b = new Bounds(v, Vector3.one);


            b.Encapsulate(transform.localPosition);

            mDrag.bounds = b;
        }
        else
        {
            v.x = transform.localPosition.x + count * cellWidth;
            v.y = transform.localPosition.y;
            v.z = transform.localPosition.z;

            Bounds b = new Bounds(v, Vector3.one);
            
            b.Encapsulate(transform.localPosition);

            mDrag.bounds = b;
        }

        mDrag.UpdateScrollbars(true);
        mDrag.RestrictWithinBounds(true);
    }

    public void AddItem(object data)
    {
        mDataList.Add(data);
        Validate();
        UpdateBounds(mDataList.Count);
    }

    public void UpdateItem(object[] data)
    {
        if (data != null && mDataList != null)
        {
            if (mDataList == null)
            {
                mDataList = new List<object>();
            }
            mDataList.Clear();

            // Every cell is hidden first; Validate then re-enables only the cells that receive
            // data.
            foreach (GridItem item in mCellList)
            {
                item.cacheGameObject.SetActive(false);
            }
            for (int i = 0; i < data.Length; i++)
            {
                mDataList.Add(data[i]);
            }
            Validate();
            UpdateBounds(mDataList.Count);
        }
    }

    public void ClearItem()
    {
        // With an already empty list nothing is hidden or recalculated. Otherwise Validate parks
        // every cell and the bounds shrink to the origin.
        if (mDataList != null && mDataList.Count > 0)
        {
            mDataList.Clear();

            foreach (GridItem item in mCellList)
            {
                item.cacheGameObject.SetActive(false);
            }
            Validate();

            UpdateBounds(mDataList.Count);
        }
        if (mDataList == null)
        {
            mDataList = new List<object>();
        }

    }

    public void Validate()
    {
        // Scrolling shifts the panel's local position: vertical scrolling raises y and horizontal
        // scrolling lowers x. Negative offsets clamp to 0.
        Vector3 vec = mDrag.panel.transform.localPosition;

        float value = Mathf.Max((arrangement == Arrangement.Vertical)? vec.y : -vec.x, 0);

        // Example: panel y 130 with cellHeight 60 gives first index sv = 2. With 8 cells and 20
        // items, items 2..9 are bound, and item 5 is placed at y = -300.
        int sv = Mathf.FloorToInt(value / ((arrangement == Arrangement.Vertical) ? cellHeight : cellWidth));
        
        int mr = Mathf.Min(mDataList.Count, sv + mMaxLine);

        int count = 0;
        // Slot count maps to data index sv + count, so the same cell shows different data after
        // each scroll.
        for(int i = sv; i < sv + mMaxLine; i ++)
        {
            GridItem item = mCellList[count];

            if (i < mr)
            {
                item.ClearData();
                item.SetData(mDataList[i]);
                
                Vector3 vec2;

                if (arrangement == Arrangement.Vertical)
                {
                    vec2 = new Vector3(0, i * -cellHeight, 0);
                }
                else
                {
                    vec2 = new Vector3(i * cellWidth, 0, 0);
                }
                
                item.cacheTransform.localPosition = vec2;
                item.cacheGameObject.SetActive(true);
            }
            else
            {
                // Slots past the end of the data are only moved to defaultVec here, not
                // deactivated.
                item.transform.localPosition = defaultVec;
            }
            count++;
        }
    }

    private void CreateItem()
    {
        // Each clone is parented under the grid, starts inactive and gets a GridItem if the
        // template lacks one. The template is then deactivated so only clones show.
        for (int i = 0; i < mMaxLine; i++)
        {
            GameObject obj = GameObject.Instantiate(this.Item) as GameObject;
            obj.transform.parent = this.transform;
            obj.transform.localScale = Vector3.one;
            obj.SetActive(false);
            obj.name = "Item" + i;
            GridItem item = obj.GetComponent<GridItem>();
            if (item == null)
            {
                item = obj.AddComponent<GridItem>();
            }
            item.Init();
            mCellList[i] = item;
        }
        NGUITools.SetActive(this.Item, false);
    }
}
