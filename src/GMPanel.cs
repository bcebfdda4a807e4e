/*
 * IMGUI debug window for typing GM commands, or picking preset ones, and sending them as chat
 * messages through DebugCmd. Start builds the preset table. Each OnGUI call scales for high-DPI
 * screens and draws the window through WinFunc and UserWinFunc. The outcome of the last send is
 * shown under the input.
 */
using UnityEngine;
using System.Collections.Generic;

public class GMPanel : MonoBehaviour {
	
	protected const float DEFAULT_WIN_WIDTH = 300f;
	protected const float DEFAULT_WIN_HEIGHT = 250f;

	protected int mWinId;
	protected string mTitle = "GM 面板";
	protected Vector2 mScrollPos;
	protected float mWinWidth = DEFAULT_WIN_WIDTH;
	protected float mWinHeight = DEFAULT_WIN_HEIGHT;
	protected Rect mWinRect = new Rect(0, 0, DEFAULT_WIN_WIDTH, DEFAULT_WIN_HEIGHT);
	protected Rect mDragAreaRect;
	
	/// <summary>
	/// These are parallel lists in which index i of names, contents and types describes one preset.
	/// AddItem keeps them aligned.
	/// </summary>
	private List<string> mItemNames;
	private List<string> mItemContents;
	private List<GMType> mItemTypes;
	private string mInput;
	private string mResult;

	private void AddGMItems() {
		AddItem("求干爹", "@GanDie 1", GMType.SEND_IMMEDIATELY);
		AddItem("加经验", "@AddExp 10000", GMType.NORMAL);
		AddItem("添加道具", "@AddItem 30 100", GMType.NORMAL);
		AddItem("清空背包", "@cb", GMType.NORMAL);
		AddItem("开启军团战（第一阶段）", "@GB1Open", GMType.SEND_IMMEDIATELY);
		AddItem("开启军团战（第二阶段）", "@GB2SetCity", GMType.SEND_IMMEDIATELY);
		AddItem("清除成员数据", "@ClearCrew", GMType.NORMAL);
		AddItem("添加成员系统经验", "@AddCrewExpPool 1000", GMType.NORMAL);
		AddItem("添加很多乘员", "@fcb", GMType.NORMAL);
		AddItem("清除战役数据", "@ClearBattleData", GMType.NORMAL);
		AddItem("重置战役进入次数", "@RstBtlTime", GMType.SEND_IMMEDIATELY);
		AddItem("通关所有战役", "@PassBS", GMType.SEND_IMMEDIATELY);
        AddItem("通关战役2", "@@UnlockBS 2", GMType.SEND_IMMEDIATELY);
        AddItem("更新所有配置", "@ReloadAllCfg", GMType.SEND_IMMEDIATELY);
        AddItem("设置匹配人数", "@WMatch 1", GMType.SEND_IMMEDIATELY);
        AddItem("开启登录战", "@OpenAct", GMType.NORMAL);
        AddItem("关闭登录战", "@CloseAct", GMType.NORMAL);
    }
	
	void Start() {
		// Truncated seconds since startup serve as the window ID; for example, 12.7 s gives 12.
		mWinId = (int)Time.realtimeSinceStartup;
		// A drag area covering the whole screen makes any part of the window a drag handle.
		mDragAreaRect = new Rect(0, 0, Screen.width, Screen.height);
		mItemNames = new List<string>();
		mItemContents = new List<string>();
		mItemTypes = new List<GMType>();
		mInput = string.Empty;
		mResult = string.Empty;
		AddGMItems();
	}

	void OnGUI() {
		ScaleInNeed();
		mWinRect = GUILayout.Window(mWinId, mWinRect, WinFunc, mTitle);
		GUI.Box(mWinRect, string.Empty);
	}

	void WinFunc(int id) {
		UserWinFunc();
		if (GUILayout.Button("关闭")) {
			// This destroys only this component, not its GameObject.
			Destroy(this);
		}
		GUI.DragWindow(mDragAreaRect);
	}
	
	void UserWinFunc() {
		mInput = GUILayout.TextArea(mInput);
		if (mResult.Length > 0) {
			GUILayout.Label(mResult);
		}
		if (GUILayout.Button("执行")) {
			SendCurInput();
		}
		mScrollPos = GUILayout.BeginScrollView(mScrollPos);
		for (int i = 0; i < mItemNames.Count; ++i) {
			if (GUILayout.Button(mItemNames[i])) {
				mInput = mItemContents[i];
				// Every preset click loads its content into the input. SEND_IMMEDIATELY presets
				// also send it at once, while NORMAL ones wait for the execute button so the text
				// can be edited first.
				if (mItemTypes[i] == GMType.SEND_IMMEDIATELY) {
					SendCurInput();
				}
			}
		}
		GUILayout.EndScrollView();
	}
	
	void AddItem(string name, string content, GMType type = GMType.NORMAL) {
		mItemNames.Add(name);
		mItemContents.Add(content);
		mItemTypes.Add(type);
	}
	
	void SendCurInput() {
		if (mInput.Length > 0) {
			DebugCmd.SendChatMsg(mInput);
			mResult = "指令已发送";
		}
		else {
			mResult = "请输入 GM 指令";
		}
		// The timestamp prefix is added on both branches, so each press shows when it happened.
		mResult = "[" + TimerTicker.instance.Now.ToString("hh:mm:ss") + "] " + mResult;
	}
	
	void ScaleInNeed() {
		// The baseline for scale 1 is 160 dpi; for example, 320 dpi gives 2.0. Below 176 dpi, or
		// when dpi is unknown and reported as 0, no scaling is applied.
		float wRatio = Screen.dpi / 160f;
		if (wRatio >= 1.1f) {
			GUI.matrix = Matrix4x4.Scale(new Vector3(wRatio, wRatio, wRatio));
		}
	}
	
}
