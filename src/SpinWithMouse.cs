using UnityEngine;

/// <summary>
/// Attaching this script to an object and clicking on it lets you spin the object left or right.
/// </summary>

[AddComponentMenu("NGUI/Examples/Spin With Mouse")]
public class SpinWithMouse : MonoBehaviour
{
	/// <summary>
	/// Reference to the target object that will be rotated.
	/// It's not the actual target of the drag event as we don't want to drag the object being rotated.
	/// </summary>

	public Transform target;
	public float speed = 1f;

	Transform mTrans;

	/// <summary>
	/// Cache the transform.
	/// </summary>

	void Start () { mTrans = transform; }
	
	/// <summary>
	/// Rotate the object being dragged around on its Y axis.
	/// </summary>

	void OnDrag (Vector2 delta)
	{
		// Cancels the pending click, so releasing after a drag does not also count as a click.
		UICamera.currentTouch.clickNotification = UICamera.ClickNotification.None;

		if (target != null)
		{
			// Multiplying on the left turns the object around its parent's Y axis. Each pixel
			// dragged right turns it 0.5 * speed degrees the other way.
			target.localRotation = Quaternion.Euler(0f, (-0.5f * delta.x) * speed, 0f) * target.localRotation;
		}
		else
		{
			mTrans.localRotation = Quaternion.Euler(0f, (-0.5f * delta.x) * speed, 0f) * mTrans.localRotation;
		}
	}
}
