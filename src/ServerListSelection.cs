/*
 * Binds a UIPopupList to ServerListController. Start copies the controller's non-null server names
 * into the list and selects the current one, and every later change in the list is pushed back as
 * the controller's current server.
 */
using UnityEngine;

/// <summary>
/// Save the last used server. Adjust the UIPopupList's change event to save it.
/// </summary>

[RequireComponent(typeof(UIPopupList))]
public class ServerListSelection : MonoBehaviour
{
    private UIPopupList mList;

    void Start()
    {
        mList = GetComponent<UIPopupList>();
        if (ServerListController.instance != null &&
            ServerListController.instance.serverList != null
            && ServerListController.instance.serverList.Length > 0)
        {
            mList.items.Clear();
            for (int i = 0, imax = ServerListController.instance.serverList.Length; i < imax; ++i)
            {
                string s = ServerListController.instance.serverList[i];
                if (s != null)
                    mList.items.Add(s);
            }
            mList.value = ServerListController.instance.currentServer;
        }
        // The handler is added before the final assignment, so a change event raised by restoring
        // the saved name also reaches the controller; that saved value, or a fixed fallback name,
        // replaces the selection made above.
        EventDelegate.Add(mList.onChange, new EventDelegate.Callback(OnChange));
        string currentServer = PlayerPrefs.GetString("Server", "ceshifu");
        mList.value = currentServer;
    }

    /// <summary>
    /// Save the new environment selection.
    /// </summary>

    private void OnChange()
    {
        if (ServerListController.instance != null)
            ServerListController.instance.currentServer = UIPopupList.current.value;
    }
}
