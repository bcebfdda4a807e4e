/*
 * Shows Content through a typewriter effect and replays it over and over. Awake finds the
 * TypewriterEffect and its UILabel, and Start writes the text and hooks the finish event. Each
 * finish rewrites the text and restarts the effect at the end of that frame. Content must be set
 * before Start to appear.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Com.Game.Define;
using Com.Game.Events;
using Com.Game.Data;
using Com.Game.Utils;
using Com.Game.Manager;
using Com.Game.Module;
using Com.Game.Core;

public class UILabelWriteEffect:MonoBehaviour
{
    #region 变量
    private TypewriterEffect mTypeWriter;

    private UILabel mLabel;

    private string mText = string.Empty;

    #endregion


    #region 属性 

    public string Content
    {
        set
        {
            mText = value;
        }
    }

    #endregion

    #region 方法

    private void Awake()
    {
        mTypeWriter = this.GetComponentInChildren<TypewriterEffect>();
        mLabel = mTypeWriter.GetComponent<UILabel>();
    }

    private void Start()
    {
        mLabel.text=mText;

        mTypeWriter.onFinished.Add(new EventDelegate(OnTypewriteFinish));
    }

    void OnDestroy()
    {
        this.StopAllCoroutines();

    }
    void OnTypewriteFinish()
    {
        mLabel.text=mText;
        StartCoroutine(StartReset());
    }

    IEnumerator StartReset()
    {
        // Delays the restart until the end of the frame instead of running it inside the
        // onFinished callback.
        yield return new WaitForEndOfFrame();

        mTypeWriter.ResetToBeginning();
    }




    #endregion
}
