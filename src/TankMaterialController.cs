/*
 * Switches a tank model's look between three states: the materials it had when first captured, a
 * blueprint look built from one pooled material, and a coating texture laid over the current
 * materials. Init records each part's materials and the body's main texture once, guarded by
 * mIsInit, and every public method calls it first, so the first call captures whatever the model
 * shows at that moment. SetSpecialTexture and ResetSpecialTexture change only main textures, while
 * SetBluePrint and ResetBlueprint replace whole material arrays. OnResetMaterial undoes both and
 * clears mIsInit so the next call captures again.
 */
using UnityEngine;

public class TankMaterialController : MonoBehaviour {
  /// <summary>
  /// Set in the inspector; when it is null SetBluePrint changes nothing and returns false.
  /// </summary>
  public Texture blueprintTexture;

  /// <summary>
  /// True only between a successful SetSpecialTexture and the next ResetSpecialTexture;
  /// ResetSpecialTexture writes nothing back while it is false.
  /// </summary>
  bool mIsSpecial = false;
  Transform mBody;
  /// <summary>
  /// Finds the child by name on first use and caches it; when no child is found it returns null
  /// without caching, so later calls search again, and both reset methods use that null to return
  /// early.
  /// </summary>
  public Transform tankBody {
    get { 
      if (mBody == null) {
        GameObject obj = GameUtil.FindSubGameObject(gameObject, GameUtil.TANK_BODY);
        if (obj == null) {
          return null;
        }
        mBody = obj.transform;
      }
      return mBody;
    }
  }

  Transform mHead;
  public Transform tankHead {
    get { 
      if (mHead == null)
        mHead = GameUtil.FindSubGameObject(gameObject, GameUtil.TANK_HEAD).transform;
      return mHead;
    }
  }

  Transform mTrack;
  public Transform tankTrack {
    get { 
      if (mTrack == null)
        mTrack = GameUtil.FindSubGameObject(gameObject, GameUtil.TANK_TRACK).transform;
      return mTrack;
    }
  }

  Transform mWheel;
  /// <summary>
  /// This getter and the three LOD getters return null when the model lacks that child, and every
  /// caller tests for null before reaching a renderer.
  /// </summary>
  public Transform tankWheel {
    get {
      if (mWheel == null) {
        GameObject obj = GameUtil.FindSubGameObject(gameObject, GameUtil.TANK_WHEEL);
        if (obj != null) {
          mWheel = obj.transform;
        }
      }
      return mWheel;
    }
  }

  Transform mBody_lod;
  public Transform tankBody_lod {
    get {
      if (mBody_lod == null) {
        GameObject obj = GameUtil.FindSubGameObject(gameObject, GameUtil.TANK_BODY_LOD);
        if (obj != null) {
          mBody_lod = obj.transform;
        }
      }
      return mBody_lod;
    }
  }

  Transform mHead_lod;
  public Transform tankHead_lod {
    get {
      if (mHead_lod == null) {
        GameObject obj = GameUtil.FindSubGameObject(gameObject, GameUtil.TANK_HEAD_LOD);
        if (obj != null) {
          mHead_lod = obj.transform;
        }
      }
      return mHead_lod;
    }
  }

  Transform mTrack_lod;
  public Transform tankTrack_lod {
    get {
      if (mTrack_lod == null) {
        GameObject obj = GameUtil.FindSubGameObject(gameObject, GameUtil.TANK_TRACK_LOD);
        if (obj != null) {
          mTrack_lod = obj.transform;
        }
      }
      return mTrack_lod;
    }
  }

  bool mIsInit = false;
  Material[] mOriginBodyMaterials;
  Material[] mOriginHeadMaterials;
  Material[] mOriginTrackMaterials;
  Material[] mOriginWheelMaterials;
  Texture mOriginBodyTexture;
  /// <summary>
  /// Reading renderer.materials gives each renderer its own material instances, so the arrays saved
  /// here hold this tank's copies. SetSpecialTexture later edits these same instances, so the saved
  /// arrays carry the coating texture until ResetSpecialTexture writes mOriginBodyTexture back.
  /// </summary>
  void Init ()
  {
    if (mIsInit)
      return;

    mIsInit = true;

    MeshRenderer bodyRender = tankBody.GetComponent<MeshRenderer> ();
    mOriginBodyMaterials = new Material[bodyRender.materials.Length];
    for (int i=0; i<mOriginBodyMaterials.Length; i++)
      mOriginBodyMaterials[i] = bodyRender.materials[i];
    // Only the first body material's texture is kept; ResetSpecialTexture writes it back onto
    // body, head and wheels alike.
    mOriginBodyTexture = bodyRender.material.mainTexture;

    MeshRenderer headRender = tankHead.GetComponent<MeshRenderer>();
    mOriginHeadMaterials = new Material[headRender.materials.Length];
    for (int i=0; i<mOriginHeadMaterials.Length; i++)
      mOriginHeadMaterials[i] = headRender.materials[i];

    MeshRenderer trackRender =tankTrack.GetComponent<MeshRenderer> ();
    mOriginTrackMaterials = new Material[trackRender.materials.Length];
    for (int i=0; i<mOriginTrackMaterials.Length; i++)
      mOriginTrackMaterials[i] = trackRender.materials[i];

    if (tankWheel != null) {
      // Only the first MeshRenderer under the wheel is captured, yet ResetBlueprint assigns this
      // array to every wheel renderer.
      MeshRenderer wheelRender = tankWheel.GetComponentInChildren<MeshRenderer> ();
      if (wheelRender != null) {
          mOriginWheelMaterials = new Material[wheelRender.materials.Length];
          for (int i = 0; i < mOriginWheelMaterials.Length; i++)
              mOriginWheelMaterials[i] = wheelRender.materials[i];
      }
      else {
          // mOriginWheelMaterials then stays null, and ResetBlueprint leaves the wheels as they
          // are.
          Debug.Log("wheelRender is null");
      }
    }
  }

  /// <summary>
  /// Blueprint materials are restored first and the original body texture is then written onto
  /// them; clearing mIsInit afterwards makes the next call capture fresh materials.
  /// </summary>
  public void OnResetMaterial()
  {
    ResetBlueprint ();
    ResetSpecialTexture ();

    mIsInit = false;
  }

  /// <summary>
  /// 设置使用特殊材质
  /// </summary>
  public void SetSpecialTexture(int coating)
  {
    // A coating id with no pooled texture leaves the tank and mIsSpecial unchanged.
    Texture specialMatTexture = PoolManager.Instance.GetCoating (coating);//比如发光
    if (specialMatTexture == null)
      return;

    // Called after the texture check, so an unknown coating does not trigger a capture.
    Init();

    // Init has already given this renderer its own material copies, so this changes only this tank.
    MeshRenderer bodyRender = tankBody.GetComponent<MeshRenderer>();
    for (int i = 0; i < bodyRender.sharedMaterials.Length; i++)
    {
        Material bodySharedMat = bodyRender.sharedMaterials[i];
        bodySharedMat.mainTexture = specialMatTexture;
    }

    // Skipped when the model has no body LOD child; uses materials, so only this tank changes.
    if (tankBody_lod != null) {
    bodyRender = tankBody_lod.GetComponent<MeshRenderer>();
    for (int i = 0; i < bodyRender.materials.Length; i++)
    {
        Material bodyMat = bodyRender.materials[i];
        bodyMat.mainTexture = specialMatTexture;
    }
    }

    // The track is never given the coating; body, head, both LOD parts when present and every
    // wheel renderer are.
    MeshRenderer headRender = tankHead.GetComponent<MeshRenderer>();
    for (int i = 0; i < headRender.materials.Length; i++)
    {
        Material headMat = headRender.materials[i];
        headMat.mainTexture = specialMatTexture;
    }
    if (tankHead_lod != null) {
    headRender = tankHead_lod.GetComponent<MeshRenderer>();
    for (int i = 0; i < headRender.materials.Length; i++)
    {
        Material headMat = headRender.materials[i];
        headMat.mainTexture = specialMatTexture;
    }
    }

    if (tankWheel != null) {
        MeshRenderer[] wheelRenders = tankWheel.GetComponentsInChildren<MeshRenderer>();
        if (wheelRenders != null)
        {
            for (int i = 0,count = wheelRenders.Length; i < count; i++)
            {
                MeshRenderer wheelRender = wheelRenders[i];
                for (int j = 0,count2 = wheelRender.materials.Length; j < count2; j++)
                {
                    Material wheelMat = wheelRender.materials[j];
                    wheelMat.mainTexture = specialMatTexture;
                }
            }
        }
    }

    mIsSpecial = true;
  }

  /// <summary>
  /// 去掉特殊材质效果
  /// </summary>
  public void ResetSpecialTexture()
  {
    if (tankBody == null) //tank may be unload when the net is slow
      return;

    Init ();

    // When no coating is applied, or no body texture was captured, nothing is written back and
    // mIsSpecial keeps its value.
    if(!mIsSpecial || mOriginBodyTexture == null)
      return;

    MeshRenderer bodyRender = tankBody.GetComponent<MeshRenderer>();
    // Uses materials, like SetSpecialTexture, so only this tank's copies are restored.
    for (int i = 0; i < bodyRender.materials.Length; i++)
    {
        Material bodyMat = bodyRender.materials[i];
        bodyMat.mainTexture = mOriginBodyTexture;
    }

    if (tankBody_lod != null) {
    bodyRender = tankBody_lod.GetComponent<MeshRenderer>();
    for (int i = 0; i < bodyRender.materials.Length; i++)
    {
        Material bodyMat = bodyRender.materials[i];
        bodyMat.mainTexture = mOriginBodyTexture;
    }
    }

    MeshRenderer headRender = tankHead.GetComponent<MeshRenderer>();
    for (int i = 0; i < headRender.materials.Length; i++)
    {
        Material headMat = headRender.materials[i];
        headMat.mainTexture = mOriginBodyTexture;
    }
    if (tankHead_lod != null) {
    headRender = tankHead_lod.GetComponent<MeshRenderer>();
    for (int i = 0; i < headRender.materials.Length; i++)
    {
        Material headMat = headRender.materials[i];
        headMat.mainTexture = mOriginBodyTexture;
    }
    }

    if (tankWheel != null) {
        MeshRenderer[] wheelRenders = tankWheel.GetComponentsInChildren<MeshRenderer>();
        if (wheelRenders != null)
        {
            for (int i = 0,count = wheelRenders.Length; i < count; i++)
            {
                MeshRenderer wheelRender = wheelRenders[i];
                for (int j = 0,count2 = wheelRender.materials.Length; j < count2; j++)
                {
                    Material wheelMat = wheelRender.materials[j];
                    wheelMat.mainTexture = mOriginBodyTexture;
                }
            }
        }
    }

    mIsSpecial = false;
  }

  // 设置蓝图
  public bool SetBluePrint()
  {
    // Init runs before the texture check, so even a call that returns false captures the current
    // materials.
    Init ();

    if (blueprintTexture == null)
      return false;

    //先改变原始材质
    Material blueprintMat = PoolManager.Instance.tankOriginalBodyMaterial;
    // The pooled material's main texture is overwritten, and that one object fills every slot of
    // body and head and the first slot of each wheel renderer, so they all share one material.
    blueprintMat.mainTexture = blueprintTexture;

    MeshRenderer bodyRender = tankBody.GetComponent<MeshRenderer> ();
    Material[] bodyMats = new Material[bodyRender.materials.Length];
    for (int i=0; i<bodyMats.Length; i++)//改基座贴图
      bodyMats[i] = blueprintMat;
    // Setting the array and then material both leave blueprintMat in place; the second assignment
    // only rewrites slot 0.
    bodyRender.materials = bodyMats;
    bodyRender.material = blueprintMat;

    // For the LOD body and head only the first slot is replaced.
    if (mBody_lod != null) {
        bodyRender = tankBody_lod.GetComponent<MeshRenderer> ();
        bodyRender.material = blueprintMat;
    }

    MeshRenderer headRender = tankHead.GetComponent<MeshRenderer> ();
    Material[] headMats = new Material[headRender.materials.Length];
    for (int i=0; i<headMats.Length; i++)//改头贴图
      headMats[i] = blueprintMat;
    headRender.materials = headMats;
    headRender.material = blueprintMat;

    if (tankHead_lod != null) {
        headRender = tankHead_lod.GetComponent<MeshRenderer> ();
        headRender.material = blueprintMat;
    }

    MeshRenderer trackRender = tankTrack.GetComponent<MeshRenderer> ();
    // The track gets its own pooled material rather than the blueprint texture.
    trackRender.material = PoolManager.Instance.tankOriginalTackMaterial;

    if (tankWheel != null) {
      foreach (MeshRenderer childRender in tankWheel.GetComponentsInChildren<MeshRenderer>())//改车轮
        childRender.material = blueprintMat;
    }

    return true;
  }

  /// <summary>
  /// Assigns the saved arrays back to each part; the LOD body and head receive the same arrays as
  /// the main body and head, and a part whose saved array is null is left untouched.
  /// </summary>
  public void ResetBlueprint()
  {
    if (tankBody == null) //tank may be unload when the net is slow
      return;

    Init ();

    MeshRenderer bodyRender = tankBody.GetComponent<MeshRenderer>();
    if (mOriginBodyMaterials != null)
    {
        bodyRender.materials = mOriginBodyMaterials;
        // Slot 0 is written again with the saved first material, matching the array just assigned.
        bodyRender.material = mOriginBodyMaterials[0];
    }

    if (tankBody_lod != null) {
        bodyRender = tankBody_lod.GetComponent<MeshRenderer>();
        if (mOriginBodyMaterials != null)
        {
            bodyRender.materials = mOriginBodyMaterials;
            bodyRender.material = mOriginBodyMaterials[0];
        }
    }

    MeshRenderer headRender = null;
    if (tankHead!=null)
    {
        headRender = tankHead.GetComponent<MeshRenderer>();
        if (mOriginHeadMaterials != null)
        {
            headRender.materials = mOriginHeadMaterials;
            headRender.material = mOriginHeadMaterials[0];
        }
    }

    if (tankHead_lod != null) {
        headRender = tankHead_lod.GetComponent<MeshRenderer>();
        if (mOriginHeadMaterials != null)
        {
            headRender.materials = mOriginHeadMaterials;
            headRender.material = mOriginHeadMaterials[0];
        }
    }

    MeshRenderer trackRender = tankTrack.GetComponent<MeshRenderer>();
    if (mOriginHeadMaterials != null)
    {
        trackRender.materials = mOriginTrackMaterials;
        trackRender.material = mOriginTrackMaterials[0];
    }

    if (tankWheel != null) {
      MeshRenderer[] wheelRenders = tankWheel.GetComponentsInChildren<MeshRenderer>();
        if (mOriginWheelMaterials != null) {
            // Every wheel renderer gets the array captured from the first one.
            for (int i = 0; i < wheelRenders.Length; i++) {
                MeshRenderer render = wheelRenders [i];
                render.materials = mOriginWheelMaterials;
                render.material = mOriginWheelMaterials [0];
            }
        }
    }
  }
}
