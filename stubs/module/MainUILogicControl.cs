// Stand-in of the hot-update module's MainUILogicControl: MainUIStartControl adds it by name to the main
// screen. Its duties that the shell implies: the view registry starts listening to Notice.OnSwitchToView
// (ViewManager.Initalize has no other caller) and the main screen is the current view; the currency
// prompts' OK (Notice.OnShowShopView, PlayerData.cs:302/349, no listener in src) opens the shop view.
using UnityEngine;

public class MainUILogicControl : MonoBehaviour
{
    void Start()
    {
        ViewManager.instance.Initalize();
        Notice.OnSwitchToView.Fire(ViewManager.MAIN_VIEW);
        Notice.OnShowShopView.Listen(OnShowShopView);
    }

    void OnDestroy()
    {
        Notice.OnShowShopView.Release(OnShowShopView);
    }

    /// <summary>
    /// The shop on the prompt's tab (1 diamonds, 2 gold), kept in the registry's sub view.
    /// </summary>
    void OnShowShopView(bool show, int tab)
    {
        if (!show)
            return;
        ViewManager.instance.iSubView = tab;
        Notice.OnSwitchToView.Fire(ViewManager.SHOP_VIEW);
    }
}
