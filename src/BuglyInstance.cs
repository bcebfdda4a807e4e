/*
 * Keeps one component of this type alive across scene loads. The instance getter finds an existing
 * one or builds a persistent GameObject for it, and Awake and OnEnable claim the static slot when
 * it is empty.
 */
using UnityEngine;

public class BuglyInstance : BuglyInit {

	static BuglyInstance mInstance;

	public static bool isActive
	{
		get
		{
			return (mInstance != null);
		}
	}

	public static BuglyInstance instance 
	{
		get
		{
			if (null == mInstance)
			{
				mInstance = Object.FindObjectOfType(typeof(BuglyInstance)) as BuglyInstance;
				if (null == mInstance)
				{
					GameObject guardian = new GameObject("Bugly");
					DontDestroyOnLoad(guardian);
					mInstance = guardian.AddComponent<BuglyInstance>();
				}
			}

			return mInstance;
		}
	}



	protected void Awake()
	{
		if (mInstance == null)
		{
			mInstance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			// A second copy removes only this component and leaves its GameObject in place.
			Destroy(this);
		}

		base.Awake();
	}

	void OnEnable()
	{
		if (mInstance == null)
		{
			mInstance = this;
		}
		
	}
}
