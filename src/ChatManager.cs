/*
 * Base chat service reached through a lazily created singleton. The first read of instance asks
 * AssemblyManager.AddDynamicComponent to attach a component named "ChatManagerImpl" to
 * OzSingleton.SingletonGameObject and keeps it cast to ChatManager. Every virtual member here
 * either has an empty body or returns false or null, so the behaviour comes from the runtime
 * component. The protected caches (public, legion, system, notice, readable and per-id private
 * chat) are state that component can fill.
 */
using UnityEngine;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Net;
using game_common.net_msg;

public class ChatManager : MonoBehaviour
{
	private static ChatManager _instance = null; 
	public static ChatManager instance 
	{ 
		get 
		{  
			if( _instance == null ) 
			{
				// If the added component is not a ChatManager, the as-cast yields null, and the
				// next read of instance tries again.
				_instance = AssemblyManager.AddDynamicComponent( OzSingleton.SingletonGameObject , "ChatManagerImpl" ) as ChatManager; 
			}
			return _instance; 
		} 
	}

	public static int MAX_SIZE = 30;
    public static int MAX_CHAR = 50;
	
	protected BetterList<MsgChat> mCacheChat = null;
	
	protected BetterList<MsgChat> mCacheLegion = null;

	protected BetterList<MsgChat> mCacheSystem = null;

	protected BetterList<MsgNotice> mCacheNotice = null;

    protected Dictionary<uint, MsgChat> mReadableChat = null;

	/// <summary>
	/// Private chat lists keyed by a uint id, the same key type that GetCachePrivateList takes.
	/// </summary>
	protected Dictionary<uint, BetterList<MsgChat>> mPrivateChat = null;

    protected BetterList<MsgChat> mCachedChatList = null;

    public int iChatCount1 = 0;

    public int iChatCount2 = 0;

    public bool IsSocialClamp = false;

	protected bool bInit = false;
	
	public virtual void OnInit()
	{
	}

    public virtual bool IsReadableChat(MsgChat chat)
    {
        return false;
    }

    public virtual void UpdateChatReadable(MsgChat chat, bool flag)
    {
        
    }

	public virtual void UpdateChatCount(int count1 = 0, int count2 = 0)
	{
	}
	
	protected virtual void OnResponseChat(Msg msg , MsgRouter target)
	{ 
	}

    public virtual void OnRecvMsgStrongPointAlert(Msg msg, MsgRouter target)
    { 
    }

	public virtual void UpdateChatMsg(MsgChat chat)
	{
	}
	
	protected virtual void OnResponseNotice(Msg msg , MsgRouter target)
	{ 
	}
	
	protected virtual void OnResponseVIPNotice(Msg msg , MsgRouter target)
	{ 
	}

	/// <summary>
	/// The base getters return null, so callers get a list only when the runtime component
	/// overrides them.
	/// </summary>
	public virtual BetterList<MsgChat> GetCacheChatList()
	{
		return null;
	}
	
	public virtual BetterList<MsgChat> GetCacheLegionList()
	{
		return null;
	}
	
	public virtual void ClearCacheLegionList()
	{
		// Replaces the list instead of clearing it in place, so a caller still holding the old
		// list keeps its contents.
		mCacheLegion = new BetterList<MsgChat>();
	}

	public virtual BetterList<MsgChat> GetCacheSystemList()
	{
		return null;
	}
	
	public virtual BetterList<MsgChat> GetCachePrivateList(uint playerid)
	{
		return null;
	}

	public virtual MsgChat GetCacheChatContent()
	{
		return null;
	}
	
	public virtual MsgNotice GetCacheNoticeContent()
	{
		return null;
	}

	public virtual void SaveChatData(uint playerid = 0)
	{
	}
	
	public virtual void InitLocalChatData(uint playerid)
	{
	}
	
	public virtual void Speech(string content)
	{
	}
}
