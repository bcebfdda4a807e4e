/*
 * Moves a set of UI objects onto the guide overlay for one guide step and puts them back when that
 * step completes. On a step notice matching GuideStep, each TipObject goes onto the guide layer
 * and, if not already there, under NewPlayerGuideManager's ParentTrans, with its old parent
 * recorded. A hand-pointer prefab is then placed at GuidePosi. The matching completion notice
 * restores layers and parents and destroys the pointer.
 */
using UnityEngine;

public class NewPlayerGuideLoginc : MonoBehaviour 
{
    const int DIFF_Y = 0;
    [SerializeField]
    Transform[] TipObject;
    [SerializeField]
    int TipStep;
    [SerializeField]
    GUIDE_STEP GuideStep;
    [SerializeField]
    Transform GuidePosi;
    BetterList<Transform> mOriginPrarent;
    GameObject mHandTip;
	void Awake () 
    {
        Notice.OnResponseGuideStep.Listen(OnResponseGuideStep);
        Notice.OnResponseGuildStepComplete.Listen(OnResponseGuideStepComplete);
        mOriginPrarent = new BetterList<Transform>();
	}
	
    void OnDestroy()
    {
        Notice.OnResponseGuideStep.Release(OnResponseGuideStep);
        Notice.OnResponseGuildStepComplete.Release(OnResponseGuideStepComplete);
        mOriginPrarent = null;
    }
    void OnResponseGuideStep(int step)
    {
        if (step == (int)this.GuideStep)
        {
            Vector3 tLocalPosi = Vector3.zero;

            int iTempStep = 0;
            foreach (Transform trans in TipObject)
            {
                // GameUtil.LAYER_GUIDE is the layer the guide renders on; the completion handler
                // resets it to LAYER_DEFAULT.
                NGUITools.SetLayer(trans.gameObject, GameUtil.LAYER_GUIDE);
                if (trans.parent != NewPlayerGuideManager.instance.ParentTrans)
                {
                    mOriginPrarent.Add(trans.parent);
                    // Deactivating around the parent change makes the object's OnDisable and
                    // OnEnable run across the move.
                    NGUITools.SetActive(trans.gameObject, false);
                    trans.parent = NewPlayerGuideManager.instance.ParentTrans;
                    NGUITools.SetActive(trans.gameObject, true);
                }
               
                iTempStep++;
            }
			// A repeated step notice replaces any earlier hand pointer instead of adding a second
			// one.
			if( mHandTip != null )
			{
			    GameObject.Destroy(mHandTip);
			}
			mHandTip = NGUITools.AddChild(NewPlayerGuideManager.instance.ParentTrans.gameObject, PrefabPool.instance.GetPrefabByKeyName("CommonUI/GuideHandTip"));
			NGUITools.SetActive(mHandTip, true);
			// World position is used so the pointer lands on GuidePosi even though it has a
			// different parent.
			mHandTip.transform.position = this.GuidePosi.position;
        }
    }

  
    void OnResponseGuideStepComplete(int step)
    {
        if (step == (int)GuideStep)
        {
            Vector3 tLocalPosi = Vector3.zero;
          
           
            Transform tTransform = null;
            int iTempStep = 0;
            // An empty list means no object was moved; the method then returns early and leaves
            // layers and the hand pointer untouched.
            if (mOriginPrarent.size == 0)
            {
                return;
            }
            foreach (Transform trans in TipObject)
            {
                NGUITools.SetLayer(trans.gameObject, GameUtil.LAYER_DEFAULT);
                // Entries are read by TipObject position, so one recorded parent is expected per
                // TipObject, in the same order.
                tTransform = mOriginPrarent[iTempStep];
                if (trans.parent != tTransform)
                {
                    NGUITools.SetActive(trans.gameObject, false);
                    trans.parent = tTransform;
                    NGUITools.SetActive(trans.gameObject, true);
                }
                
                iTempStep++;
            }
            if (mHandTip != null)
            {
                GameObject.Destroy(mHandTip);
            }
        }
    }
}
