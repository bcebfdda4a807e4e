// Stand-in of the Tencent Bugly Unity plug-in's static entry (com.tencent.bugly.unity3d.Bugly), written from the game's callers: GameManager, StartController and OzFirstPass hand it exceptions.
using System;
using UnityEngine;

namespace com.tencent.bugly.unity3d
{
    /// <summary>
    /// Crash reporting is not rebuilt: a handled exception is written to the log as an error,
    /// tagged with the app version that the game gave the live BuglyInit (LoginController sets it).
    /// </summary>
    public static class Bugly
    {
        // The BuglyInit that woke most recently; its AppVersionForAndroid tags the reports.
        internal static BuglyInit reporter;

        /// <summary>
        /// Reports a caught exception. A null exception is ignored.
        /// </summary>
        public static void HandleException(Exception e)
        {
            if (e == null)
            {
                return;
            }

            string version = null;
            if (reporter != null)
            {
                version = reporter.AppVersionForAndroid;
            }

            // GameManager's log callback sees this error too; it drops errors within 4 s of the
            // report it is making, so the two do not call each other without end.
            Debug.LogError(string.Format("[Bugly] [{0}] {1}",
                string.IsNullOrEmpty(version) ? "-" : version, e));
        }
    }
}
