/*
 * Base for the fire button, whose static delegates are shared with other scripts;
 * FillBulletController, for one, listens on CoolDownHandler. Awake adds a component named
 * OnFireClickImpl. InitCallback stores the click handler and at once passes the serialized widgets
 * to initCallback, and OnClick calls the stored handler.
 */
using UnityEngine;

public class OnFireClick : MonoBehaviour
{
    public delegate void OnClickDelegate();
    public delegate void FireHandler(bool useGoldAmmo);
    public static FireHandler OnFire;
    public delegate void InitOnFireClickDelegate(UISprite maskSp, UILabel timeLabel, GameObject fire, UISprite iconSp, GameObject btnChange, UISprite changeIconSp, UILabel changeLabel);
    public delegate void SetCoolDownTime(float time, bool fire);
    public static SetCoolDownTime CoolDownHandler;
    public static System.Action GoldAmmoDelegate;
    public delegate void FireCoolDownHandler(float t);
    public static FireCoolDownHandler OnCoolDown;
    OnClickDelegate onClickCallback;


    [SerializeField]
    private UISprite mMaskSprite;
    [SerializeField]
    private UILabel mTimeLabel;
    [SerializeField]
    private GameObject mFire;
    [SerializeField]
    private UISprite mFireIcon;
    [SerializeField]
    private GameObject mBtnChange;
    [SerializeField]
    private UISprite mBtnChangeIcon;
    [SerializeField]
    private UILabel mBtnChangeLabel;

    void Awake()
    {
        AssemblyManager.AddDynamicComponent(gameObject, "OnFireClickImpl");
    }

    public void InitCallback(OnClickDelegate clickHandler, InitOnFireClickDelegate initCallback)
    {
        onClickCallback = clickHandler;
        // initCallback is invoked immediately and must not be null.
        initCallback(mMaskSprite, mTimeLabel, mFire, mFireIcon, mBtnChange, mBtnChangeIcon, mBtnChangeLabel);
    }

    public void OnClick()
    {
        // There is no null check here, so InitCallback must have run before the first click.
        onClickCallback();
    }
}
