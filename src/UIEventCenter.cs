/*
 * A singleton that persists across scenes and is found or created on first access. On Start it
 * subscribes OnTrigger to the handler from TemplateEventTriger.Get and then logs the name of each
 * clicked object. TemplateEventTriger must already have run Awake or OnEnable by then.
 */
using UnityEngine;

public class UIEventCenter : MonoBehaviour {
	private static UIEventCenter mInstance;
	
	public static bool isActive { get { return mInstance != null; } }
	
	public static UIEventCenter instance
	{
		get
		{
			if (mInstance == null)
			{
				// Looks for an existing component in the scene before creating a new persistent
				// object.
				mInstance = FindObjectOfType(typeof(UIEventCenter)) as UIEventCenter;
				if (mInstance == null)
				{
					GameObject go = new GameObject("UIEventCenter");
					DontDestroyOnLoad(go);
					mInstance = go.AddComponent<UIEventCenter>();
				}
			}
			return mInstance;
		}
	}
	
	void Awake()
	{
		if (mInstance == null)
		{
			mInstance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			// A second copy destroys its own component, so mInstance keeps pointing
			// to the first one.
			Destroy(this);
		}
	}
		
	void OnEnable()
	{
		if (mInstance == null)
		{
			mInstance = this;
		}
	}
	
	// Use this for initialization
	void Start () {
		ListenEvent();
	}
	
	void ListenEvent()
	{
	TemplateEventTriger.Get().onClick += OnTrigger;
	}
	void OnTrigger(GameObject go)
	{
		Debug.Log("On Press GameObject "+go.name);
	}
}
