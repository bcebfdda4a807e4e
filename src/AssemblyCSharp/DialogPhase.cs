using UnityEngine;

namespace AssemblyCSharp
{
    /// <summary>
    /// Empty type; the phases used for fading live in WindowFadeColor.DialogPhase.
    /// </summary>
    public class DialogPhase
    {
    }
}
