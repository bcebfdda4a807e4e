/*
 * Takes a redeem code typed by the player and enables the exchange button only for exactly seven
 * letters or digits. The code is sent to the server as MsgExchangeCode, and OnResponseExchangeCode
 * then shows an error or clears the input.
 */
using UnityEngine;

public class ExchangeCode : MonoBehaviour {

    private const int CODE_LENGTH = 7;

    [SerializeField]
    private UIInput CodeInput;

    [SerializeField]
    private UIButton Exchange;

    [SerializeField]
    private GameObject ExceptInfo;
    [SerializeField]
    private UILabel Message;


    void Awake()
    {
        Exchange.onClick.Add(new EventDelegate(ExchangeAction));
        CodeInput.onChange.Add(new EventDelegate(OnInputNameChanged));
        // The button starts disabled and tinted black until a full, valid code is typed.
        Exchange.isEnabled = false;
        NGUITools.ApplySpriteColor(Exchange.gameObject, Color.black);
    }

    public void ExchangeAction()
    {
        Dialog.ShowWaiting(string.Empty, 10);
        var u = OzNet.Client.OzTcpClient.instance;
        var msg = new game_common.net_msg.MsgExchangeCode();
        msg.code = CodeInput.value;

        u.SendMsg(msg);
        AudioManager.instance.Play("Common/Click", false);
    }

    void OnInputNameChanged()
    {
        string content = CodeInput.value;
        // Cuts the input to CODE_LENGTH characters, so "ABCDEFGHI" becomes "ABCDEFG", and writes
        // it back into the field.
        while (content.Length > CODE_LENGTH)
        {
           content = content.Substring(0, content.Length - 1);
        }
        CodeInput.value = string.Empty + content;

        if (IsValid(content))
        {
            NGUITools.SetActive(ExceptInfo,false);
            // A valid code shorter than 7 characters keeps the button off without showing an
            // error.
            Exchange.isEnabled = content.Length == CODE_LENGTH ? true : false;
        }
        else
        {
            NGUITools.SetActive(ExceptInfo, true);
            Message.text = "兑换失败,兑换码已兑换过或者不存在，请检查兑换码后再操作!";
            Exchange.isEnabled = false;
        }

        if (Exchange.isEnabled)
        {
            NGUITools.ApplySpriteColor(Exchange.gameObject, Color.white);
        }
        else
        {
            NGUITools.ApplySpriteColor(Exchange.gameObject, Color.black);
        }
    }

    /// <summary>
    /// 输入合法性检查
    /// </summary>
    /// <returns></returns>
    bool IsValid(string input)
    {
        // Empty input counts as valid, so the error stays hidden while the field is cleared.
        if (string.IsNullOrEmpty(input))
            return true;
        //替换成去掉[A-Z][a-z][0-9]的值
        string regex = @"[A-Za-z0-9]";
        System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(regex);
        // Strips every ASCII letter and digit; anything left over marks the input invalid, e.g.
        // "AB-1" leaves "-".
        string result = r.Replace(input, string.Empty);
        return result.Length == 0;
    }

    public void Clear()
    {
        CodeInput.value = string.Empty;
        NGUITools.SetActive(ExceptInfo, false);
    }

    public void OnResponseExchangeCode(game_common.net_msg.MsgExchangeCode response)
    {

        // Any ret other than 1 is a failure. A ret of 1, or a null response, clears the input and
        // the error.
        if (response != null && response.ret != 1)
        {
            NGUITools.SetActive(ExceptInfo, true);
            Message.text = "兑换失败,兑换码已兑换过或者不存在,或该类兑换码已兑换过!";
        }
        else
        {
            CodeInput.value = string.Empty;
            NGUITools.SetActive(ExceptInfo, false);
        }
    }
}
