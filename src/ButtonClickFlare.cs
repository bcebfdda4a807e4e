/*
 * On each click, stops any running iTween on this object and tweens a flare sprite child from its
 * pixel-perfect size down to zero over 0.5 seconds. The child is made from the pooled prefab on
 * the first click and reused after that. OnFlareUpdate turns each tweened Vector3 into the
 * widget's width, height and alpha.
 */
using UnityEngine;

/// <summary>
/// 点击按钮时显示一个逐渐缩小的闪光边框。
/// </summary>
public class ButtonClickFlare : MonoBehaviour
{
    private GameObject mFlare;
    private UIWidget mFlareWidget;

	void OnClick()
	{
		ClearFlare();
		FlareBorder();
		
	}
	
	protected void FlareBorder()
	{
		if(mFlare == null)
		{
			mFlare = NGUITools.AddChild(gameObject,PrefabPool.instance.GetPrefabByKeyName("CommonUI/FlareSprite2") as GameObject);
			mFlare.name ="Flare";
			GameUtil.RefreshShader(mFlare);
		}
		NGUITools.SetActive(mFlare,true);
		mFlareWidget = mFlare.GetComponent<UIWidget>();
		mFlare.GetComponent<UISprite>().MakePixelPerfect();
		
		// z carries alpha, so the flare fades from 1 to 0 as it shrinks; for example, width 100
		// gives 50 at the tween's midpoint.
		Vector3 from = new Vector3(mFlareWidget.width,mFlareWidget.height,1);
        Vector3 to = new Vector3(mFlareWidget.width * 0, mFlareWidget.height * 0 , 0);
		
		iTween.ValueTo(gameObject, iTween.Hash(
            "from",from,
            "to",to,
			"easetype",iTween.EaseType.easeInOutQuad ,
            "time",0.5f ,
            "onupdate","OnFlareUpdate",
            "oncomplete","OnFlareFinish",
            "oncompletetarget",gameObject
            ));		
	}
	
	private void ClearFlare()
	{
		iTween.Stop(gameObject);
	}
	
	private void OnFlareUpdate(Vector3 value)
	{
		if(mFlareWidget != null)
		{
		    mFlareWidget.width = (int)value.x;
			mFlareWidget.height = (int)value.y;
			mFlareWidget.alpha = value.z;
		}
	}
}
