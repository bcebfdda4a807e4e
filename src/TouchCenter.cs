/*
 * Turns NGUI press and drag callbacks on its object into confirmed press, release and drag events
 * raised through public delegates, and records each touch point in world space. A press counts as
 * confirmed only after Update has accumulated COMFIRM_TIME seconds while it is held. Release and
 * drag are forwarded only for confirmed presses. A static instance slot is filled by the first
 * object to wake or enable, or is created on demand.
 */
using UnityEngine;

/// <summary>
/// Touch center is singleton.
/// put on the first level item under the top layer
/// </summary>

public class TouchCenter : MonoBehaviour {
	
    const float COMFIRM_TIME = 0.001f;//Adjustable
    static TouchCenter mInstance;
	
	public static bool isActive
    {
        get
        {
            return mInstance != null;
        }
    }
	
	public static TouchCenter instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = FindObjectOfType(typeof(TouchCenter)) as TouchCenter;

                if (mInstance == null)
                {
                    GameObject go = new GameObject("_TouchCenter");
                    DontDestroyOnLoad(go);
                    mInstance = go.AddComponent<TouchCenter>();
                }
            }
            return mInstance;
        }
    }
	
	[HideInInspector] public Vector2 touchPointPress;
	[HideInInspector] public Vector2 touchPointUnpress;
	[HideInInspector] public Vector2 touchPointDrag;
	[HideInInspector] public float touchDragAngle = 0;
	
	private bool bPressed = false;
	private float timestamp = 0;
	
	public object parameter = null;
	
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go,bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

	public VoidDelegate onClick;
	public BoolDelegate onPress;
    public VectorDelegate onDrag;
	
	void Update()
	{
		//comfirm a effective press, if user press down and not move
		if (bPressed && timestamp < COMFIRM_TIME) 
	    {
	       // With a frame time of 0.016 s, the first Update after a press lifts timestamp past
	       // 0.001 and fires onPress(true) once; the condition above then stops further calls.
	       timestamp += Time.deltaTime;
		   	
		   ComfirmPress();
	    }
	}
	
	void Awake()
    {
        if (mInstance == null)
		{
            mInstance = this;
			DontDestroyOnLoad(this.gameObject);
		}
    }

    void OnDestroy()
    {
        mInstance = null;
    }
	
	void OnEnable()
    {
        if (mInstance == null) mInstance = this;
    }
	
	//comfirm press
	void ComfirmPress()
	{
	   if (timestamp >= COMFIRM_TIME && onPress!=null)
	   {
		   onPress(this.gameObject,bPressed);
	   }
	}
	
	//Callback function from NGUI Framework
	void OnPress(bool isPressed)
	{
		if (isPressed && !bPressed)
		{
		    bPressed = isPressed;
			//reset comfirm timestamp
			touchPointPress = UICamera.mainCamera.ScreenToWorldPoint(UICamera.lastTouchPosition);
			// Resetting to 0 restarts confirmation, and a second press while bPressed is still set
			// is ignored by the guard above.
			timestamp = 0;
		}
		
		if (!isPressed && bPressed)//unpress action
		{
			bPressed = isPressed;
			touchPointUnpress = UICamera.mainCamera.ScreenToWorldPoint(UICamera.lastTouchPosition);
		    // A press released before any Update confirmed it raises no release event.
		    if (timestamp >= COMFIRM_TIME && onPress != null)
			{
				onPress(this.gameObject,isPressed);
			}
		}
	}
	
	//drag
    void OnDrag(Vector2 delta)
    {
	    touchPointDrag = UICamera.mainCamera.ScreenToWorldPoint(UICamera.lastTouchPosition);
		if (bPressed && timestamp >= COMFIRM_TIME)
		{
			// This is the angle in radians between the press and drag points, each taken as a
			// vector from the world origin, not the direction of the drag.
			touchDragAngle = Mathf.Acos(Vector2.Dot(touchPointPress,touchPointDrag)/(touchPointDrag.magnitude*touchPointPress.magnitude));
			if (onDrag != null)
			{
               onDrag(this.gameObject, delta);
			}
		}
    }
}
