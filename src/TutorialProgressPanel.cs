/*
 * Shows the current tutorial goal. SetTutorialState marks a progress item and sets the title and
 * body text for Move, LockTarget or FireFree. It then restarts a 0.2 s animation, driven from
 * Update, that slides the label container in from the right while fading the text in. SetFinish
 * marks every progress item and logs the end of the tutorial.
 */
using UnityEngine;

public class TutorialProgressPanel : MonoBehaviour 
{
	[SerializeField]
	private Transform mLabelContainer;
	[SerializeField]
	private UILabel mTitle;
	[SerializeField]
	private UILabel mContent;
	[SerializeField]
	private GameObject mDropItem;
	[SerializeField]
	private GameObject mArrowAndHand;
	[SerializeField]
	private TutorialProgressItem[] mProgress;

	private float mFadeTime = 0.2f;
	private bool mIsFadeAnim = false;
	private float mFadeTimer = 0f;
	private Vector3 vMoveFrom = new Vector3(150f, -153f, 0f);
	private Vector3 vMoveTo = new Vector3(0f, -153f, 0f);
	
	/// <summary>
	/// Starts at the enum's zero value, so a first call with that state is ignored.
	/// </summary>
	private TutorialManager.TutorialState mCurrentState;

	private void Update () 
	{
		FadeAnimation(Time.deltaTime);
	}

	public void SetTutorialState(TutorialManager.TutorialState state)
	{
		// Repeated calls with the same state neither change anything nor speak again.
		if(mCurrentState == state)
			return;

		mCurrentState = state;
		
		// Other states leave the text unchanged, but the current title is still spoken below.
		switch(state)
		{
		case TutorialManager.TutorialState.Move:
			SetProgress(0);
			mTitle.text = "移动到指定位置";
			mContent.text = "请按箭头指向移动坦克";
			break;
		case TutorialManager.TutorialState.LockTarget:
			SetProgress(1);
			mTitle.text = "攻击敌人坦克";
			mContent.text = "你只需要瞄准敌方坦克，按下开炮键狠狠打击敌人";
			break;
		case TutorialManager.TutorialState.FireFree:
			SetProgress(2);
			mTitle.text = "消灭最后一个敌人";
			mContent.text = "灵活运用移动、瞄准，消灭敌人";
			break;
		}

		ChatManager.instance.Speech(mTitle.text);
	}
	
	public void SetFinish()
	{
		for(int i = 0; i < mProgress.Length; i++)
		{
			TutorialProgressItem progress = mProgress[i];
			if(progress != null)
			{
				progress.SetProgress();
			}
		}

		GameUtil.SeverEventLog(LogEventStep.TutorialEnd);
	}

	private void SetProgress(int index)
	{
		// An out-of-range index also skips the fade, leaving the labels where they are.
		if(index < 0 || index >= mProgress.Length)
			return;

		TutorialProgressItem progress = mProgress[index];
		if(progress != null)
		{
			progress.SetProgress();
		}

		StartFadeAnimation();
	}

	private void StartFadeAnimation()
	{
		mIsFadeAnim = true;
		mFadeTimer = 0f;
	}
	
	private void FadeAnimation(float deltaTime)
	{
		if(mIsFadeAnim)
		{
			mFadeTimer += deltaTime;
			
			if(mFadeTimer <= mFadeTime)
			{
				// For example, at 0.1 s the alpha is 0.5 and the container x is 75, halfway from
				// 150 to 0.
				float tLerp = mFadeTimer / mFadeTime;
				float tLerpAlpha = Mathf.Lerp(0f, 1f, tLerp);
				SetAlpha(tLerpAlpha);
				mLabelContainer.localPosition = Vector3.Lerp(vMoveFrom, vMoveTo, tLerp);
			}
			else
			{
				mIsFadeAnim = false;
				SetAlpha(1f);
				mLabelContainer.localPosition = vMoveTo;
			}
		}
	}

	private void SetAlpha(float a)
	{
		if(mTitle != null)
		{
			Color c = mTitle.color;
			c.a = a;
			mTitle.color = c;
			
			// The effect color is faded too, so a shadow or outline does not stay visible behind
			// transparent text.
			c = mTitle.effectColor;
			c.a = a;
			mTitle.effectColor = c;
		}
		
		if(mContent != null)
		{
			Color c = mContent.color;
			c.a = a;
			mContent.color = c;
			
			c = mContent.effectColor;
			c.a = a;
			mContent.effectColor = c;
		}
	}
}
