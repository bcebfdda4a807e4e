/*
 * Shows a battle invitation that puts the inviter's name in yellow, underlined NGUI markup, and
 * reports whether the notice checkbox is ticked.
 */
using UnityEngine;

public class BattleNoticeControl : MonoBehaviour
{
    [SerializeField]
    private UILabel Message;
    [SerializeField]
    private UIToggle CheckNotice;

    public void Set(string name)
    {
        if (Message != null)
        {
            Message.text = string.Format("指挥官[u][FFFF00]{0}[-][/u]邀请你激情战场，是否同意?",name);
        }
    }

    public bool IsCheckNotice {
        get{
            return CheckNotice.value;
        }
    }
}
