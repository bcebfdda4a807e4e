/*
 * Slides moveObj in from the left or right over 0.3 s when the component starts. Hide slides it
 * back out and then destroys the whole GameObject. Show only records the direction, so it must be
 * called before Start runs to take effect.
 */
using UnityEngine;

public class TutorialDialogController : MonoBehaviour 
{
	public DialogFadeType fadeType;
	public Transform moveObj;
	private Vector3 mStartPos;
	private Vector3 mTargetPos;
	private float mAnimTime = 0.3f;
	private float mAnimTimer = 0.0f;
	private bool mIsShowAnim = false;
	private bool mIsHideAnim = false;

	private DialogFadeType mType;

	private void Start () 
	{
		UIWidget widget = moveObj.GetComponent<UIWidget>();
		Vector3 size = widget != null ? new Vector3(widget.width, widget.height, 0)
			: NGUIMath.CalculateRelativeWidgetBounds(moveObj).size;

		// For example, with a width of 400 and a height of 200, FromLeft goes from (-200,-180) to
		// (200,-180). FromRight mirrors this in x.
		if(mType == DialogFadeType.FromLeft)
		{
			mTargetPos = new Vector3(size.x * 0.5f, -size.y * 0.5f - 80.0f, 0f);
			mStartPos = new Vector3(-size.x * 0.5f, mTargetPos.y, 0f);
		}
		else if(mType == DialogFadeType.FromRight)
		{
			mTargetPos = new Vector3(-size.x * 0.5f, -size.y * 0.5f - 80.0f, 0f);
			mStartPos = new Vector3(size.x * 0.5f, mTargetPos.y, 0f);
		}
		else
		{
			// Any other type gives identical start and target positions, so no movement is
			// visible.
			mTargetPos = Vector3.zero;
			mStartPos = mTargetPos;
		}
		
		mAnimTimer = 0.0f;
		
		mIsShowAnim = true;
		mIsHideAnim = false;
	}

	public void Show(DialogFadeType type)
	{
		mType = type;
	}

	public void Hide()
	{
		// Shares mAnimTimer with the show animation, so it is reset here and the hide always lasts
		// the full 0.3 s.
		mAnimTimer = 0.0f;
		
		mIsHideAnim = true;
		mIsShowAnim = false;
	}

	private void Update () 
	{
		if(mIsShowAnim)
		{
			mAnimTimer += Time.deltaTime;
			
			if(mAnimTimer < mAnimTime)
			{
				moveObj.localPosition = Vector3.Lerp(mStartPos, mTargetPos, mAnimTimer/mAnimTime);
			}
			else
			{
				mIsShowAnim = false;
				moveObj.localPosition = mTargetPos;
			}
		}

		if(mIsHideAnim)
		{
			mAnimTimer += Time.deltaTime;
			
			if(mAnimTimer < mAnimTime)
			{
				moveObj.localPosition = Vector3.Lerp(mTargetPos, mStartPos, mAnimTimer/mAnimTime);
			}
			else
			{
				mIsHideAnim = false;
				moveObj.localPosition = mStartPos;
				// Destroys the dialog's own GameObject, not just moveObj.
				Destroy(this.gameObject);
			}
		}
	}
}
