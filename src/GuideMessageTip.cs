/*
 * A guide tip with one content label; Awake caches its GameObject and Transform for callers, and
 * Set replaces the label text.
 */
using UnityEngine;

public class GuideMessageTip : MonoBehaviour
{
    [SerializeField]
    UILabel Content;

    [HideInInspector]
    public GameObject cacheGameObj = null;
    [HideInInspector]
    public Transform cacheTrans = null;
    void Awake()
    {
        cacheGameObj = gameObject;
        cacheTrans = transform;
    }

    public void Set( string content)
    {
       
        Content.text = content;
    }
}
