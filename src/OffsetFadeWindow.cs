/*
 * Adds a Fade entry point and a finish callback to BaseFadeWindow. Fading in records the fade type
 * and the window size, then starts the fade-in. Fading out runs at once when Showing; otherwise it
 * is retried once after 0.2 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class OffsetFadeWindow : BaseFadeWindow {

	public EventDelegate.Callback OnFadeFinishCallback;
	
	public void Fade(bool state, DialogFadeType fadeType)
	{
		if(state && mPhase != DialogPhase.Showing)
		{
			mFadeType = fadeType;
			
			UIWidget widget = GetComponent<UIWidget>();
			
			// The size comes from this object's UIWidget when present, with z left at 0; otherwise
			// it comes from the bounds of the widgets under it.
			mWindwoSize = widget != null ? new Vector3(widget.width, widget.height) : NGUIMath.CalculateRelativeWidgetBounds(mTrans).size;

			WindowFadeIn();
		}
		else if(!state)
		{
			if(mPhase == DialogPhase.Showing)
			{
				WindowFadeOut();
			}
			else
			{
				if(NGUITools.GetActive(mGameObj))
				{
					StartCoroutine(StartWindowFadeOut());
				}
			}
		}
		else
		{
			// A show request for a window already Showing skips the animation and runs only the
			// finish handling.
			OnFadeFinish();
		}
	}
	
	IEnumerator StartWindowFadeOut()
	{
		yield return new WaitForSeconds(0.2f);
		
		// If the window is still not Showing after the wait, no fade-out happens.
		if(mPhase == DialogPhase.Showing)
		{
			WindowFadeOut();
		}
	}
	
	/// <summary>
	/// The base finish runs before the optional callback.
	/// </summary>
	public override void OnFadeFinish()
	{
		base.OnFadeFinish();
		
		if(OnFadeFinishCallback != null)
		{
			OnFadeFinishCallback();
		}
	}
}
