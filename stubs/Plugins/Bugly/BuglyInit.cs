// Stand-in of the Tencent Bugly Unity plug-in's BuglyInit MonoBehaviour, written from the game's callers: BuglyInstance derives from it and calls base.Awake(), LoginController sets AppVersionForAndroid.
using UnityEngine;

/// <summary>
/// The component that starts crash reporting when it wakes. Here it only makes itself the
/// reporter that Bugly.HandleException tags with AppVersionForAndroid.
/// </summary>
public class BuglyInit : MonoBehaviour
{
    /// <summary>
    /// The version name the reports carry; the game sets it once the SDK tells it the version.
    /// </summary>
    public string AppVersionForAndroid;

    protected virtual void Awake()
    {
        com.tencent.bugly.unity3d.Bugly.reporter = this;
    }
}
