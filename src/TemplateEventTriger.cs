/*
 * The first instance becomes a static that survives scene loads, and it forwards NGUI clicks to
 * onClick. Get returns a UIEventHandler on that object, possibly this component, and adds one when
 * none exists.
 */
using UnityEngine;

public class TemplateEventTriger : UIEventHandler {
	private static UIEventHandler mInstance;
	
	void OnClick()
	{
		if (onClick != null) onClick(gameObject);
	}
	
	public static UIEventHandler  Get()
	{
		UIEventHandler del = mInstance.GetComponent<UIEventHandler>();
		if (del == null) del = mInstance.gameObject.AddComponent<UIEventHandler>();
		
		return del;
	}
	
	void Awake()
	{
		if (mInstance == null)
		{
			mInstance = this;
			DontDestroyOnLoad(gameObject);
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
