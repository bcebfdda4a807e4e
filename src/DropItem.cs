/*
 * Runs a pickup item from landing to removal. StartDrop places it straight away, or for data types
 * 4 and below hides it while a pooled parachute descends and shows it again when the parachute
 * lands. While active, Update spins the model and, if the item has a time limit, counts it down,
 * flashing its brightness in the last 10 seconds; at expiry it removes the item from
 * DungeonManager and sends it through PickupDropItem, which fires the stored callback and hands
 * the object to the pool.
 */
using System.Runtime.CompilerServices;
using game_common.net_msg;
using UnityEngine;

public class DropItem : MonoBehaviour
{
    public delegate void DropItemPickup(Transform item);

    [HideInInspector]
    public Vector3 dropDownPosition;

    [HideInInspector]
    public PickItemInfo data;

    public uint type;

    [SerializeField]
    private MeshRenderer mRenderObj;
    [SerializeField]
    private Transform mRotateObj;

    private DropItemPickup pickupHandler;
    private Parachute mParachute;
    private Transform mTransform;

    #region 物品状态
    private bool mIsStartDrop;
    private float mDropTimer;

    private bool mIsDisappearEffect;
    private float mDisappearTimer;
    #endregion

    void Awake()
    {
        mTransform = transform;
        
        // Only with no renderer set in the inspector does it search the children and default the
        // spin target to the renderer's transform.
        if (mRenderObj == null)
        {
            mRenderObj = GetComponentInChildren<MeshRenderer>();
            mRotateObj = mRotateObj != null ? mRotateObj.transform : mRenderObj.transform;
        }

        {
            BoxCollider tmp = GetComponent<BoxCollider>();
            if (tmp == null)
            {
                tmp = gameObject.AddComponent<BoxCollider>();
            }
            // Size and trigger flag are forced even on a collider that already existed: a 2-unit
            // cube.
            tmp.size = new Vector3(2, 2, 2);
            tmp.isTrigger = true;
        }
    }

    /// <summary>
    /// Clears the parachute's callback so a landing after destruction does not call onDropDown.
    /// </summary>
    void OnDestroy()
    {
        if (mParachute != null)
        {
            mParachute.ClearDrop();
            mParachute = null;
        }
    }

    public void SetPickCallback(DropItemPickup handler)
    {
        this.pickupHandler = handler;
    }

    public void StartDrop(PickItemInfo data, Vector3 downPos, DropItemPickup pickupCallback)
    {
        this.data = data;

        GameUtil.SetLayer(this.gameObject, GameUtil.LAYER_DROPITEM);

        this.pickupHandler = pickupCallback;
        dropDownPosition = downPos;
        // Landing height is fixed at y = 1 whatever downPos holds.
        dropDownPosition.y = 1;

        // 开始
        mIsStartDrop = true;
        // 计时
        mDropTimer = 0;

        mIsDisappearEffect = false;
        mDisappearTimer = 0;

        // Resets brightness in case a reused item was left mid-flash.
        SetBrightness(1.0f);
        if (this.data.type > 4u)
        {
            onDropDown();
        }
        else
        {
            // Stays hidden until the parachute lands and onDropDown reactivates it at
            // dropDownPosition.
            gameObject.SetActive(false);
            GameObject o = PoolManager.Instance.SpawnObject(PoolObjectType.Parachute);
            mParachute = o.GetComponent<Parachute>();
            mParachute.StartDrop(dropDownPosition, this.onDropDown);
        }
    }

    private void onDropDown()
    {
        // Uses Unity's overloaded null to skip a callback that arrives after the object was
        // destroyed.
        if (gameObject == null)
        {
            return;
        }
        this.mParachute = null;
        // 激活碰撞体
        gameObject.SetActive(true);
        mTransform.position = dropDownPosition;
    }

    public void PickupDropItem()
    {
        if (pickupHandler != null)
        {
            pickupHandler(this.transform);
        }
        PoolManager.DestroyDropItem(this.gameObject);
        this.pickupHandler = null;
    }


    // Update is called once per frame
    void Update()
    {
        if (data == null)
        {
            return;
        }

        if (mIsStartDrop)
        {
            if (mRenderObj != null)
            {
                this.mRotateObj.transform.Rotate(Vector3.forward, 0.5f);
            }


            // A time of 0 or less means the item never expires.
            if (data.time > 0)
            {
                float delta = Time.deltaTime;
                DisappearEffect(delta);

                mDropTimer += delta;
                if (mDropTimer >= data.time)
                {
                    // 时间到了
                    mIsStartDrop = false;

                    DungeonManager.instance.RemovePickItem(data);

                    // 捡起该物体
                    PickupDropItem();
                }
                else if (mDropTimer >= (data.time - 10) && !mIsDisappearEffect)
                {
                    mIsDisappearEffect = true;
                    mDisappearTimer = 0;
                }
            }

        }
    }

    private void DisappearEffect(float deltaTime)
    {
        if (!mIsDisappearEffect)
        {
            return;
        }

        // Cosine at 1.5 cycles per second; Mathf.Lerp clamps t, so brightness swings 0.3 to 1
        // while the cosine is positive and holds at 0.3 while it is negative, e.g. a = 0.5 gives
        // 0.65.
        float a = Mathf.Cos(Time.time * Mathf.PI * 2 * 1.5f);
        float b = Mathf.Lerp(0.3f, 1.0f, a);
        SetBrightness(b);
    }

    private void SetBrightness(float a)
    {
        if (mRenderObj == null)
        {
            return;
        }

        // Renderer.material is this renderer's own instance, so one item's flashing does not
        // change others using the same asset.
        mRenderObj.material.SetFloat("_Brightness", a);
    }
}
