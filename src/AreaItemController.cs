/*
 * Shows one server row in the area list. SetAreaInfo fills the label and the last-login marker
 * icon, or hides the whole row when given null. OnHover toggles a highlight object.
 * OnClickAreaItem passes this row's GameObject to the handler the list installed through
 * SetClickHandler, so the list can tell which pooled row was pressed.
 */
using game_common.net_msg;
using UnityEngine;

public class AreaItemController : MonoBehaviour
{
    [SerializeField]
    private UISprite mIcon;

    [SerializeField]
    private UILabel itemText;

    [SerializeField]
    private GameObject mOverBg;

    /// <summary>
    /// Receives the row's own GameObject; until SetClickHandler runs it is null and clicks do
    /// nothing.
    /// </summary>
    private UIEventListener.VoidDelegate clickHandler;

    public void SetClickHandler(UIEventListener.VoidDelegate callback)
    {
        this.clickHandler = callback;
    }

    public void OnClickAreaItem()
    {
        if (this.clickHandler != null)
        {
            this.clickHandler(base.gameObject);
        }
    }

    private void Start()
    {
        if (this.mOverBg != null)
        {
            this.mOverBg.SetActive(false);
        }
    }

    private void OnHover(bool isOver)
    {
        // NGUI's UICamera sends OnHover with true when the pointer enters and false when it
        // leaves, so the highlight shows only while hovered.
        if (this.mOverBg != null)
        {
            this.mOverBg.SetActive(isOver);
        }
    }

    public void SetAreaInfo(ClientAreaInfo areaInfo)
    {
        if (areaInfo == null)
        {
            if (base.gameObject.activeSelf)
            {
                base.gameObject.SetActive(false);
            }
        }
        else
        {
            if (!base.gameObject.activeSelf)
            {
                base.gameObject.SetActive(true);
            }
            ClientAreaInfo lastLoginAreaInfo = GameSceneManager.instance.lastLoginAreaInfo;
            // The marker icon shows only on the row whose areaid equals the last login's, for
            // example both 7; with no last login it stays hidden.
            if (lastLoginAreaInfo == null || lastLoginAreaInfo.areaid != areaInfo.areaid)
            {
                this.mIcon.gameObject.SetActive(false);
            }
            else
            {
                this.mIcon.gameObject.SetActive(true);
            }
            this.SetAreaItem(this.itemText, areaInfo.areaid, areaInfo.name, areaInfo.state);
        }
    }

    private void SetAreaItem(UILabel itemText, uint areaID, string areaName, uint state)
    {
        // AREA_FULL, AREA_NEW and AREA_CLOSE each get a tag and a colour; any other state shows
        // just the id and name in white.
        if (state == GameUtil.AREA_FULL)
        {
            // Each string is the id with a fixed suffix, two spaces and the name; the three tagged
            // states add two more spaces and a tag.
            itemText.text = string.Format("{0}{1}  {2}  {3}", areaID, "服", areaName, "爆满");
            itemText.color = new Color(0.99607843f, 0.40392157f, 0.11764706f);
        }
        else if (state == GameUtil.AREA_NEW)
        {
            itemText.text = string.Format("{0}{1}  {2}  {3}", areaID, "服", areaName, "新区");
            itemText.color = new Color(0.5411765f, 0.8901961f, 0.7647059f);
        }
        else if (state == GameUtil.AREA_CLOSE)
        {
            itemText.text = string.Format("{0}{1}  {2}  {3}", areaID, "服", areaName, "维护");
            itemText.color = new Color(0.38431373f, 0.68235296f, 0.9254902f);
        }
        else
        {
            itemText.text = string.Format("{0}{1}  {2}", areaID, "服", areaName);
            itemText.color = new Color(1f, 1f, 1f);
        }
    }
}
