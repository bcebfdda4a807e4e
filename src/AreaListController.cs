/*
 * Drives the server-selection list. On the first show it builds a fixed pool of AreaShowNum rows,
 * laid out two per line, and one tab for each AreaShowNum servers. Every show selects the last
 * tab, which asks GameSceneManager for that group's areas; OnGetAreaInfo then fills the pooled
 * rows and hides the unused ones. Clicking a row passes the current group index and the row index
 * to SetSelectedArea: on success mShowEnterCallback runs, otherwise an alert appears. The
 * last-login row is refreshed on each show.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;

public class AreaListController : LoginPanelAnim
{
    public GameObject AreaGroupItemPfb;

    public GameObject AreaItemPfb;

    public UITable groupItemContainer;

    public GameObject areaItemContainer;

    [SerializeField]
    private AreaItemController lastAreaText;

    /// <summary>
    /// Group index of the last OnGetAreaInfo response; it is paired with a row index in
    /// SetSelectedArea.
    /// </summary>
    private uint mCurrentIndex;

    private List<GameObject> mAreaGroupItemList;

    /// <summary>
    /// Fixed pool of AreaShowNum rows, reused for every group instead of being rebuilt.
    /// </summary>
    private GameObject[] mAreaItemList;

    private bool mIsInit;

    private Action mShowEnterCallback;

    public void SetShowEnterCallback(Action callback)
    {
        this.mShowEnterCallback = callback;
    }

    protected override void OnShow()
    {
        // Rows and tabs are built once; later shows only reselect the last group.
        if (!this.mIsInit)
        {
            this.mIsInit = true;
            this.InitAreaItem();
            this.InitAreaGroupItem();
        }
        uint totalAreaCount = GameSceneManager.instance.totalAreaCount;
        uint areaShowNum = GameSceneManager.instance.AreaShowNum;
        // The rounded-up group count less one gives the last group; with 25 servers and 10 per group
        // it is 2.
        // AreaShowNum must not be zero.
        int lastGroupIndex = (int)((totalAreaCount + areaShowNum - 1) / areaShowNum) - 1;
        // With no servers the formula gives (0 + 10 - 1) / 10 - 1 = -1, so no tab is selected.
        if (lastGroupIndex >= 0 && lastGroupIndex < this.mAreaGroupItemList.Count)
        {
            this.OnClickAreaGroupItem(this.mAreaGroupItemList[lastGroupIndex]);
        }
        if (GameSceneManager.instance.selectedAreaInfo != null)
        {
            ClientAreaInfo lastLoginAreaInfo = GameSceneManager.instance.lastLoginAreaInfo;
            this.lastAreaText.SetAreaInfo(lastLoginAreaInfo);
        }
        else
        {
            this.lastAreaText.SetAreaInfo(null);
        }
    }

    private void OnClickAreaGroupItem(GameObject obj)
    {
        for (int i = 0; i < this.mAreaGroupItemList.Count; i++)
        {
            GameObject groupItem = this.mAreaGroupItemList[i];
            AreaGroupItemController groupCtl = groupItem.GetComponent<AreaGroupItemController>();
            // Tabs are matched by reference, and the clicked tab's list position is the group
            // index that is requested.
            if (obj == groupItem)
            {
                groupCtl.Selected(true);
                this.UpdateAreaItem(i);
            }
            else
            {
                groupCtl.Selected(false);
            }
        }
    }

    private void OnClickAreaItem(GameObject obj)
    {
        for (int i = 0; i < this.mAreaItemList.Length; i++)
        {
            GameObject areaItem = this.mAreaItemList[i];
            if (obj == areaItem)
            {
                // The group comes from mCurrentIndex, the last response received. A click made
                // before a new group's reply arrives therefore uses the previous group.
                if (GameSceneManager.instance.SetSelectedArea(this.mCurrentIndex, i))
                {
                    if (this.mShowEnterCallback != null)
                    {
                        this.mShowEnterCallback();
                    }
                }
                else
                {
                    // A false result shows a timed alert at the top and does not call the enter
                    // callback.
                    Dialog.Alert("服务器维护中，请选择其它服务器!", Color.white, AlertType.TOP, DialogFadeType.ToUp, 3f);
                }
            }
        }
    }

    private void InitAreaGroupItem()
    {
        uint totalAreaCount = GameSceneManager.instance.totalAreaCount;
        uint areaShowNum = GameSceneManager.instance.AreaShowNum;
        uint groupCount = (totalAreaCount + areaShowNum - 1) / areaShowNum;
        this.mAreaGroupItemList = new List<GameObject>();
        // The group count rounds up, so 25 servers in groups of 10 gives tabs 1-10, 11-20, 21-25.
        for (int i = 0; i < (int)groupCount; i++)
        {
            // For i = 2 with 10 per group, firstArea is 21 and lastArea is 30 before the clamp.
            long firstArea = i * (int)areaShowNum + 1;
            long lastArea = (i + 1) * (int)areaShowNum;
            if (lastArea > totalAreaCount)
            {
                lastArea = totalAreaCount;
            }
            GameObject groupItem = UnityEngine.Object.Instantiate(this.AreaGroupItemPfb) as GameObject;
            NGUITools.AddChild(this.groupItemContainer.gameObject, groupItem.transform);
            UIEventListener.Get(groupItem).onClick = new UIEventListener.VoidDelegate(this.OnClickAreaGroupItem);
            this.mAreaGroupItemList.Add(groupItem);
            UILabel label = groupItem.GetComponentInChildren<UILabel>();
            // A tab covering one server, such as 21 of 21, shows a single id instead of a range.
            if (firstArea != lastArea)
            {
                label.text = string.Format("{0}{1} - {2}{3}", firstArea, "服", lastArea, "服");
            }
            else
            {
                label.text = string.Format("{0}{1}", firstArea, "服");
            }
        }
        // Setting repositionNow and calling Reposition lays the new tabs out in the table at once.
        this.groupItemContainer.repositionNow = true;
        this.groupItemContainer.Reposition();
    }

    private void InitAreaItem()
    {
        uint areaShowNum = GameSceneManager.instance.AreaShowNum;
        this.mAreaItemList = new GameObject[(int)areaShowNum];
        float x = 50f;
        float y = -40f;
        for (int i = 0; i < (int)areaShowNum; i++)
        {
            GameObject areaItem = UnityEngine.Object.Instantiate(this.AreaItemPfb) as GameObject;
            NGUITools.AddChild(this.areaItemContainer, areaItem.transform);
            // Rows go two per line: x alternates between 50 and 330, and y drops by 70 after each
            // pair, so the third row sits at (50, -110).
            areaItem.transform.localPosition = new Vector3(x, y, 0f);
            this.mAreaItemList[i] = areaItem;
            AreaItemController areaCtl = areaItem.GetComponent<AreaItemController>();
            areaCtl.SetClickHandler(new UIEventListener.VoidDelegate(this.OnClickAreaItem));
            // Rows start hidden; SetAreaInfo shows only those that are given data.
            areaItem.SetActive(false);
            x += 280f;
            if ((i + 1) % 2 == 0)
            {
                x = 50f;
                y -= 70f;
            }
        }
    }

    private void UpdateAreaItem(int index)
    {
        // The reply reaches OnGetAreaInfo, which records its index as the current group.
        GameSceneManager.instance.GetAreaInfo((uint)index, new GameSceneManager.AreaInfoDelegate(this.OnGetAreaInfo));
    }

    private void OnGetAreaInfo(uint index, MsgResponseAreaInfo info, uint areaCount)
    {
        this.mCurrentIndex = index;
        int count = info.info.Count;
        ClientAreaInfo selectedAreaInfo = GameSceneManager.instance.selectedAreaInfo;
        for (int i = 0; i < this.mAreaItemList.Length; i++)
        {
            GameObject areaItem = this.mAreaItemList[i];
            AreaItemController areaCtl = areaItem.GetComponent<AreaItemController>();
            // Rows past the response count get null and hide. For example, a last group of 5
            // servers with 10 rows hides rows 5 to 9.
            if (i < count)
            {
                ClientAreaInfo areaInfo = info.info[i];
                areaCtl.SetAreaInfo(areaInfo);
            }
            else
            {
                areaCtl.SetAreaInfo(null);
            }
        }
    }
}
