/*
 * Forwards four aiming-sight operations to delegates that another component registers through
 * InitCallback, and on Awake asks AssemblyManager to attach a component named
 * TankSightControllerImpl. Each forwarder checks its delegate first and falls back to a default
 * when none is set: HitAccurate gives 0, CheckActualTankHit gives Vector3.zero with rayCenter
 * false, and the two update methods do nothing.
 */
using UnityEngine;

/// <summary>
/// 这个class主要是为了解决MonoBehaviour代码不能热更的问题,热更部分使用 tankSightCtrl.OpitinalFunc 来和非热更部分交互
/// 主要存储一些回调函数
/// </summary>
public class TankSightController : MonoBehaviour
{
  /// <summary>
  /// Runs once per object before its Start, so the named component is requested as soon as the
  /// object exists.
  /// </summary>
  void Awake()//hot fix
  {
     AssemblyManager.AddDynamicComponent(gameObject, "TankSightControllerImpl");
  }


  public delegate int HitAccurateDelegate();                                                            //获取influence
  public delegate Vector3 CheckActualTankHitDelegate(Vector3 rayPos, Vector3 rayDirection, ref Vector3 raycastPos, ref TankController targetTank, out bool rayCenter);
  public delegate void UpdateSightPositionDelegate(Vector3 toPos, Vector3 towerForward);                //跟新worldCanvas位置，包括准星和圆圈
  public delegate void UpdateSightDelegate(float moveRate, float rotateRate);                           //做growshrinkrotate动画

  /// <summary>
  /// Private, so InitCallback is the only way to set them.
  /// </summary>
  private HitAccurateDelegate HitAccurateCallback;
  private CheckActualTankHitDelegate CheckActualTankHitCallback;
  private UpdateSightPositionDelegate UpdateSightPositionCallback;
  private UpdateSightDelegate UpdateSightCallback;

  /// <summary>
  /// Replaces all four delegates at once; passing null for any one makes its forwarder return the
  /// default again.
  /// </summary>
  public void InitCallback(HitAccurateDelegate hitAccurate, CheckActualTankHitDelegate checkActualTankHit, 
                           UpdateSightPositionDelegate updateSightPosition, UpdateSightDelegate updateSight)
  {
      this.HitAccurateCallback = hitAccurate;
      this.CheckActualTankHitCallback = checkActualTankHit;
      this.UpdateSightPositionCallback = updateSightPosition;
      this.UpdateSightCallback = updateSight;
  }

  #region interface

  /// <summary>
  /// 准星计算的命中影响力
  /// </summary>
  /// <value>The hit accurate.</value>
  public int HitAccurate
  {
      get
      {
          if (HitAccurateCallback!=null)
          {
              return HitAccurateCallback();
          }
          return 0;
      }
  }

  /// <summary>
  /// 检查真实坐标
  /// </summary>
  /// <returns>The actual tank hit.</returns>
  /// <param name="rayPos">Ray position.</param>
  /// <param name="rayDirection">Ray direction.</param>
  /// <param name="raycastPos">Raycast position.</param>
  /// <param name="targetTank">Target tank.</param>
  public Vector3 CheckActualTankHit(Vector3 rayPos, Vector3 rayDirection, ref Vector3 raycastPos, ref TankController targetTank, out bool rayCenter)
  {
      if (CheckActualTankHitCallback!=null)
      {
          return CheckActualTankHitCallback(rayPos,rayDirection,ref raycastPos,ref targetTank,out rayCenter);
      }
      // An out parameter must be assigned on every path; raycastPos and targetTank keep the
      // caller's values here.
      rayCenter = false;
      return Vector3.zero;
  }

  /// <summary>
  /// 更新准星屏幕位置
  /// </summary>
  /// <param name="toPos">To position.</param>
  /// <param name="towerForward">Tower forward.</param>
  public void UpdateSightPosition(Vector3 toPos, Vector3 towerForward)
  {
      if (UpdateSightPositionCallback!=null)
      {
          UpdateSightPositionCallback(toPos,towerForward);
      }
  }

  /// <summary>
  /// 准星动作大小伸缩旋转
  /// </summary>
  /// <param name="moveRate">Move rate.</param>
  /// <param name="rotateRate">Rotate rate.</param>
  public void UpdateSight(float moveRate, float rotateRate)
  {
      if (UpdateSightCallback!=null)
      {
          UpdateSightCallback(moveRate,rotateRate);
      }
  }

  #endregion
}
