/*
 * Shows a debug label with the number of network messages read in the last 5-second window and the
 * game's FPS, and logs any frame that took over 50 ms.
 */
using UnityEngine;
using System.Collections;
using OzNet.Client;

public class ShowFPSController : MonoBehaviour {
    UILabel label;
    uint m_iCurMsgCount = 0;
    uint m_iLastMsgCount = 0;
    float m_fLastTime = 0;
    void Start() {
        label = GetComponent<UILabel>();
        StartCoroutine(MsgCount());
        m_fLastTime = Time.realtimeSinceStartup;
    }

    IEnumerator MsgCount() {
        while (true) {
            // The count is the difference of two samples, e.g. 150 after 120 gives 30; if the
            // counter has dropped below the last sample, that sample is zeroed so the whole
            // current count is used.
            if (m_iLastMsgCount > OzTcpClient.instance.ReadMsgCount) {
                m_iLastMsgCount = 0;
            }
            m_iCurMsgCount = OzTcpClient.instance.ReadMsgCount - m_iLastMsgCount;
            m_iLastMsgCount = OzTcpClient.instance.ReadMsgCount;
            yield return new WaitForSeconds(5f);
        }
    }

    void Update() {

        float fCurTime = Time.realtimeSinceStartup;
        if (fCurTime - m_fLastTime > 0.05f) {
            OzDebug.Log(string.Format("BigFrame:{0}", (fCurTime - m_fLastTime)*1000));
        }
        m_fLastTime = fCurTime;


        label.text = "Msg:" + m_iCurMsgCount + " FPS:" + GameManager.Instance.gameFPS;
    }
}
