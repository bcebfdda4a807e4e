/*
 * Singleton component reached through Instance, which reuses an existing one or creates a
 * persistent GameObject for it. Init, Update and HandleOnPlayModeChanged have empty bodies.
 */
using UnityEngine;

public class StopLiveCompile : MonoBehaviour {

	static StopLiveCompile sInstance;

	//		Public Methods
	public static StopLiveCompile Instance {
		get {
			if (sInstance == null) {
				sInstance = Object.FindObjectOfType(typeof(StopLiveCompile)) as StopLiveCompile;
				if (sInstance != null) {
					return sInstance;
				}
				GameObject guardian = new GameObject("__StopLiveCompile__");
				Object.DontDestroyOnLoad(guardian);	
				sInstance = guardian.AddComponent<StopLiveCompile>();
			}
			return sInstance;
		}
	}

	public void Init() {
	}

	//		Life Cycle Methods
	public void Update() {
	}

	void HandleOnPlayModeChanged ()
	{
	}
	
}
