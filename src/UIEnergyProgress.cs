/*
 * Shows value/step as a segmented bar in which each child sprite stands for three units.
 * Background segments are shown up to step/3, and foreground segments up to the smaller of value/3
 * and step/3. The label reads value/step using NGUI colour codes. The setters redraw only when the
 * number actually changes, and Awake starts at step 3 and value 10.
 */
using UnityEngine;

public class UIEnergyProgress : MonoBehaviour {

    [SerializeField]
    private GameObject Background;

    [SerializeField]
    private GameObject Foreground;

    [SerializeField]
    private UILabel Content;


    private UISprite[] mBackgrounds;
    private UISprite[] mForegrounds;


    protected int mValue;
    protected int mStep;

    void Awake()
    {
        // The sprite arrays are gathered once. UpdateProgress later deactivates segments, and a
        // fresh search of active children would miss those.
        mBackgrounds = Background.GetComponentsInChildren<UISprite>();
        mForegrounds = Foreground.GetComponentsInChildren<UISprite>();

        mStep = 3;
        mValue  = 10;

        UpdateProgress();
    }
    public int Value
    {
        set
        {
            if(mValue != value)
            {
                mValue = value;
                UpdateProgress();
            }
        }

        get
        {
            return mValue;
        }
    }
    public int Step
    {
        set
        {
            if (mStep != value)
            {
                mStep = value;
                UpdateProgress();
            }
        }

        get
        {
            return mStep;
        }
    }

    protected void UpdateProgress()
    {
        int iCnt = mBackgrounds.Length;
        for (int i = 0; i < iCnt; i++)
        {
            // Integer division drops remainders; step 7 shows 2 background segments.
            if (i < mStep / 3)
            {
                NGUITools.SetActive(mBackgrounds[i].gameObject, true);
            }
            else
            {
                NGUITools.SetActive(mBackgrounds[i].gameObject, false);
            }
        }

        int jCnt = mForegrounds.Length;
        for(int j = 0; j < jCnt; j++)
        {
            // For example, value 10 and step 3 give 10/3 = 3 and 3/3 = 1, so one foreground
            // segment is shown and the label reads 10/3.
            if (j < mValue / 3 && j < mStep / 3)
            {
                NGUITools.SetActive(mForegrounds[j].gameObject, true);
            }
            else
            {
                NGUITools.SetActive(mForegrounds[j].gameObject, false);
            }
        }

        Content.text = "[ffa629]" + mValue + "[-]/[c4c1be]" + mStep + "[-]";
    }


}
