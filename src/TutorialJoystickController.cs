/*
 * Hides the joystick until the tutorial is past the Begin state. During Move, it blinks the
 * joystick every second until the player moves it. Outside the tutorial, the joystick always stays
 * visible.
 */
using UnityEngine;

public class TutorialJoystickController : MonoBehaviour 
{
	private readonly float mTutorialAnimIntervalTime = 1f;
	
	private bool mIsTutorialAnim = false;
	private float mTutorialAnimTimer = 0f;
	private BlinkController mBlink;

	private void Start () 
	{
		mBlink = GetComponentInChildren<BlinkController>();
		// Runs the handler once with Begin before subscribing, so visibility is correct before the
		// first change event.
		OnTutorialStateChange(TutorialManager.TutorialState.Begin);
		TutorialManager.OnTutorialStateChange += OnTutorialStateChange;
		OzJoystick.On_JoystickMove += OnJoystickMove;
	}

	private void OnDestroy()
	{
		// Both events are static, so unsubscribing here stops them calling into a destroyed
		// object.
		TutorialManager.OnTutorialStateChange -= OnTutorialStateChange;
		OzJoystick.On_JoystickMove -= OnJoystickMove;
	}
	
	private void Update () 
	{
		float tTimeSlice = Time.deltaTime;
		
		TutorialAnimation(tTimeSlice);
	}
	
	private void OnJoystickMove(OzJoystick move)
	{
		if(TutorialManager.Instance.IsPlayTutorial)
		{
			StopTutorialAnim();
		}
	}

	private void OnTutorialStateChange (TutorialManager.TutorialState state)
	{
		// This reads the manager's current state rather than the argument. Because deactivating
		// the object does not unsubscribe it, a later state change can activate it again.
		if(TutorialManager.Instance.IsPlayTutorial)
		{
			bool visible = ((int)TutorialManager.Instance.tutorialState > (int)TutorialManager.TutorialState.Begin);
			gameObject.SetActive(visible); 

			if(TutorialManager.Instance.tutorialState == TutorialManager.TutorialState.Move)
			{
				StartTutorialAnim();
			}
		}
		else
		{
			gameObject.SetActive(true);
		}
	}

	public void StartTutorialAnim()
	{
		mIsTutorialAnim = true;
		mTutorialAnimTimer = 0f;

		mBlink.OnBlink();
	}

	public void StopTutorialAnim()
	{
		mIsTutorialAnim = false;
	}

	private void TutorialAnimation(float deltaTime)
	{
		if( ! mIsTutorialAnim)
			return;
		
		mTutorialAnimTimer += deltaTime;

		// For example, after a frame that pushes the timer from 0.98 to 1.01, the blink is
		// retriggered and the timer restarts at 0.
		if(mTutorialAnimTimer > mTutorialAnimIntervalTime)
		{
			mTutorialAnimTimer = 0f;
			mBlink.OnBlink();
		}
	}
}
