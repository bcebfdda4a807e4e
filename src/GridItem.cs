using UnityEngine;

/// <summary>
/// One recycled cell of a CustomGrid. The grid calls Init once when it builds the cell, then
/// ClearData and SetData each time the cell is bound to another row. A plain GridItem (the grid adds
/// one to a cell that has none) only keeps its place; subclasses draw the row.
/// </summary>
public class GridItem : MonoBehaviour
{
    private GameObject mCacheGameObject;
    private Transform mCacheTransform;

    public GameObject cacheGameObject
    {
        get
        {
            if (mCacheGameObject == null)
            {
                mCacheGameObject = gameObject;
            }
            return mCacheGameObject;
        }
    }

    public Transform cacheTransform
    {
        get
        {
            if (mCacheTransform == null)
            {
                mCacheTransform = transform;
            }
            return mCacheTransform;
        }
    }

    /// <summary>
    /// Caches the object and transform the grid moves every time it rebinds the cell.
    /// </summary>
    public void Init()
    {
        mCacheGameObject = gameObject;
        mCacheTransform = transform;
    }

    /// <summary>
    /// Shows one data row; the grid never passes null here.
    /// </summary>
    public virtual void SetData(object data)
    {
    }

    /// <summary>
    /// Forgets the row shown, before the cell is bound again.
    /// </summary>
    public virtual void ClearData()
    {
    }
}
