/*
 * Shows keyed status lines in a draggable IMGUI window. StaticLog stores or overwrites one line
 * per key, and each OnGUI pass draws all lines in insertion order. A lazily created instance
 * persists across scene loads.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds one keyed line, which ToString renders as the key, a colon and the message.
/// </summary>
class StaticLogInfo {
	public string key;
	public string msg;

	public StaticLogInfo(string key, string msg) {
		this.key = key;
		this.msg = msg;
	}

	public override string ToString ()
	{
		return key + ": " + msg;
	}
}

class InGameLog : MonoBehaviour {
	
	private const float DEFAULT_WIN_WIDTH = 300f;
	private const float DEFAULT_WIN_HEIGHT = 200f;

	private static InGameLog sInstance;		
	private int mWinId;
	private float mWinWidth = DEFAULT_WIN_WIDTH;						
	private float mWinHeight = DEFAULT_WIN_HEIGHT;						
	private Rect mWinRect = new Rect(0, 0, DEFAULT_WIN_WIDTH, DEFAULT_WIN_HEIGHT);	
	private Rect mDragAreaRect;
	
	private List<StaticLogInfo> mStaticLogInfos = new List<StaticLogInfo> ();
	
	//		Public Methods
	public static InGameLog Instance {
		get {
			if (sInstance == null) {
				// Reuses a component already in the scene; otherwise it creates a persistent
				// GameObject to hold one.
				sInstance = Object.FindObjectOfType(typeof(InGameLog)) as InGameLog;
				if (sInstance != null) {
					return sInstance;
				}
				GameObject guardian = new GameObject("__InGameLog__");
				Object.DontDestroyOnLoad(guardian);	
				sInstance = guardian.AddComponent<InGameLog>();
			}
			return sInstance;
		}
	}
	
	public void Log(string msg) {
	}

	public void StaticLog(string key, string msg) {
		// A repeated key has its message replaced in place and keeps its position. The lookup is a
		// linear scan that compares keys by string equality.
		var info = this.GetStaticLogInfo (key);
		if (info == null) {
			info = new StaticLogInfo(key, msg);
			this.mStaticLogInfos.Add (info);
		}
		else {
			info.msg = msg;
		}
	}
	
	void LayoutStaticLogs() {
		foreach (var info in this.mStaticLogInfos) {
			GUILayout.Label (info.ToString ());
		}
	}

	private StaticLogInfo GetStaticLogInfo(string key) {
		foreach (var info in this.mStaticLogInfos) {
			if(info.key == key) {
				return info;
			}
		}
		return null;
	}

	void Start() {
		mWinId = (int)Time.realtimeSinceStartup;
		mDragAreaRect = new Rect(0, 0, Screen.width, Screen.height);
		mWinRect = new Rect(0, 0, mWinWidth, mWinHeight);
	}
	
	void OnGUI() {
		ScaleInNeed();
		mWinRect = GUILayout.Window(mWinId, mWinRect, WinFunc, "InGameLog");
	}
	
	
	void WinFunc(int id) {
		LayoutStaticLogs();
		if (GUILayout.Button("关闭")) {
			// After destruction, Unity's null comparison treats sInstance as null, so the next
			// Instance access finds or creates another one.
			Destroy(this);
		}
		GUI.DragWindow(mDragAreaRect);
	}
	
	void ScaleInNeed() {
		float wRatio = Screen.dpi / 160f;
		if (wRatio >= 1.1f) {
			GUI.matrix = Matrix4x4.Scale(new Vector3(wRatio, wRatio, wRatio));
		}
	}
}
