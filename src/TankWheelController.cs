/*
 * Spins each direct child of this object about its local X axis whenever UpdateAnim is called,
 * caching the children on first use.
 */
using UnityEngine;

public class TankWheelController : MonoBehaviour
{
    Transform[] mWheelList;
    public TankWheelController()
    {
    }

    public void UpdateAnim(float speed)
    {
        // Children are collected only once, so any child added or removed later is not turned.
        if (mWheelList == null)
        {
            var trans = base.transform;
            var count = trans.childCount;
            mWheelList = new Transform[count];
            for (int i = 0; i < count; i++)
            {
                mWheelList[i] = trans.GetChild(i);
            }
        }

        if (mWheelList == null || mWheelList.Length == 0)
            return;

        for (int i = 0; i < mWheelList.Length; i++)
        {
            var wheel = mWheelList[i];
            // speed is in degrees per call, not scaled by frame time.
            wheel.Rotate(speed, 0, 0);
        }
    }
}
