/*
 * Inspector references to the chat and friends panels, visible to subclasses.
 */
using UnityEngine;

public class TaskBorderBinding : BindingParams
{	
	// 聊天窗口
	[SerializeField]
	protected GameObject ChatPanel;
	
	// 好友窗口
	[SerializeField]
	protected GameObject SocialPanel;
}
