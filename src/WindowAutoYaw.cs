using UnityEngine;

/// <summary>
/// Attaching this script to a window will make it yaw depending on its horizontal position on the screen.
/// </summary>

[AddComponentMenu("NGUI/Examples/Window Auto-Yaw")]
public class WindowAutoYaw : MonoBehaviour
{
	public int updateOrder = 0;
	public Camera uiCamera;
	public float yawAmount = 20f;

	Transform mTrans;

	/// <summary>
	/// Resets the yaw so a disabled window does not stay turned.
	/// </summary>
	void OnDisable () { mTrans.localRotation = Quaternion.identity; }

	void OnEnable ()
	{
		// Falls back to the camera that renders this object's layer.
		if (uiCamera == null) uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
		mTrans = transform;
	}

	void Update ()
	{
		if (uiCamera != null)
		{
			Vector3 pos = uiCamera.WorldToViewportPoint(mTrans.position);
			// Viewport x from 0 to 1 maps to -1..1. With yawAmount 20, the left edge gives -20°,
			// the center 0° and the right edge 20°.
			mTrans.localRotation = Quaternion.Euler(0f, (pos.x * 2f - 1f) * yawAmount, 0f);
		}
	}
}
