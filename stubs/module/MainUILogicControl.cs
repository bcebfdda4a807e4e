// Stand-in of the hot-update module's MainUILogicControl: MainUIStartControl adds it by name to the main
// screen. Its one duty that the shell implies: the view registry starts listening to Notice.OnSwitchToView
// (ViewManager.Initalize has no other caller) and the main screen is the current view.
using UnityEngine;

public class MainUILogicControl : MonoBehaviour
{
    void Start()
    {
        ViewManager.instance.Initalize();
        Notice.OnSwitchToView.Fire(ViewManager.MAIN_VIEW);
    }
}
