/*
 * Keeps the game's popups under NGUI from one static class: ordinary windows, queued windows,
 * effect windows, short alerts, waiting and reconnect overlays, and stacked message boxes.
 * ShowWindow registers each window it shows in mDictionaryDialog under a new id from mDialogID.
 * ShowWindowEx queues a window in mMapCacheWindows while another is registered. OnDialogCallback
 * is stored as each entry's destroy callback. It removes the entry, lowers the modal count and
 * fades out the shared modal layer when no modal window remains. It then shows the next queued
 * window once the registry is empty. Containers tagged "Popup", "PopupEx", "Alert" and "MsgBox"
 * are found or created on first use, and prefabs come from PrefabPool, or from Resources where a
 * fallback exists.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class Dialog
{
    /// <summary>
    /// Cached parent for alert items. After CreateAlertPanel runs it points at the 1136x640 "Table"
    /// widget, not at the tagged panel, so every alert item is parented to that widget.
    /// </summary>
    static protected GameObject AlertPanel;

    /// <summary>
    /// Registry of windows shown through ShowWindow, keyed by ids from mDialogID. IsShowWindow,
    /// CloseWindow, IsShowingWindow and HasTheSameMessageDialog all scan it, and OnDialogCallback
    /// removes entries from it.
    /// </summary>
    static protected Dictionary<int, DIALOG_INFO> mDictionaryDialog = new Dictionary<int, DIALOG_INFO>();
    /// <summary>
    /// Non-null while the reconnect overlay is up. ShowWaiting and ShowReconnect both return at
    /// once in that state.
    /// </summary>
    static ShowedDialog Reconnect = null;
    /// <summary>
    /// Current waiting overlay. ShowWindow closes it before showing any window.
    /// </summary>
    public static ShowedDialog Waiting = null;
    /// <summary>
    /// One counter shared by ShowWindow, ShowWindowEx and ShowEffectWindow, so ids in the registry
    /// and in the queue come from a single increasing sequence.
    /// </summary>
    static int mDialogID = 0;
    /// <summary>
    /// Incremented by ShowWindow for each modal window, decremented in OnDialogCallback, and forced
    /// to zero by ClearAllWindow. IsModal reads it as greater than zero.
    /// </summary>
    static int mModalNum = 0;


    private static event Action mOnDialogShow;
    /// <summary>
    /// Public wrapper over a private event, so outside code can subscribe but only this class
    /// raises it. It is raised at the end of ShowWindow, after the new window has been registered.
    /// </summary>
    public static event Action On_DialogShow
    {
        add
        {
            mOnDialogShow += value;
        }

        remove
        {
            mOnDialogShow -= value;
        }
    }

    public static void PopUp(GameObject obj)
    {
        // Parents obj under the "PopupEx" container. On first use it builds that container as a
        // panel named "PopUpPanel" with a tagged widget child under an existing UIRoot. Windows
        // placed here are never registered, so IsShowWindow, IsModal and the queue ignore them.
        // Unlike ShowWindow, this method does not create a UIRoot when none is found.
        var f_go = GameObject.FindGameObjectWithTag("PopupEx");
        if (f_go == null)
        {
            var f_uiroot = UnityEngine.Object.FindObjectOfType<UIRoot>();

            var f_uiPanel = NGUITools.AddChild<UIPanel>(f_uiroot.gameObject);
            f_uiPanel.depth = 5;
            f_uiPanel.name = "PopUpPanel";

            var f_uiWidget = NGUITools.AddChild<UIWidget>(f_uiPanel.gameObject);
            f_uiWidget.name = "PopUpContainer";
            f_uiWidget.tag = "PopupEx";

            f_go = f_uiWidget.gameObject;
        }

        NGUITools.AddChild(f_go, obj.transform);
    }

    // 是否有正在显示的窗口
    public static bool IsShowWindow
    {
        // Counts only registered windows. Windows waiting in the ShowWindowEx queue do not make
        // this true.
        get { return mDictionaryDialog.Count > 0; }
    }

    // 正模态显示窗口
    public static bool IsModal
    {
        get { return mModalNum > 0; }
    }

    // 缓存预制列表
    static Dictionary<int, DIALOG_INFO> mMapCacheWindows = new Dictionary<int, DIALOG_INFO>();

    // 关闭全部窗口
    public static void ClearAllWindow(bool clearAll = false)
    {
        // Asks each registered window to close with DialogState.Close and drops the whole queue.
        // With clearAll it also empties the registry. Without it, the registry keeps any entry
        // that the window's own closing does not remove.
        foreach (var dialog in mDictionaryDialog.Values)
        {
            var win = dialog.mWindow;
            if (win != null)
            {
                win.CloseWindow(DialogState.Close);
            }
        }
        mMapCacheWindows.Clear();
        if (clearAll)
        {
            mDictionaryDialog.Clear();
        }
        // Reset in both cases. If registered modal entries remain and later pass through
        // OnDialogCallback, the count drops below zero.
        mModalNum = 0;
    }

    /// <summary>
    /// Created lazily in ShowMessageBox. Its Count is passed to MessageBox.Init, and each box's
    /// destroy handler removes that box by ID.
    /// </summary>
    static Dictionary<int, MessageBox> mMessageBoxDic = null;

    // 显示小窗口
    public static void ShowWindowEx(GameObject window, bool center = true, bool modal = false, DialogFadeType type = DialogFadeType.FromCenter, DialogCallbackFun callback = null, bool modalClickable = true, bool autoDestroy = true)
    {
        // A null window is ignored without queueing anything.
        if (window == null)
            return;

        // While any window is registered, this one is queued instead of shown. It is neither
        // activated nor reparented here. OnDialogCallback later passes the saved options to
        // ShowWindow once the registry empties.
        if (IsShowWindow)
        {
            var win = window.GetComponent<CustomWindow>();
            if (win == null)
            {
                win = window.AddComponent<CustomWindow>();
            }

            var winTransform = window.transform;

            var dlg = new DIALOG_INFO();
            dlg.mWindow = win;
            dlg.mId = mDialogID++;
            dlg.center = center;
            dlg.modal = modal;
            dlg.mDestroyCallback = OnDialogCallback;
            dlg.mCallback = callback;
            dlg.modalClickable = modalClickable;
            dlg.autoDestroy = autoDestroy;
            dlg.mFadeType = type;
            // Size of the combined widget bounds under the window, relative to its own transform,
            // measured while the window is still where the caller left it.
            dlg.mWindwoSize = NGUIMath.CalculateRelativeWidgetBounds(winTransform).size;

            win.mDialogInfo = dlg;

            // Dictionary.Add throws on a duplicate key. The id comes straight from the increasing
            // counter, so each key is new.
            mMapCacheWindows.Add(dlg.mId, dlg);
        }
        else
        {
            ShowWindow(window, center, modal, type, callback, modalClickable, autoDestroy);
        }
    }

    public static void CloseWindow(GameObject window, DialogState state = DialogState.Cancel)
    {
        // Closes every registered entry whose CustomWindow sits on this GameObject, passing the
        // caller's state.
        foreach (var dialog in mDictionaryDialog.Values)
        {
            var win = dialog.mWindow;

            if (win != null && win.gameObject == window)
            {
                win.CloseWindow(state);
            }
        }

        // 删除窗口后，如果还有窗口则继续显示
        if (DebugConfig.definedZL())
        {
            // Under DebugConfig.definedZL(), ShowWindow hides earlier windows instead of closing
            // them. This block reactivates and fades in the first other registered window
            // enumerated, so a hidden window comes back when the top one closes.
            if (mDictionaryDialog.Count > 0)
            {
                foreach (var dialog in mDictionaryDialog.Values)
                {
                    var win = dialog.mWindow;
                    // Unity's bool conversion of win.gameObject is false for a destroyed object,
                    // so entries whose windows were just destroyed are skipped. The closed window
                    // itself is excluded by reference.
                    if (win != null && win.gameObject && win.gameObject != window)
                    {
                        win.gameObject.SetActive(true);
                        win.WindowFadeIn();
                        break;
                    }
                }
            }
        }
    }

    // 显示效果窗口,用于显示特效
    public static void ShowEffectWindow(GameObject window, bool center = true, DialogFadeType type = DialogFadeType.FromCenter)
    {
        // Shows a window for visual effect only. It is parented and faded in but never registered,
        // does not change mModalNum and does not close other windows. Its DIALOG_INFO has no
        // destroy callback, but it still takes an id from mDialogID.
        if (window != null)
        {
            NGUITools.SetActive(window, true);

            var win = window.GetComponent<CustomWindow>();
            if (win == null)
            {
                win = window.AddComponent<CustomWindow>();
            }

            var winTransform = window.transform;

            var popup = GameObject.FindGameObjectWithTag("Popup");
            if (popup != null)
            {
                Transform modalLayer = popup.transform.Find(GameUtil.UI_POP_MODAL);
                // When the container exists but has no layer named GameUtil.UI_POP_MODAL, a
                // PopModal instance is added at widget depth 0, renamed, and left inactive.
                // FadeModalLayer can later find it by that name instead of creating another.
                if (modalLayer == null)
                {
                    var prefabPool = PrefabPool.instance;
                    GameObject prefab = null;
                    if (prefabPool != null)
                    {
                        prefab = prefabPool.GetPrefabByKeyName("CommonUI/PopModal");
                    }
                    else
                    {
                        prefab = Resources.Load<GameObject>("CommonUI/PopModal");
                    }

                    var go = NGUITools.AddChild(popup, prefab);
                    GameUtil.RefreshShader(go);

                    var modalLayerWidget = go.GetComponent<UIWidget>();
                    if (modalLayerWidget != null)
                    {
                        modalLayerWidget.depth = 0;
                    }

                    if (go != null)
                    {
                        modalLayer = go.transform;
                        modalLayer.name = GameUtil.UI_POP_MODAL;
                        NGUITools.SetActive(modalLayer.gameObject, false);
                    }
                }

                NGUITools.AddChild(popup, winTransform);
                NGUITools.SetActive(winTransform.gameObject, true);
            }
            // 没有弹出窗口先弹出容器
            else
            {
                // With no container, a UIRoot is created if none exists, then a depth-100 panel
                // with a widget named "Container" tagged "Popup". This branch adds no modal layer.
                var uiroot = UnityEngine.Object.FindObjectOfType<UIRoot>();
                if (uiroot == null)
                {
                    var uiGo = NGUITools.CreateUI(false);
                    uiroot = uiGo.GetComponent<UIRoot>();
                }

                var uiPanel = NGUITools.AddChild<UIPanel>(uiroot.gameObject);
                uiPanel.depth = 100;

                var uiWidget = NGUITools.AddChild<UIWidget>(uiPanel.gameObject);
                uiWidget.name = "Container";
                uiWidget.tag = "Popup";

                popup = uiWidget.gameObject;

                NGUITools.AddChild(popup, winTransform);
                NGUITools.SetActive(winTransform.gameObject, true);
            }

            var dlg = new DIALOG_INFO();
            dlg.mWindow = win;
            dlg.mId = mDialogID++;
            dlg.modal = false;
            dlg.mDestroyCallback = null;
            dlg.mCallback = null;
            dlg.mCheckCallback = null;
            dlg.autoDestroy = true;
            dlg.mFadeType = type;
            dlg.mWindwoSize = NGUIMath.CalculateRelativeWidgetBounds(winTransform).size;
            win.mDialogInfo = dlg;

            win.WindowFadeIn();
        }
    }

    // 显示窗口    
    public static void ShowWindow(GameObject window, bool center = true, bool modal = false, DialogFadeType type = DialogFadeType.FromCenter, DialogCallbackFun callback = null, bool modalClickable = true, bool autoDestroy = true, DialogCheckCallbackFun checkCallback = null, Vector3 position = new Vector3(), bool closeOtherWins = false)
    {
        if (Waiting != null)
        {
            CloseWaiting();
        }

        if (window != null)
        {
            NGUITools.SetActive(window, true);
            // Moves the whole window hierarchy to GameUtil.LAYER_UI, the same layer used for the
            // alert, wait and message box panels.
            NGUITools.SetLayer(window, GameUtil.LAYER_UI);

            var win = window.GetComponent<CustomWindow>();
            if (win == null)
            {
                win = window.AddComponent<CustomWindow>();
            }

            var winTransform = window.transform;

            var popup = GameObject.FindGameObjectWithTag("Popup");
            if (popup != null)
            {
                // Called for non-modal windows too. With modal false it fades out or hides the
                // shared layer.
                var modalLayer = FadeModalLayer(modal);
                if (modalLayer != null)
                {
                    if (modal)
                    {
                        // When modalClickable is false, as in ShowMessage and ShowCheckMessage,
                        // the layer is still shown but is not handed to the window through
                        // SetModal.
                        if (modalClickable)
                            win.SetModal(modalLayer.gameObject);
                    }
                }

                NGUITools.AddChild(popup, winTransform);
                NGUITools.SetActive(winTransform.gameObject, true);
            }
            // 没有弹出窗口先弹出容器
            else
            {
                var uiroot = UnityEngine.Object.FindObjectOfType<UIRoot>();
                if (uiroot == null)
                {
                    var uiGo = NGUITools.CreateUI(false);
                    uiroot = uiGo.GetComponent<UIRoot>();
                }

                var uiPanel = NGUITools.AddChild<UIPanel>(uiroot.gameObject);
                uiPanel.depth = 50;

                var uiWidget = NGUITools.AddChild<UIWidget>(uiPanel.gameObject);
                uiWidget.name = "Container";
                uiWidget.tag = "Popup";

                popup = uiWidget.gameObject;
                // The new container gets a PopModal instance with its shaders refreshed.
                // FadeModalLayer then looks up the layer by the name GameUtil.UI_POP_MODAL.
                var prefabPool = PrefabPool.instance;
                GameObject go = null;
                if (prefabPool != null)
                    go = NGUITools.AddChild(popup, PrefabPool.instance.GetPrefabByKeyName("CommonUI/PopModal"));
                else
                    go = NGUITools.AddChild(popup, (GameObject)Resources.Load("CommonUI/PopModal", typeof(GameObject)));

                GameUtil.RefreshShader(go);

                var modalLayer = FadeModalLayer(modal);
                if (modalLayer != null)
                {
                    if (modal)
                    {
                        if (modalClickable)
                            win.SetModal(modalLayer.gameObject);
                    }
                }

                NGUITools.AddChild(popup, winTransform);
                NGUITools.SetActive(winTransform.gameObject, true);
            }

            // The new window is not in the registry yet, so only older windows are affected. They
            // are closed with DialogState.Close when closeOtherWins is set or definedZL is off;
            // otherwise they are only deactivated so CloseWindow can bring one back.
            if (mDictionaryDialog.Count > 0)
            {
                foreach (var dlg in mDictionaryDialog.Values)
                {
                    var dialogWin = dlg.mWindow;

                    if (closeOtherWins || !DebugConfig.definedZL())
                    {
                        dialogWin.CloseWindow(DialogState.Close);
                    }
                    else
                    {
                        if (dialogWin != null && dialogWin.gameObject != null)
                        {
                            dialogWin.gameObject.SetActive(false);
                        }
                    }
                }
            }

            // Counted before registration. OnDialogCallback undoes this when the entry leaves the
            // registry.
            if (modal)
            {
                mModalNum++;
            }

            var dl = new DIALOG_INFO();
            dl.mName = win.gameObject.name;
            dl.mWindow = win;
            dl.mId = mDialogID++;
            dl.modal = modal;
            dl.mDestroyCallback = OnDialogCallback;
            dl.mCallback = callback;
            dl.mCheckCallback = checkCallback;
            dl.autoDestroy = autoDestroy;
            dl.mFadeType = type;
            // Measured after reparenting and activation, so the bounds reflect the window as
            // shown.
            dl.mWindwoSize = NGUIMath.CalculateRelativeWidgetBounds(winTransform).size;

            win.mDialogInfo = dl;
            win.Position = position;
            win.WindowFadeIn();

            // Registration follows WindowFadeIn. Subscribers to On_DialogShow, raised next,
            // therefore see IsShowWindow as true and this window in IsShowingWindow.
            mDictionaryDialog.Add(dl.mId, dl);
            if (mOnDialogShow != null)
                mOnDialogShow();
        }
    }

    /// <summary>
    /// Finds the child named GameUtil.UI_POP_MODAL under the "Popup" container, creating it from
    /// the PopModal prefab at widget depth 0 if missing. It activates the layer, then calls FadeIn
    /// or FadeOut when a FadeModalLayer component is present, or otherwise sets the active state
    /// directly from modal. Every caller here finds or creates the container first, because the
    /// return reads modalLayer.gameObject.
    /// </summary>
    static GameObject FadeModalLayer(bool modal = false)
    {
        var popup = GameObject.FindGameObjectWithTag("Popup");
        Transform modalLayer = null;
        if (popup != null)
        {
            modalLayer = popup.transform.Find(GameUtil.UI_POP_MODAL);
            if (modalLayer == null)
            {
                var prefabPool = PrefabPool.instance;
                GameObject prefab = null;
                if (prefabPool != null)
                {
                    prefab = PrefabPool.instance.GetPrefabByKeyName("CommonUI/PopModal");
                }
                else
                {
                    prefab = Resources.Load<GameObject>("CommonUI/PopModal");
                }

                var go = NGUITools.AddChild(popup, prefab);

                var modalLayerWidget = go.GetComponent<UIWidget>();
                if (modalLayerWidget != null)
                {
                    modalLayerWidget.depth = 0;
                }

                modalLayer = go.transform;
                modalLayer.name = GameUtil.UI_POP_MODAL;
            }
            // Activated first so the fade component's FadeIn or FadeOut runs on an active object.
            // Without that component, modal false deactivates it again just below.
            NGUITools.SetActive(modalLayer.gameObject, true);

            if (modalLayer != null)
            {
                var fade = modalLayer.GetComponent<FadeModalLayer>();
                if (fade != null)
                {
                    if (modal)
                    {
                        fade.FadeIn();
                    }
                    else
                    {
                        fade.FadeOut();
                    }
                }
                else
                {
                    if (modal)
                    {
                        NGUITools.SetActive(modalLayer.gameObject, true);
                    }
                    else
                    {
                        NGUITools.SetActive(modalLayer.gameObject, false);
                    }
                }
            }
        }
        return modalLayer.gameObject;
    }

    /// <summary>
    /// Destroy callback stored by ShowWindow and ShowWindowEx. Example: modal A is registered and B
    /// is queued; closing A drops mModalNum from 1 to 0, destroys A if autoDestroy, removes it and
    /// fades out the layer. The registry is now empty, so B leaves the queue and goes through
    /// ShowWindow under a new id.
    /// </summary>
    static void OnDialogCallback(DIALOG_INFO dialogInfo)
    {
        if (dialogInfo != null)
        {
            // Only entries still in the registry are processed, so a repeated call for the same
            // entry cannot lower mModalNum twice.
            if (mDictionaryDialog.ContainsKey(dialogInfo.mId))
            {
                if (dialogInfo.modal)
                {
                    mModalNum--;
                }

                if (dialogInfo.autoDestroy)
                {

                    var win = dialogInfo.mWindow;
                    NGUITools.Destroy(win.gameObject);
                }

                mDictionaryDialog.Remove(dialogInfo.mId);

                // Compared with zero or less because ClearAllWindow can reset the count while
                // modal entries remain, after which their decrements go negative.
                if (mModalNum <= 0)
                {
                    var popup = GameObject.FindGameObjectWithTag("Popup");
                    if (popup != null)
                    {
                        var modalLayer = FadeModalLayer(false);
                    }
                }
            }

            // An entry queued by ShowWindowEx is dropped here, so a queued window destroyed before
            // it was shown is never shown later.
            if (mMapCacheWindows.ContainsKey(dialogInfo.mId))
                mMapCacheWindows.Remove(dialogInfo.mId);

            if (mMapCacheWindows.Count <= 0 && mModalNum <= 0)
            {
                var popup = GameObject.FindGameObjectWithTag("Popup");
                if (popup != null)
                {
                    var modalLayer = FadeModalLayer(false);
                }
            }
        }

        // Also reached with a null dialogInfo, which skips all cleanup but can still show a queued
        // window.
        if (!IsShowWindow)
        {
            // Only the first queued entry enumerated is shown per call. The loop breaks right
            // after Remove, so the changed dictionary is never enumerated further.
            foreach (var dialog in mMapCacheWindows.Values)
            {
                mMapCacheWindows.Remove(dialog.mId);
                ShowWindow(dialog.mWindow.gameObject, dialog.center, dialog.modal, dialog.mFadeType, dialog.mCallback, dialog.modalClickable, dialog.autoDestroy);
                break;
            }
        }
    }

    //提示信息 
    public static void Alert(string message)
    {
        // Text already in DialogManager's mCacheMessage is not shown again. The overload repeats
        // this check, so other callers are filtered too.
        if (DialogManager.instance.mCacheMessage.Contains(message)) return;
        Alert(message, Color.white, AlertType.CENTER);
    }

    //提示信息 
    public static void Alert(string message, Color color, AlertType position = AlertType.CENTER, DialogFadeType direct = DialogFadeType.ToUp, float time = 3.0f)
    {
        if (DialogManager.instance.mCacheMessage.Contains(message)) return;
        var uiroot = UnityEngine.Object.FindObjectOfType<UIRoot>();
        if (uiroot != null)
        {
            var popup = GameObject.FindGameObjectWithTag("Popup");

            if (popup != null)
            {
                // The alert panel goes under the "Popup" container when one exists, otherwise
                // under the UIRoot. CreateAlertPanel only uses this parent when it builds the
                // panel for the first time.
                CreateAlertPanel(popup);
            }
            else
            {
                CreateAlertPanel(uiroot.gameObject);
            }

            DialogManager.instance.RefreshPosition((int)position, new Vector3(0, 50f), true);
            GameObject go = ProtypePool.instance.SpawnObject(ProtypePool.ProtypeType.AlertItem);
            NGUITools.SetActive(go, true);
            go.transform.parent = AlertPanel.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            go.transform.localRotation = Quaternion.identity;

            if (go != null)
            {
                var view = go.GetComponent<ShowedDialog>();
                if (view == null)
                {
                    view = go.AddComponent<ShowedDialog>();
                }

                var label = go.GetComponentInChildren<UILabel>();
                if (label != null)
                {
                    label.text = message;
                    label.color = color;
                }

                var sp = go.GetComponentInChildren<UISprite>();
                if (sp != null)
                {
                    var lblBounds = NGUIMath.CalculateAbsoluteWidgetBounds(label.cachedTransform);
                    // Background sprite widened to the label's bounds plus 10. For example, a
                    // label 183.4 wide gives CeilToInt 184, so the sprite width is 194.
                    sp.width = Mathf.CeilToInt(lblBounds.size.x) + 10;
                }

                view.Positon(position);
                view.Show(time, direct, false);

                DialogManager.instance.AddAlert((int)position, view);
            }
        }
    }

    /// <summary>
    /// Runs only while AlertPanel is null. It reuses an object tagged "Alert" or creates a
    /// depth-900 panel under root, then adds a 1136x640 "Table" widget with UIWidgetAdapter and
    /// points AlertPanel at it. If that widget is destroyed, Unity's null check makes the next call
    /// add a fresh one.
    /// </summary>
    static void CreateAlertPanel(GameObject root)
    {
        if (AlertPanel == null)
        {
            AlertPanel = GameObject.FindGameObjectWithTag("Alert");
            if (AlertPanel == null)
            {
                UIPanel go = NGUITools.AddChild<UIPanel>(root);
                go.depth = 900;
                go.tag = "Alert";
                go.name = "AlerPanel";
                AlertPanel = go.gameObject;
                AlertPanel.layer = GameUtil.LAYER_UI;
                UIWidget tw = NGUITools.AddChild<UIWidget>(AlertPanel);
                tw.width = 1136;
                tw.height = 640;
                AlertPanel = tw.gameObject;
                AlertPanel.AddComponent<UIWidgetAdapter>();
                AlertPanel.layer = GameUtil.LAYER_UI;
                AlertPanel.name = "Table";
            }
            else
            {
                UIWidget tw = NGUITools.AddChild<UIWidget>(AlertPanel);
                tw.width = 1136;
                tw.height = 640;
                AlertPanel = tw.gameObject;
                AlertPanel.AddComponent<UIWidgetAdapter>();
                AlertPanel.layer = GameUtil.LAYER_UI;
                AlertPanel.name = "Table";
            }
        }
    }
    // 显示等待
    public static void ShowWaiting(string message = "", float time = float.MaxValue)
    {
        if (Reconnect != null)
            return;

        CloseWaiting();

        var popup = GameObject.FindGameObjectWithTag("Popup");
        if (popup != null)
        {
            // GameObject.Find searches the whole scene by name and only finds active objects, so a
            // "WaitPanel" made by ShowReconnect is reused with its depth of 911.
            var panel = GameObject.Find("WaitPanel");
            if (panel == null)
            {
                var uipanel = NGUITools.AddChild<UIPanel>(popup.gameObject);
                uipanel.depth = 910;
                uipanel.name = "WaitPanel";

                panel = uipanel.gameObject;
                panel.layer = GameUtil.LAYER_UI;

                uipanel.cachedTransform.localPosition = new UnityEngine.Vector3(0, 0, 0);
            }

            GameObject waiting = null;
            var prefabPool = PrefabPool.instance;
            if (prefabPool != null)
                waiting = NGUITools.AddChild(panel, PrefabPool.instance.GetPrefabByKeyName("CommonUI/Waiting"));
            else
                waiting = NGUITools.AddChild(panel, (GameObject)Resources.Load("CommonUI/Waiting", typeof(GameObject)));

            if (waiting != null)
            {
                var view = waiting.GetComponent<ShowedDialog>();
                if (view == null)
                {
                    view = waiting.AddComponent<ShowedDialog>();
                }

                var label = waiting.GetComponentInChildren<UILabel>();
                // The Waiting prefab must contain a UILabel, because its text is set without a
                // null check.
                label.text = message;

                var lblWriteEffect = waiting.GetComponent<UILabelWriteEffect>();
                if (lblWriteEffect != null)
                {
                    // An empty message shows StringUtil.SYST_DOING through the write effect;
                    // otherwise the effect writes the given message.
                    if (string.IsNullOrEmpty(message))
                    {
                        lblWriteEffect.Content = StringUtil.SYST_DOING;
                    }
                    else
                    {
                        lblWriteEffect.Content = message;
                    }
                }

                view.Show(time, DialogFadeType.None, true);

                // Stored only after Show, so CloseWaiting and ShowWindow can close it later.
                Waiting = view;
            }
        }
    }

    public static void CloseWaiting()
    {
        // Clearing the reference after Close makes repeated calls do nothing.
        if (Waiting != null)
        {
            Waiting.Close();
            Waiting = null;
        }
    }

    // 显示重连提示框
    public static void ShowReconnect(string message = "重连中")
    {
        if (Reconnect != null)
            return;

        CloseWaiting();

        CloseReconnect();

        var popup = GameObject.FindGameObjectWithTag("Popup");
        if (popup != null)
        {
            var panel = GameObject.Find("WaitPanel");
            if (panel == null)
            {
                var uipanel = NGUITools.AddChild<UIPanel>(popup.gameObject);
                uipanel.depth = 911;
                uipanel.name = "WaitPanel";

                panel = uipanel.gameObject;
                panel.layer = GameUtil.LAYER_UI;

                uipanel.cachedTransform.localPosition = new UnityEngine.Vector3(0, 0, 0);
            }

            GameObject waiting = null;
            var prefabPool = PrefabPool.instance;
            if (prefabPool != null)
                waiting = NGUITools.AddChild(panel, PrefabPool.instance.GetPrefabByKeyName("CommonUI/ReconnectGame"));
            else
                waiting = NGUITools.AddChild(panel, (GameObject)Resources.Load("CommonUI/ReconnectGame", typeof(GameObject)));

            if (waiting != null)
            {
                var view = waiting.GetComponent<ShowedDialog>();
                if (view == null)
                {
                    view = waiting.AddComponent<ShowedDialog>();
                }

                var label = waiting.GetComponentInChildren<UILabel>();
                label.text = message;

                var lblWriteEffect = waiting.GetComponent<UILabelWriteEffect>();
                if (lblWriteEffect != null)
                {
                    // With an empty message the write effect gets the empty text. With a non-empty
                    // message the effect is disabled, so the label keeps the plain text set above.
                    if (string.IsNullOrEmpty(message))
                    {
                        lblWriteEffect.Content = message;
                    }
                    else
                    {
                        lblWriteEffect.enabled = false;
                    }
                }
                // Shown for int.MaxValue seconds, so it stays until CloseReconnect.
                view.Show(int.MaxValue, DialogFadeType.None, true);
                Reconnect = view;
            }
        }
    }

    // 关闭重连提示框
    public static void CloseReconnect()
    {
        if (Reconnect != null)
        {
            Reconnect.Close();
            Reconnect = null;
        }
    }

    //询问框
    public static void ShowMessage(string message, string title = "提示", DialogCallbackFun callback = null, String OkLabel = "确定", String CancelLabel = "取消")
    {
        if (HasTheSameMessageDialog(message))
        {
            return;
        }

        if (!string.IsNullOrEmpty(message))
        {
            GameObject window = null;
            GameObject prefab = null;
            // Called either by PrefabPool when the prefab loads or directly below when a prefab
            // comes back at once. The window == null check ensures at most one instance when both
            // happen.
            Action<object> loadCallback = delegate (object data)
            {
                prefab = data as GameObject;

                if (prefab != null && window == null)
                {
                    window = UnityEngine.Object.Instantiate(prefab) as GameObject;
                    // Modal with modalClickable false. The labels are filled after ShowWindow has
                    // registered the window and started its fade-in.
                    ShowWindow(window, modal: true, callback: callback, modalClickable: false);

                    GameUtil.RefreshShader(window);

                    var messageView = window.GetComponent<MessageWindow>();
                    messageView.OKLabel = OkLabel;
                    messageView.CancelLabel = CancelLabel;
                    messageView.Content = message;
                    // A null title falls back to the default text.
                    messageView.Title = (title == null) ? "提示" : title;
                }
            };
            var prefabPool = PrefabPool.instance;
            if (prefabPool != null)
                prefab = PrefabPool.instance.GetPrefabByKeyName("CommonUI/DialogMessage", loadCallback);
            else
                prefab = Resources.Load("CommonUI/DialogMessage", typeof(GameObject)) as GameObject;

            if (prefab != null)
            {
                loadCallback(prefab);
            }
        }
    }

    static void OnLoadMessageBox(object data)
    {
    }

    // 带复选款窗口
    public static void ShowCheckMessage(string message, string title = "提示", DialogCheckCallbackFun callback = null, String OkLabel = "确定", String CancelLabel = "取消")
    {
        if (!string.IsNullOrEmpty(message))
        {
            GameObject window = null;
            GameObject prefab = null;
            Action<object> loadCallback = delegate (object data)
            {
                prefab = data as GameObject;

                if (prefab != null && window == null)
                {
                    window = UnityEngine.Object.Instantiate(prefab) as GameObject;
                    ShowWindow(window, modal: true, callback: null, modalClickable: false, checkCallback: callback);

                    GameUtil.RefreshShader(window);

                    var messageView = window.GetComponent<CheckWindow>();

                    if (messageView == null)
                    {
                        messageView = window.AddComponent<CheckWindow>();
                    }

                    messageView.OKLabel = OkLabel;
                    messageView.CancelLabel = CancelLabel;
                    messageView.Content = message;
                    messageView.Title = title;
                }
            };
            prefab = PrefabPool.instance.GetPrefabByKeyName("CommonUI/DialogCheck", loadCallback);

            if (prefab != null)
            {
                loadCallback(prefab);
            }
        }
    }

    /// <summary>
    /// Single CommonAward instance, created on first use and reused by later calls.
    /// </summary>
    static CommonAward mCommonAward = null;
    /// <summary>
    /// Null args return at once. The first call loads and instantiates the CommonAward prefab,
    /// directly or through the pool callback, then runs onLogicExcute. Later calls run it
    /// immediately.
    /// </summary>
    public static void ShowCommonAward(object[] args)
    {
        if (args == null)
            return;

        System.Action onLogicExcute = delegate ()
        {
            if (mCommonAward == null)
            {
                return;
            }

            NGUITools.SetActive(mCommonAward.cacheGameObject, true);
            ShowEffectWindow(mCommonAward.cacheGameObject, true, DialogFadeType.FromCenter);

            // With fewer than three arguments the window is still shown but Set is never called.
            if (args.Length < 3)
            {
                return;
            }

            var awardJson = "{\"data\":[";
            var tmpStrLst = new BetterList<string>();
            // 三个参数一组 itemtype count id
            for (int i = 0, imax = args.Length; i < imax; i += 3)
            {
                // Values are joined by ToString without escaping. For example, args {1, 100, 2001}
                // produce {"data":[{"item":"1","num":"100","id":"2001"}]}.
                tmpStrLst.Add("{\"item\":\"" + args[i] + "\",\"num\":\"" + args[i + 1] + "\",\"id\":\"" + args[i + 2] + "\"}");
            }

            var awardStr = string.Join(",", tmpStrLst.ToArray());
            awardJson += awardStr + "]}";

            mCommonAward.Set(awardJson);
        };

        if (mCommonAward == null)
        {
            GameObject prefab = null;
            GameObject go = null;
            Action<object> cb = delegate (object data)
            {
                prefab = data as GameObject;
                if (go == null && prefab != null)
                {
                    go = UnityEngine.Object.Instantiate(prefab) as GameObject;
                    GameUtil.RefreshShader(go);
                    mCommonAward = go.GetComponent<CommonAward>();
                    if (mCommonAward == null)
                    {
                        mCommonAward = go.AddComponent<CommonAward>();
                    }

                    onLogicExcute();
                }
            };
            prefab = PrefabPool.instance.GetPrefabByKeyName("CommonUI/CommonAward", cb);

            if (prefab != null)
            {
                cb(prefab);
            }

            return;
        }

        onLogicExcute();
    }

    static GameObject MsgBoxPanel = null;
    /// <summary>
    /// Needs a UIRoot. MsgBoxPanel ends up as a UITable named "Table": five columns laid out
    /// downward with padding 5 at local (-200, 260, 0), inside a 1136x640 widget under a depth-40
    /// panel tagged "MsgBox". The box is reparented into it with its transform reset, and the table
    /// is repositioned.
    /// </summary>
    public static void ShowMessageBox(GameObject box, DialogCallbackFun callback, MEG_BOX_TYPE type, bool destroy = false)
    {
        var uiroot = UnityEngine.Object.FindObjectOfType<UIRoot>();
        UITable table = null;

        if (uiroot != null)
        {
            if (MsgBoxPanel == null)
            {
                MsgBoxPanel = GameObject.FindGameObjectWithTag("MsgBox");
                if (MsgBoxPanel == null)
                {
                    var uipanel = NGUITools.AddChild<UIPanel>(uiroot.gameObject);
                    uipanel.depth = 40;
                    uipanel.tag = "MsgBox";
                    uipanel.name = "MsgBoxPanel";
                    MsgBoxPanel = uipanel.gameObject;
                    MsgBoxPanel.layer = GameUtil.LAYER_UI;
                    var go = NGUITools.AddChild<UIWidget>(MsgBoxPanel);
                    go.width = 1136;
                    go.height = 640;
                    go.cachedGameObject.AddComponent<UIWidgetAdapter>();
                    table = NGUITools.AddChild<UITable>(go.cachedGameObject);
                    MsgBoxPanel = table.gameObject;
                    table.columns = 5;
                    table.direction = UITable.Direction.Down;
                    table.padding = new Vector2(5, 5);
                    MsgBoxPanel.name = "Table";
                    MsgBoxPanel.layer = GameUtil.LAYER_UI;
                    MsgBoxPanel.transform.localPosition = new Vector3(-200, 260, 0);
                }

                // When the panel is found by tag, a missing table is built under it in the same
                // shape as above.
                table = MsgBoxPanel.GetComponentInChildren<UITable>();
                if (table == null)
                {
                    var go = NGUITools.AddChild<UIWidget>(MsgBoxPanel);
                    go.width = 1136;
                    go.height = 640;
                    go.cachedGameObject.AddComponent<UIWidgetAdapter>();
                    table = NGUITools.AddChild<UITable>(go.cachedGameObject);
                    MsgBoxPanel = table.gameObject;
                    table.columns = 5;
                    table.direction = UITable.Direction.Down;
                    table.padding = new Vector2(5, 5);
                    MsgBoxPanel.name = "Table";
                    MsgBoxPanel.layer = GameUtil.LAYER_UI;
                    MsgBoxPanel.transform.localPosition = new Vector3(-200, 260, 0);
                }
            }

            // On later calls the cached MsgBoxPanel is the table object itself, so this lookup
            // finds the component on it.
            if (table == null)
            {
                table = MsgBoxPanel.GetComponentInChildren<UITable>();
            }
            var boxxxx = box.transform;
            boxxxx.parent = MsgBoxPanel.transform;
            boxxxx.localPosition = Vector3.zero;
            boxxxx.localRotation = Quaternion.identity;
            boxxxx.localScale = Vector3.one;

            table.Reposition();
            var msgBox = box.GetComponent<MessageBox>();
            if (msgBox == null)
            {
                msgBox = box.AddComponent<MessageBox>();
            }

            int toltal = 0;
            if (mMessageBoxDic == null)
            {
                mMessageBoxDic = new Dictionary<int, MessageBox>();
            }
            toltal = mMessageBoxDic.Count;

            // Init receives the current number of tracked boxes, the destroy flag and the type.
            msgBox.Init(toltal, destroy, type);
            msgBox.onDialogCallbackFun = callback;
            // Captures this call's table, so a destroyed box removes its ID and the remaining
            // boxes are laid out again to close the gap.
            msgBox.onDestroyBox = delegate (MessageBox box1)
            {
                if (mMessageBoxDic.ContainsKey(box1.ID))
                {
                    mMessageBoxDic.Remove(box1.ID);
                }

                table.Reposition();
            };
        }
    }

    /// <summary>
    /// True only for a window registered through ShowWindow. Queued windows from ShowWindowEx and
    /// effect windows return false.
    /// </summary>
    public static bool IsShowingWindow(GameObject win)
    {
        if (win == null)
        {
            return false;
        }

        var cWin = win.GetComponent<CustomWindow>();
        if (cWin == null)
        {
            return false;
        }

        foreach (var val in mDictionaryDialog.Values)
        {
            if (val.mWindow == cWin)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Exact string match against the Content of each registered window that is a MessageWindow.
    /// Other window types are skipped.
    /// </summary>
    private static bool HasTheSameMessageDialog(string msg)
    {
        foreach (var val in mDictionaryDialog.Values)
        {
            MessageWindow mw = val.mWindow as MessageWindow;
            if (mw == null)
            {
                continue;
            }
            if (mw.Content == msg)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Looks up the "GameText" row for errcode cast to int and uses its "desc" text as a format
    /// string. For example, "Need {0} gold" with param {50} alerts "Need 50 gold". An unknown code
    /// shows nothing, and string.Format throws if desc names more placeholders than param holds.
    /// </summary>
    public static void AlertServerErrorCode(uint errcode, params object[] param)
    {
        var gameText = DataConfigProxy.instance.GetInstance("GameText", (int)errcode);
        if (gameText == null)
        {
            return;
        }

        var mark = DataConfigProxy.instance.Get<string>("desc", gameText);
        var msg = string.Format(mark, param);

        Alert(msg);
    }
}
