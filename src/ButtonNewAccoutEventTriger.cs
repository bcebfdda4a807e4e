/*
 * Forwards clicks on this object to the inherited onClick delegate. The first instance is kept in
 * a static field and survives scene loads, so Get can hand out the UIEventHandler on that
 * instance's GameObject, adding one there if none exists.
 */
using UnityEngine;

/// <summary>
/// 处理新建账户按钮点击。
/// </summary>
public class ButtonNewAccoutEventTriger :UIEventHandler {

    private static UIEventHandler mInstance;
	public ButtonNewAccoutEventTriger():base()
	{}

    void OnClick() {
        if (onClick != null) {
            onClick(gameObject);
        }
    }

    public static UIEventHandler Get() {
        UIEventHandler goInstance = mInstance.GetComponent<UIEventHandler>();
        if (goInstance == null) {
            goInstance = mInstance.gameObject.AddComponent<UIEventHandler>();
        }
        return goInstance;
    }
    void Awake() {
        if (mInstance == null) {
          
            mInstance = this;
            DontDestroyOnLoad(this.gameObject);
        }
    }

    void OnEnable()
    {

        if (mInstance == null)
        {
            mInstance = this;
        }
    }
	
}
