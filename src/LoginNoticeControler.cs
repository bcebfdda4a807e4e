/*
 * Shows a login notice window after short delays and can remember the ids of notices the player
 * chose to keep. One persistent instance is held in a static field: the instance getter finds or
 * creates it, Awake keeps the first and destroys later duplicate components, and OnDestroy frees
 * the slot. Show starts a coroutine that creates or reuses the window and fills its Content label.
 * When the window closes with the toggle on, the notice id is appended to a comma-separated list
 * in LocalData.
 */
using System.Collections;
using game;
using UnityEngine;

public class LoginNoticeControler : MonoBehaviour
{

	#region 定义枚举

	public static bool isActive
	{
		get { return mInstance != null; }
	}

	public static LoginNoticeControler instance
	{
		get
		{

			if (mInstance == null)
			{

				mInstance = FindObjectOfType(typeof(LoginNoticeControler)) as LoginNoticeControler;

				if (mInstance == null)
				{
					GameObject go = new GameObject("_LoginNoticeControler");
					DontDestroyOnLoad(go);
					mInstance = go.AddComponent<LoginNoticeControler>();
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
			Destroy(this);
	}

	void OnDestroy()
	{
		if (mInstance == this)
			mInstance = null;
		StopAllCoroutines();
	}

	void OnEnable()
	{
		if (mInstance == null)
			mInstance = this;
	}

	#endregion

	public void Show(string content, uint id)
	{
		StartCoroutine(StartShowNotice(content, id));
	}

	IEnumerator StartShowNotice(string content, uint id)
	{
		yield return new WaitForSeconds(0.5f);
		// StartContent is started by name so that this string-based StopCoroutine can cancel a
		// fill still waiting from an earlier Show.
		StopCoroutine("StartContent");
		if (mWindow == null)
		{
			mWindow = Instantiate(PrefabPool.instance.GetPrefabByKeyName("CommonUI/LoginNotice", null))as GameObject;
		}
		if (mWindow != null)
		{
            GameUtil.RefreshShader(mWindow);
			StartCoroutine("StartContent", content);
			iNoteId = id;
			// The close callback reads iNoteId and Remember only when it runs, so the id saved is
			// the one most recently shown. For example, a stored "3,7" with id 9 becomes "3,7,9",
			// and an empty store becomes "9".
			Dialog.ShowWindow(mWindow, true, true, DialogFadeType.FromCenter, delegate(DialogState state)
			{
				if (Remember.value)
				{
					string defNoteIdStr = LocalData.instance.GetStringValue("Login_Notice_Tip");
					if (!string.IsNullOrEmpty(defNoteIdStr))
						defNoteIdStr += ",";
					string noteIdStr = defNoteIdStr + iNoteId;
					LocalData.instance.SetStringValue("Login_Notice_Tip", noteIdStr);
				}
			});
		}
	}

	IEnumerator StartContent(string content)
	{
		yield return new WaitForSeconds(0.3f);
		if (mWindow == null)
			yield break;
		UILabel[] labels = mWindow.GetComponentsInChildren<UILabel>(true);
		foreach(UILabel tempLabel in labels)
		{
			if (tempLabel.name == "Content")
			{
				TextList = tempLabel;
				break;
			}
		}
		if (TextList == null)
			yield break;
		Remember = mWindow.GetComponentInChildren<UIToggle>();
		TextList.text = content;
	}

	#region 定义变量
	private static LoginNoticeControler mInstance;
	private UILabel TextList;
	private UIToggle Remember;
	private GameObject mWindow;
	private uint iNoteId;
    #endregion
}
