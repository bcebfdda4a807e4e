/*
 * Static debug helpers that open a single GMPanel, send text as a chat message over the TCP
 * client, and open an object explorer found by reflection.
 */
using UnityEngine;
using System;
using System.Reflection;
using OzNet.Utils.Debug;

public class DebugCmd
{

	public static void CreateGMPanel()
	{
		var panel = MonoBehaviour.FindObjectOfType<GMPanel>();
		if (panel != null) {
			return;
		}
		var newGO = new GameObject();
		newGO.AddComponent<GMPanel>();
	}
	
	public static void SendChatMsg(string msg, uint playerId = 0)
	{
		// A playerId of 0 stands for the local player from PlayerData.
		if (playerId == 0) {
			playerId = PlayerData.instance.playerId;
		}
		var chatData = new game_common.net_msg.MsgChat ();
		chatData.chatdata = msg;
		chatData.playerid = playerId;
		OzNet.Client.OzTcpClient.instance.SendMsg (chatData);
	}

	public static void OpenObjectExplorer() {
		// A missing type or missing public Open method makes this a silent no-op. Invoke with a
		// null target requires Open to be static and parameterless.
		var proxyType = Type.GetType("DebugOnly.ObjectExplorerProxy, Assembly-CSharp");
		if (proxyType != null) {
			var method = proxyType.GetMethod("Open");
			if (method != null) {
				method.Invoke(null, null);
			}
		}
	}
	
}
