/*
 * Shows a line of cutscene text that fades in over one second and fades out over one second after
 * 2.5 seconds. A new line cancels any pending fade-out.
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode]
public class CutsceneText : MonoBehaviour
{
    [SerializeField]
    private UILabel LabelText;
    private float m_fInterval = 3.0f;
    // Use this for initialization
    void Start()
    {
        LabelText.alpha = 0.0f;
        LabelText.text = string.Empty;
    }
    
    public void SetText(string strText)
    {
        LabelText.text = strText;
        TweenAlpha.Begin(LabelText.gameObject, 1.0f, 1.0f);
        StopAllCoroutines();
        // m_fInterval is never changed from 3, so this check always passes.
        if(m_fInterval>2)
        {
          StartCoroutine(OnTimer(m_fInterval - 0.5f));
        }
        
    }

    IEnumerator OnTimer(float fInterval)
    {
        yield return new WaitForSeconds(fInterval);
        TweenAlpha.Begin(LabelText.gameObject, 1.0f, 0.0f);
    }

  
}
