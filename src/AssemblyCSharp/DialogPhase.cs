using UnityEngine;

namespace AssemblyCSharp
{
    /// <summary>
    /// Empty type; the fading phases are the DialogPhase enums of BaseFadeWindow, PropertyControl
    /// and WindowFadeColor.
    /// </summary>
    public class DialogPhase
    {
    }
}
