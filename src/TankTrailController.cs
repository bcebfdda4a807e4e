/*
 * Leaves two ground trails behind a tank, one at each side of its collider. Start finds or creates
 * a scene-wide root object, places four marker transforms along the bottom of the BoxCollider, two
 * at each edge, and creates two TrailController objects under the shared root. Each frame Update
 * takes the midpoint of each marker pair; once it has moved far enough from the point where a
 * section was last added, it adds a section between the two markers, and otherwise it only ages
 * the trail. OnDestroy removes the two trail objects.
 */
using UnityEngine;

public class TankTrailController : MonoBehaviour {

  /// <summary>
  /// Start first looks for a scene object with this name and creates one only when none exists; the
  /// static root is then shared by every instance.
  /// </summary>
  private static string TRAIL_NAME = "_WhellTrail";
  private static GameObject msTrailObj = null; //拖尾槽

  private void Start ()
  {
      //拖尾槽
      if (msTrailObj == null)
      {
          msTrailObj = GameObject.Find(TRAIL_NAME);
          if (msTrailObj == null)
          {
              msTrailObj = new GameObject();
              msTrailObj.transform.name = TRAIL_NAME;
              msTrailObj.transform.parent = null;
              msTrailObj.transform.position = Vector3.zero;
              msTrailObj.transform.rotation = Quaternion.identity;
          }
      }

      // mDistance is compared with a squared distance, so 1 means one unit: a midpoint that moved
      // 0.8 gives 0.64 and only ages the trail, while one that moved 1.2 gives 1.44 and adds a
      // section. mDesTime is passed as the time of each new section.
      mDesTime = 8f;
      mDistance = 1f;

      //地图上四个点
      BoxCollider box = GetComponent<BoxCollider>();
      // farZ becomes each point's local y, the collider bottom plus 0.1, and nearZ its local z;
      // width is a fifth of the collider width, so size.x 3 gives strips 0.6 wide at each side.
      float farZ = box.center.y - box.size.y * 0.5f + 0.1f;
      float nearZ = box.center.z - box.size.y * 0.5f;
      float width = box.size.x * 0.2f;
      Vector3 leftPos1 = this.transform.localToWorldMatrix.MultiplyPoint(new Vector3(box.center.x - box.size.x * 0.5f,farZ,nearZ));
      Vector3 leftPos2 = this.transform.localToWorldMatrix.MultiplyPoint(new Vector3(box.center.x - box.size.x * 0.5f + width,farZ, nearZ));
      Vector3 rightPos1 = this.transform.localToWorldMatrix.MultiplyPoint(new Vector3(box.center.x + box.size.x * 0.5f - width,farZ,nearZ));
      Vector3 rightPos2 = this.transform.localToWorldMatrix.MultiplyPoint(new Vector3(box.center.x + box.size.x * 0.5f,farZ,nearZ));

      // The markers are parented to the tank, so they follow it and their world positions give the
      // current strip edges each frame.
      mLeftPos1 = new GameObject().transform; //do not use poolManager
      mLeftPos1.parent = this.transform;
      mLeftPos1.name = "WheelTrail_left1";
      mLeftPos1.position = leftPos1;
      mLeftPos1.rotation = this.transform.rotation;

      mLeftPos2 = new GameObject().transform; //do not use poolManager
      mLeftPos2.parent = this.transform;
      mLeftPos2.name = "WheelTrail_left2";
      mLeftPos2.position = leftPos2;
      mLeftPos2.rotation = this.transform.rotation;

      mRightPos1 = new GameObject().transform; //do not use poolManager
      mRightPos1.parent = this.transform;
      mRightPos1.name = "WheelTrail_right1";
      mRightPos1.position = rightPos1;
      mRightPos1.rotation = this.transform.rotation;

      mRightPos2 = new GameObject().transform; //do not use poolManager
      mRightPos2.parent = this.transform;
      mRightPos2.name = "WheelTrail_right2";
      mRightPos2.position = rightPos2;
      mRightPos2.rotation = this.transform.rotation;

      // Trail objects sit under the shared root rather than the tank, so the sections they hold
      // are not carried along as the tank moves.
      GameObject trailObj = new GameObject();
      trailObj.transform.parent = msTrailObj.transform;
      trailObj.transform.name = "WheelTrailLeft";
      trailObj.transform.position = Vector3.zero;
      trailObj.transform.rotation = Quaternion.identity;
      mLeftWheelTrail = trailObj.AddComponent<TrailController>();

      trailObj = new GameObject();
      trailObj.transform.parent = msTrailObj.transform;
      trailObj.transform.name = "WheelTrailRight";
      trailObj.transform.position = Vector3.zero;
      trailObj.transform.rotation = Quaternion.identity;
      mRightWheelTrail = trailObj.AddComponent<TrailController>();

      // Set last; Update and Reset do nothing until Start has built every object above.
      mOpen = true;
  }
	
  /// <summary>
  /// The trail objects are not children of the tank, so they are destroyed here explicitly.
  /// </summary>
  private void OnDestroy()
  {
      if (mLeftWheelTrail != null)
      {
          Destroy(mLeftWheelTrail.gameObject);
      }
      mLeftWheelTrail = null;
      if (mRightWheelTrail != null)
      {
          Destroy(mRightWheelTrail.gameObject);
      }
      mRightWheelTrail = null;
  }

  /// <summary>
  /// 重置内容
  /// </summary>
  public void Reset()
  {
      if (mOpen)
      {
          mLeftWheelTrail.ClearTrail();
          mRightWheelTrail.ClearTrail();
      }
  }

  // 更新
  private void Update()
  {
      if (mOpen)
      {
          //left
          mLeftCurrentPos = (mLeftPos1.position + mLeftPos2.position) / 2.0f;
          // The strip midpoint stands for the wheel; mLeftLastPos starts at the origin, so the
          // first frame more than one unit from it adds a section.
          Vector3 distanceLeftVec = mLeftCurrentPos - mLeftLastPos;
          //如果距离足够
          if (distanceLeftVec.sqrMagnitude >= mDistance)
          {
              mLeftWheelTrail.AddTrailSection(mLeftPos1.position, mLeftPos2.position, mDesTime);
              //重置上一次更新拖尾位置
              mLeftLastPos = mLeftCurrentPos;
              mLeftWheelTrail.UpdateTrail(true);
          }
          else
          {
              // No new section, but the existing ones are still aged.
              mLeftWheelTrail.UpdateTrailTime();
          }

          //right
          mRightCurrentPos = (mRightPos1.position + mRightPos2.position) / 2.0f;
          Vector3 distanceRightVec = mRightCurrentPos - mRightLastPos;
          //如果距离足够
          if (distanceRightVec.sqrMagnitude >= mDistance)
          {
              mRightWheelTrail.AddTrailSection(mRightPos1.position, mRightPos2.position, mDesTime);
              //重置上一次更新拖尾位置
              mRightLastPos = mRightCurrentPos;
              mRightWheelTrail.UpdateTrail(true);
          }
          else
          {
              mRightWheelTrail.UpdateTrailTime();
          }
      }
  }

  private TrailController mLeftWheelTrail;
  private Transform mLeftPos1;
  private Transform mLeftPos2;
  private Vector3 mLeftCurrentPos = Vector3.zero;
  /// <summary>
  /// Midpoint at which the last section was added.
  /// </summary>
  private Vector3 mLeftLastPos = Vector3.zero;

  private TrailController mRightWheelTrail;
  private Transform mRightPos1;
  private Transform mRightPos2;
  private Vector3 mRightCurrentPos = Vector3.zero;
  private Vector3 mRightLastPos = Vector3.zero;

  private float mDesTime = 0f;
  private float mDistance = 0f;

  private bool mOpen = false;
}
