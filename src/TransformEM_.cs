/*
 * Resets a transform's local position, rotation and scale to zero, identity and one. ExSetParent_
 * reparents first, so the reset makes the transform sit at the new parent's origin.
 */
using UnityEngine;

public static class TransformEM_
{


    public static void ExResetLocal_(this Transform transform)
    {
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
        transform.localRotation = Quaternion.identity;

    }

    public static void ExSetParent_(this Transform trans,Transform parentTrans)
    {
        trans.parent = parentTrans;

        trans.localPosition = Vector3.zero;
        trans.localRotation = Quaternion.identity;
        trans.localScale = Vector3.one;
	}





}
