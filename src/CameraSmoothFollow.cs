/*
 * Keeps one main camera following a tank from behind, with other modes for a timed look at a
 * different target, a zoomed sniper view along the player's aim ray, and watching. Callers reach
 * it through Instance, set targets and modes, then call Follow or ForceFollow to place the camera.
 * Update handles the focus timeout, the shot kick and shake, and pulls distance and height in when
 * a collider lies between target and camera. mTarget and mTargetTank hold what is viewed now,
 * while mRealTarget and mRealTargetTank hold what Reset returns to.
 */
using Logic;
using UnityEngine;

public class CameraSmoothFollow : MonoBehaviour
{
	public enum CameraMode
	{
		Normal = 0,
		Focus = 1,
		Sniper = 2,
		Watch = 3
	}

	public delegate void CameraModelChangeHandler(bool isSniper);

	/// <summary>
	/// Field of view values applied on entering and leaving sniper mode.
	/// </summary>
	public static float NormalCameraFieldOfView = 60f;

	public static float SniperCameraFieldOfView = 15f;

	private static Camera mCamera;

	private static CameraSmoothFollow _instance;

	public bool ShootEffect;

	/// <summary>
	/// One mode field backs both IsSniper and IsFocusTarget, so the modes exclude each other.
	/// </summary>
	private CameraMode mMode = CameraMode.Normal;

	private Transform mTransform;

	/// <summary>
	/// Current follow distance and height above the target; UpdateCheckViewCollider shortens them
	/// when something blocks the view and restores the values captured in Start.
	/// </summary>
	private float distance = 11f;

	private float height = 2f;

	/// <summary>
	/// Easing factor per unit of fDelta; with fDelta 0.02 each Follow call closes 10% of the
	/// remaining gap.
	/// </summary>
	private float mDistanceDamping = 5f;

	private float mShakeAmount = 0.5f;

	private float mDecreaseFactor = 0.75f;

	/// <summary>
	/// Remaining shake budget; shaking runs only while it is above zero.
	/// </summary>
	private float mShakeValue;

	/// <summary>
	/// Where the camera would sit at the default distance and height; UpdateCheckViewCollider casts
	/// toward it to detect obstacles.
	/// </summary>
	private Vector3 defaultPos;

	private float defaultDistance;

	private float defaultHeight;

	private TankController mTargetTank;

	/// <summary>
	/// mRealTarget and mRealTargetTank are written only by SetTarget, so focus and sniper mode can
	/// end by falling back to them.
	/// </summary>
	private TankController mRealTargetTank;

	private Transform mTarget;

	private Transform mRealTarget;

	private Transform mFocusTarget;

	/// <summary>
	/// Seconds left before focus mode times out.
	/// </summary>
	private float mFocusTimer;

	private PlayerController mPlayerCtl;

	/// <summary>
	/// Point the sniper camera looks at; UpdateSniperPosition eases it toward new aim positions.
	/// </summary>
	private Vector3 mSniperLookAt;

	private GameObject mSniperTargetTank;

	private bool mIsSniperCenter;

	public static event CameraModelChangeHandler OnCameraModelChange;

	/// <summary>
	/// Lazily finds or builds the cached main camera; Unity's overloaded == treats a destroyed
	/// camera as null, so a destroyed cache is searched for again.
	/// </summary>
	public static Camera GetMainCamera()
	{
		if (mCamera == null)
		{
			// Only reached when no camera is cached; the first camera tagged as main that is not
			// on GameUtil.LAYER_UI wins, so later matches are ignored.
			Camera[] cameras = Object.FindObjectsOfType<Camera>();
			foreach (Camera camera in cameras)
			{
				if (!(camera == null) && camera.gameObject.layer != GameUtil.LAYER_UI && camera.tag == GameUtil.TAG_MAIN_CAMERA)
				{
					mCamera = camera;
					break;
				}
			}
			// No suitable camera exists, so one is built with a CameraSmoothFollow attached, which
			// is what lets Instance find a follower on it.
			if (mCamera == null)
			{
				mCamera = new GameObject("Main Camera").AddComponent<Camera>();
				mCamera.gameObject.AddComponent<GUILayer>();
				mCamera.gameObject.AddComponent<AudioListener>();
				mCamera.gameObject.AddComponent<CameraSmoothFollow>();
				mCamera.tag = GameUtil.TAG_MAIN_CAMERA;
				mCamera.depth = -1f;
				mCamera.fieldOfView = 60f;
				mCamera.farClipPlane = 1000f;
				mCamera.nearClipPlane = 0.3f;
			}
		}
		return mCamera;
	}

	public static CameraSmoothFollow Instance
	{
		get
		{
			if (_instance == null)
			{
				Camera mainCamera = GetMainCamera();
				// On first access the inverted fixed mask makes the camera cull the layers in it
				// and render every other layer.
				LayerMask layerMask = (LayerMask)69632;
				mainCamera.cullingMask = ~(int)layerMask;
				_instance = mainCamera.GetComponent<CameraSmoothFollow>();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Clearing the static instance makes the next Instance access search the main camera again.
	/// </summary>
	private void OnDestroy()
	{
		_instance = null;
		mTargetTank = null;
		mRealTargetTank = null;
		mTarget = null;
		mRealTarget = null;
		mFocusTarget = null;
		mPlayerCtl = null;
		mSniperTargetTank = null;
	}

	public bool IsSniper
	{
		get
		{
			return mMode == CameraMode.Sniper;
		}
	}

	public bool IsFocusTarget
	{
		get
		{
			return mMode == CameraMode.Focus;
		}
	}

	public TankController TargetTank
	{
		get
		{
			return mTargetTank;
		}
	}

	public GameObject SniperTargetTank
	{
		get
		{
			return mSniperTargetTank;
		}
	}

	public bool SniperCenter
	{
		get
		{
			return mIsSniperCenter;
		}
	}

	/// <summary>
	/// Does nothing while the player tank is dead. Leaving sniper mode goes through ClearSniper;
	/// entering is refused during focus mode.
	/// </summary>
	public void ToggleSniper(PlayerController player)
	{
		if (PlayerTankController.Instance && PlayerTankController.Instance.isDead)
		{
			return;
		}
		if (IsSniper)
		{
			ClearSniper();
			SoundManager.Instance.PlaySniperOut();
		}
		else
		{
			if (IsFocusTarget)
			{
				return;
			}
			SoundManager.Instance.PlaySniperIn();
			GetMainCamera().fieldOfView = SniperCameraFieldOfView;
			mMode = CameraMode.Sniper;
			mPlayerCtl = player;
			// The camera jumps straight to the aim point and looks one unit along the aim ray;
			// every later sniper frame in Follow reads mPlayerCtl set here.
			mTransform.position = mPlayerCtl.RaycastSniperPoint;
			mSniperLookAt = mPlayerCtl.RaycastSniperPoint + mPlayerCtl.RaycastDirection;
			if (CameraSmoothFollow.OnCameraModelChange != null)
			{
				CameraSmoothFollow.OnCameraModelChange(IsSniper);
			}
		}
	}

	/// <summary>
	/// Ignored outside sniper mode. A zero pos resets the look point to the aim ray; any other pos
	/// is approached with t = deltaTime*5, about 0.083 at 60 fps, so the view drifts rather than
	/// snaps.
	/// </summary>
	public void UpdateSniperPosition(Vector3 pos, GameObject targetTank, bool sniperCenter)
	{
		if (!IsSniper)
		{
			return;
		}
		if (Mathf.Approximately(pos.sqrMagnitude, 0f))
		{
			mSniperLookAt = mPlayerCtl.RaycastSniperPoint + mPlayerCtl.RaycastDirection;
		}
		else
		{
			mSniperLookAt = Vector3.Lerp(mSniperLookAt, pos, Time.deltaTime * 5f);
		}
		mSniperTargetTank = targetTank;
		mIsSniperCenter = sniperCenter;
	}

	/// <summary>
	/// Acts only in sniper mode. Reset runs before the event, so handlers receive false and the
	/// camera is already back behind the real target.
	/// </summary>
	public void ClearSniper()
	{
		if (IsSniper)
		{
			GetMainCamera().fieldOfView = NormalCameraFieldOfView;
			Reset();
			mIsSniperCenter = false;
			mPlayerCtl = null;
			mSniperTargetTank = null;
			if (CameraSmoothFollow.OnCameraModelChange != null)
			{
				CameraSmoothFollow.OnCameraModelChange(IsSniper);
			}
		}
	}

	/// <summary>
	/// Views another target for 5 seconds without touching mRealTarget, so the timeout in Update
	/// returns to the followed tank. The yaw is negated and the start is 30 units further out: with
	/// distance 11 and height 2 the camera starts 41 units from the target and 2 above it.
	/// </summary>
	public void SetFocusTarget(Transform target, TankController focusTank)
	{
		ClearSniper();
		mTarget = target;
		mTargetTank = focusTank;
		mFocusTarget = target;
		mMode = CameraMode.Focus;
		mFocusTimer = 5f;
		Quaternion yaw = Quaternion.Euler(0f, 0f - mTarget.eulerAngles.y, 0f);
		Vector3 forward = yaw * Vector3.forward;
		Vector3 targetPos = mTarget.position;
		Vector3 cameraPos = targetPos - forward * (distance + 30f);
		cameraPos.y += height;
		mTransform.position = cameraPos;
		mTransform.LookAt(mTarget);
	}

	/// <summary>
	/// Sets both the viewed target and the fallback Reset uses; a null target changes nothing
	/// beyond clearing sniper mode. Example: a target at the origin facing +z with the defaults
	/// puts the camera at (0, 2, -11).
	/// </summary>
	public void SetTarget(Transform target, TankController tank, bool isWatch)
	{
		ClearSniper();
		if (!(target == null))
		{
			mTarget = target;
			mRealTarget = target;
			mTargetTank = tank;
			mRealTargetTank = tank;
			mMode = ((!isWatch) ? CameraMode.Normal : CameraMode.Watch);
			Vector3 targetPos = mTarget.position;
			Quaternion yaw = Quaternion.Euler(0f, mTarget.eulerAngles.y, 0f);
			Vector3 cameraPos = targetPos - yaw * Vector3.forward * distance;
			cameraPos.y += height;
			mTransform.position = cameraPos;
			mTransform.LookAt(mTarget);
			defaultPos = cameraPos;
		}
	}

	/// <summary>
	/// Drops focus state, returns to the real target in Normal mode, so Watch is not kept, and
	/// places the camera 3 units beyond distance, 14 units with the defaults.
	/// </summary>
	public void Reset()
	{
		mFocusTimer = 0f;
		mFocusTarget = null;
		mTarget = mRealTarget;
		mTargetTank = mRealTargetTank;
		mMode = CameraMode.Normal;
		if (mTarget != null)
		{
			Vector3 targetPos = mTarget.position;
			Quaternion yaw = Quaternion.Euler(0f, mTarget.eulerAngles.y, 0f);
			Vector3 cameraPos = targetPos - yaw * Vector3.forward * (distance + 3f);
			cameraPos.y += height;
			mTransform.position = cameraPos;
			mTransform.LookAt(mTarget);
			defaultPos = cameraPos;
		}
	}

	public void BeginShake(float factor)
	{
		// A new shake starts only once the previous budget has run out; calls during a shake are
		// ignored.
		if (!(mShakeValue > 0f))
		{
			mShakeValue = factor;
		}
	}

	private void Start()
	{
		mTransform = base.transform;
		// Captures the inspector distance and height as the values restored when the view is
		// clear.
		defaultDistance = distance;
		defaultHeight = height;
		GameUtil.RefreshShader(base.gameObject);
	}

	private void Update()
	{
		// A lost or unset target falls back to the real target; if that is gone too, the rest of
		// the frame is skipped.
		if (mTarget == null)
		{
			Reset();
		}
		if (!(mTarget == null))
		{
			if (IsFocusTarget)
			{
				if (mFocusTimer > 0f)
				{
					mFocusTimer -= Time.deltaTime;
				}
				else
				{
					mFocusTimer = 0f;
					mFocusTarget = null;
					Reset();
				}
			}
			// ShootEffect is a one-frame request: in sniper mode it kicks the camera 5 units along
			// the aim ray and 1.5 up, and it is cleared in every mode.
			if (ShootEffect)
			{
				if (IsSniper)
				{
					mTransform.position += mPlayerCtl.RaycastDirection * 5f + Vector3.up * 1.5f;
				}
				ShootEffect = false;
			}
			// Adds a random offset with its vertical part cut to 10%, scaled by 0.5; the budget
			// drops by 0.75 times GameManager.GetDeltaTime() each frame, so BeginShake(1.5) runs
			// until those drops add up to 1.5.
			if (mShakeValue > 0f)
			{
				Vector3 insideUnitSphere = Random.insideUnitSphere;
				insideUnitSphere.y *= 0.1f;
				base.transform.localPosition += insideUnitSphere * mShakeAmount;
				mShakeValue -= GameManager.GetDeltaTime() * mDecreaseFactor;
			}
			// Runs every frame so the distance and height used by the next Follow already account
			// for obstacles.
			UpdateCheckViewCollider();
		}
	}

	/// <summary>
	/// In sniper mode eases toward the aim point and looks at mSniperLookAt, unless that point lies
	/// behind the aim direction (negative dot product); then it sits 0.3 above the look point and
	/// faces along the ray. Otherwise it rebuilds defaultPos from the default distances and moves
	/// to the obstacle-adjusted spot, eased only when smooth is true.
	/// </summary>
	public void Follow(float fDelta, bool smooth)
	{
		if (IsSniper)
		{
			mTransform.position = Vector3.Lerp(mTransform.position, mPlayerCtl.RaycastSniperPoint, mDistanceDamping * fDelta);
			Vector3 toLookAt = mSniperLookAt - mTransform.position;
			if (Vector3.Dot(mPlayerCtl.RaycastDirection, toLookAt) < 0f)
			{
				mTransform.position = mSniperLookAt + Vector3.up * 0.3f;
				mTransform.LookAt(mTransform.position + mPlayerCtl.RaycastDirection);
			}
			else
			{
				mTransform.LookAt(mSniperLookAt);
			}
			return;
		}
		if (mTarget == null)
		{
			return;
		}
		Vector3 forward;
		if (IsFocusTarget)
		{
			forward = Quaternion.Euler(0f, 0f - mTarget.eulerAngles.y, 0f) * Vector3.forward;
		}
		else
		{
			forward = Quaternion.Euler(0f, mTarget.eulerAngles.y, 0f) * Vector3.forward;
		}
		Vector3 targetPos = mTarget.position;
		defaultPos = targetPos - forward * defaultDistance;
		defaultPos.y += defaultHeight;
		Vector3 cameraPos = targetPos - forward * distance;
		cameraPos.y += height;
		if (smooth)
		{
			mTransform.position = Vector3.Lerp(mTransform.position, cameraPos, mDistanceDamping * fDelta);
		}
		else
		{
			mTransform.position = cameraPos;
		}
		mTransform.LookAt(targetPos);
	}

	/// <summary>
	/// Same placement as Follow with no easing, in sniper mode too; outside sniper mode it reads
	/// mTarget without a null check.
	/// </summary>
	public void ForceFollow()
	{
		Vector3 toLookAt;
		if (IsSniper)
		{
			mTransform.position = mPlayerCtl.RaycastSniperPoint;
			toLookAt = mSniperLookAt - mTransform.position;
			if (Vector3.Dot(mPlayerCtl.RaycastDirection, toLookAt) < 0f)
			{
				mTransform.position = mSniperLookAt + Vector3.up * 0.3f;
				mTransform.LookAt(mTransform.position + mPlayerCtl.RaycastDirection);
			}
			else
			{
				mTransform.LookAt(mSniperLookAt);
			}
		}
		else
		{
			Vector3 forward;
			if (IsFocusTarget)
			{
				forward = Quaternion.Euler(0f, 0f - mTarget.eulerAngles.y, 0f) * Vector3.forward;
			}
			else
			{
				forward = Quaternion.Euler(0f, mTarget.eulerAngles.y, 0f) * Vector3.forward;
			}
			Vector3 targetPos = mTarget.position;
			defaultPos = targetPos - forward * defaultDistance;
			defaultPos.y += defaultHeight;
			Vector3 cameraPos = targetPos - forward * distance;
			cameraPos.y += height;
			mTransform.position = cameraPos;
			mTransform.LookAt(targetPos);
		}
	}

	/// <summary>
	/// True when the point projects in front of the camera and inside the viewport range 0 to 1 on
	/// both axes.
	/// </summary>
	public static bool CheckEffectByViewPos(Vector3 vDisplayPoint, GameObject target)
	{
		Camera mainCamera = GetMainCamera();
		Vector3 viewportPos = mainCamera.WorldToViewportPoint(vDisplayPoint);
		return viewportPos.z >= 0f && viewportPos.x >= 0f && viewportPos.x <= 1f && viewportPos.y >= 0f && viewportPos.y <= 1f;
	}

	/// <summary>
	/// Returns false only when the point is on screen and a ray from the camera toward it first
	/// hits, short of the point, a collider outside target's hierarchy; off-screen points and clear
	/// rays give true. Example: point 20 away, first hit a wall 12 away gives false.
	/// </summary>
	public static bool CheckShowEffect(Vector3 vDisplayPoint, GameObject target)
	{
		Camera mainCamera = GetMainCamera();
		Vector3 viewportPos = mainCamera.WorldToViewportPoint(vDisplayPoint);
		if (viewportPos.z >= 0f && viewportPos.x >= 0f && viewportPos.x <= 1f && viewportPos.y >= 0f && viewportPos.y <= 1f)
		{
			Vector3 position = mainCamera.transform.position;
			Vector3 direction = vDisplayPoint - position;
			RaycastHit hitInfo;
			LayerMask layerMask = (LayerMask)9476;
			// The fixed mask is inverted so the ray skips the layers it names.
			layerMask = (LayerMask)(~(int)layerMask);
			if (Physics.Raycast(position, direction, out hitInfo, float.PositiveInfinity, layerMask))
			{
				return (hitInfo.point - position).magnitude >= direction.magnitude || (target != null && (hitInfo.transform.IsChildOf(target.transform) || hitInfo.transform == target.transform));
			}
		}
		return true;
	}

	/// <summary>
	/// Casts from the target toward defaultPos, no further than its distance; a solid hit puts the
	/// camera just in front of the obstacle. Example: target at height 0 and a hit at (0, 3, -6)
	/// relative to it give height 3 and distance 6. Trigger hits and misses restore the defaults.
	/// </summary>
	private void UpdateCheckViewCollider()
	{
		RaycastHit hitInfo;
		LayerMask layerMask = (LayerMask)9472;
		layerMask = (LayerMask)(~(int)layerMask);
		Vector3 position = mTarget.position;
		float maxDistance = Vector3.Distance(defaultPos, position);
		Vector3 direction = defaultPos - position;
		direction.Normalize();
		if (Physics.Raycast(position, direction, out hitInfo, maxDistance, layerMask) && !hitInfo.collider.isTrigger)
		{
			Vector3 point = hitInfo.point;
			height = point.y - position.y;
			point.y = position.y;
			distance = Vector3.Distance(point, position);
		}
		else
		{
			distance = defaultDistance;
			height = defaultHeight;
		}
	}
}
