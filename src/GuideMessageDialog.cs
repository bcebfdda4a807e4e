/*
 * A guide step dialog: Awake caches its GameObject and Transform in public fields so callers can
 * toggle or move it, and Set writes the title and content labels.
 */
using UnityEngine;

/// <summary>
/// 步骤对话窗
/// </summary>
public class GuideMessageDialog : MonoBehaviour
{
    [SerializeField]
    UILabel Title;
    [SerializeField]
    UILabel Content;
    
    [HideInInspector]
    public GameObject cacheGameObj = null;
    [HideInInspector]
    public Transform cacheTrans = null;
	void Awake () {
        cacheGameObj = gameObject;
        cacheTrans = transform;
	}

    public void Set(string title , string content)
    {
        Title.text = title;
        Content.text = content;
    }
}
