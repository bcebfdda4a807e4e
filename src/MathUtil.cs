using UnityEngine;

public static class MathUtil
{
    /// <summary>
    /// 返回 from 到 to绕axis轴转过的角度
    /// </summary>
    public static float AngleAroundAxis(Vector3 from, Vector3 to, Vector3 axis)
    {
        // Project the two vectors on to the plane whose normal is axis.
        from -= Vector3.Project(from, axis);
        // After removing the components along the axis, only rotation in the plane perpendicular
        // to axis is measured.
        to -= Vector3.Project(to, axis);

        // Find the angle between the two projections.
        float angle = Vector3.Angle(from, to);

        // If the angle between from and to is 0 or 180, axis and (from x to)
        // will be parallel. Otherwise, the angle from from to to will be
        // left-handed (clockwise) about (from x to), so we will treat it
        // as negative when it is right-handed (counter-clockwise).
        return angle * ((Vector3.Dot(axis, Vector3.Cross(from, to)) < 0) ? -1 : 1);
    }
}
