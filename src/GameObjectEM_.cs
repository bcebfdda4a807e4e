/*
 * Extension methods for GameObject that attach a child, find a descendant by a slash-separated
 * path, tint all sprites and textures, and set label text. Others list, destroy, detach or set
 * hide flags on the children. The overloads that take a path resolve it first with ExFindChild_,
 * and do nothing or return false when it fails.
 */
using UnityEngine;

//扩展GameObject的方法

public static class GameObjectEM_
{





    public static void ExAttachChild_(this GameObject go, GameObject child, bool resetLocalTransform = true)
    {
        if (go == null)
        {
            return;
        }

        if (child == null || child.transform == null)
        {
            return;
        }

        // Setting the parent keeps the world pose, so the local reset after it places the child at
        // the parent's origin, with unit scale and no rotation.
        child.transform.parent = go.transform;

        child.transform.ExResetLocal_();

    }



    public static GameObject ExFindChild_(this GameObject go, string childPath)
    {
        if (go == null || go.transform == null)
        {
            return null;
        }

        string curTrans = null;
        // Walks one segment per call: for "A/B/C" it finds child "A", then recurses with "B/C",
        // and it returns null as soon as a segment is missing.
        int index = childPath.IndexOf("/");
        if (index == -1)
        {
            curTrans = childPath;
        }
        else
        {
            curTrans = childPath.Substring(0, index);
        }

        Transform curT = go.transform.FindChild(curTrans);
        if (curT == null)
        {
            return null;
        }
        if (index == -1)
        {
            return curT.gameObject;
        }
        else
        {
            return curT.gameObject.ExFindChild_(childPath.Substring(index + 1));
        }
    }

    public static void ExApplyColor_(this GameObject go, Color val)
    {
        if (go == null)
        {
            return;
        }

        // Passing true includes inactive descendants and the object itself, so hidden parts get
        // the tint too.
        UISprite[] sprites = go.GetComponentsInChildren<UISprite>(true);
        foreach (UISprite sprite in sprites)
        {
            sprite.color = val;
        }

        UITexture[] textures = go.GetComponentsInChildren<UITexture>(true);
        foreach (UITexture texture in textures)
        {
            texture.color = val;
        }

    }

    public static void ExSetGray_(this GameObject go, bool val)
    {
        if (val)
        {
            go.ExApplyGray_();
        }
        else
        {
            go.ExClearGray_();
        }
    }

    public static void ExSetGray_(this GameObject go, string childPath, bool val)
    {

        GameObject goChild = go.ExFindChild_(childPath);
        if (goChild != null)
        {
            goChild.ExSetGray_(val);
        }

    }

    public static void ExApplyGray_(this GameObject go)
    {
        if (go != null)
        {
            // Gray is a black tint; ExClearGray_ sets white, which also replaces any other tint
            // set earlier.
            go.ExApplyColor_(Color.black);
        }
    }

    public static void ExApplyGray_(this GameObject go, string childPath)
    {

        GameObject goChild = go.ExFindChild_(childPath);
        if (goChild != null)
        {
            goChild.ExApplyGray_();
        }

    }

    public static void ExClearGray_(this GameObject go)
    {
        if (go != null)
        {
            go.ExApplyColor_(Color.white);
        }
    }

    public static void ExDestroyChildren_(this GameObject go)
    {

        if (go.transform == null)
        {
            return;
        }

        // Children are copied into an array first; Destroy is deferred, so they stay under the
        // parent until later in the frame.
        GameObject[] childs = go.ExGetChildren_();

        int count = childs.Length;
        for (int i = 0; i < count; i++)
        {
            GameObject.Destroy(childs[i]);
        }
    }

    public static GameObject[] ExGetChildren_(this GameObject go)
    {
        if (go.transform == null)
        {
            return null;
        }
        // Returns only the direct children in sibling order, and an empty array when there are
        // none.
        int count = go.transform.childCount;
        GameObject[] childrens = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            childrens[i] = go.transform.GetChild(i).gameObject;
        }
        return childrens;
    }

    /// <summary>
    /// 设置子节点的Label文字
    /// </summary>
    /// <param name="go"></param>
    /// <param name="val"></param>
    public static bool ExSetLableTextInChildren_<T>(this GameObject go, T val)
    {
        // A null val makes it return false; value-type arguments can't be null.
        if (go == null || val == null)
        {
            return false;
        }

        // Uses the first UILabel found, which is the object's own before any descendant's,
        // inactive ones included.
        UILabel label = go.ExGetComponentInChildren_<UILabel>();
        if (label != null)
        {
            label.text = val.ToString();
            return true;
        }
        return false;
    }

    public static bool ExSetLableTextInChildren_<T>(this GameObject go, string childPath, T val)
    {
        GameObject goChild = go.ExFindChild_(childPath);
        if (goChild != null)
        {
            return goChild.ExSetLableTextInChildren_<T>(val);
        }
        return false;
    }

    /// <summary>
    /// Unlike GetComponentInChildren, includeInactive defaults to true here; returns null when
    /// nothing matches.
    /// </summary>
    public static T ExGetComponentInChildren_<T>(this GameObject go, bool includeInactive = true) where T : Component
    {
        T[] results = go.GetComponentsInChildren<T>(includeInactive);
        if (results.Length > 0)
            return results[0];

        return null;
    }

    public static void ExDestroyChildrenImmediate_(this GameObject go)
    {
        // The snapshot matters here: destroying at once while reading children by index would
        // shift the remaining indices.
        GameObject[] childs = go.ExGetChildren_();
        int count = childs.Length;
        for (int i = 0; i < count; i++)
        {
            GameObject.DestroyImmediate(childs[i]);
        }
    }

    /// <summary>
    /// unparent all the children gameobject
    /// </summary>
    /// <param name="go"></param>
    public static void ExDetachChildren_(this GameObject go)
    {
        if (go.transform == null)
        {
            return;
        }

        go.transform.DetachChildren();
    }

    public static void ExSetHideFlagsInChildren_(this GameObject go, HideFlags val)
    {
        // Sets the flag on the object, then recurses depth-first, so every descendant gets the
        // same value.
        go.hideFlags = val;

        GameObject[] children = go.ExGetChildren_();
        foreach (GameObject child in children)
        {
            child.ExSetHideFlagsInChildren_(val);
        }
    }

}
