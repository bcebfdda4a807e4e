/*
 * Sends name-change, head-type-change and head purchase-data requests over the shared TCP client
 * and applies the replies to PlayerData. The lazily created singleton registers the three reply
 * handlers when it is created. Each request opens a waiting dialog and each reply closes it.
 * Static helpers read HeadTypeConfig records to build a cached, sorted list of displayable head
 * types, to choose a random name by gender and to map a head type to an image name.
 */
using UnityEngine;
using game_common.net_msg;
using Co;
using OzNet.Client;
using System.Text.RegularExpressions;

public class NameAndHeadUpdater : MonoBehaviour
{
	private static NameAndHeadUpdater m_kInstance;
	private OzTcpClient m_kTcpClient;
	private static BetterList<uint> m_kHeadTypeList;
	
	/// <summary>
	/// The first access creates the script singleton and registers the listeners, so handlers are
	/// added once rather than on every access.
	/// </summary>
	static public NameAndHeadUpdater instance
	{
		get
		{
			if (m_kInstance == null)
			{
				m_kInstance = NSingleton.GetScriptSingleton<NameAndHeadUpdater>(true);
				m_kInstance.Initialize();
			}
			
			return m_kInstance;
		}
	}
	
	public void Initialize()
	{
		m_kTcpClient = OzNet.Client.OzTcpClient.instance;
		AddOrRemoveMessageListener(true);
	}
	
	public void Uninitialize()
	{
		AddOrRemoveMessageListener(false);
	}
	
	/// <summary>
	/// One switch adds or removes all three handlers, keeping registration and removal symmetric.
	/// </summary>
	void AddOrRemoveMessageListener(bool bVal)
	{
		m_kTcpClient.AddOrRemoveListener<MsgChangeName>(OnMsgChangeName, bVal);
		m_kTcpClient.AddOrRemoveListener<MsgChangeHeadType>(OnMsgChangeHeadType, bVal);
		m_kTcpClient.AddOrRemoveListener<MsgGetBuyHeadData>(OnMsgGetBuyHeadData, bVal);
	}
	
	/// <summary>
	/// Head types that have a config record sort before those without one. Ties are broken by Level
	/// ascending, then ShowOrder ascending, then by id.
	/// </summary>
	static int ShowCompFunc(uint left, uint right)
	{
		object recordLeft = DataConfigProxy.instance.GetInstance("HeadTypeConfig", (int)left);
		object recordRight = DataConfigProxy.instance.GetInstance("HeadTypeConfig", (int)right);
		if(recordLeft != null && recordRight == null)
		{
			return -1;
		}
		else if(recordLeft == null && recordRight != null)
		{
			return 1;
		}
		
		int iLevelLeft = DataConfigProxy.instance.Get<int>("Level", recordLeft);
		int iLevelRight = DataConfigProxy.instance.Get<int>("Level", recordRight);
		if (iLevelLeft < iLevelRight)
		{
			return -1;
		}
		else if (iLevelLeft > iLevelRight)
		{
			return 1;
		}
		
		int iShowOrderLeft = DataConfigProxy.instance.Get<int>("ShowOrder", recordLeft);
		int iShowOrderRight = DataConfigProxy.instance.Get<int>("ShowOrder", recordRight);
		if(iShowOrderLeft < iShowOrderRight)
		{
			return -1;
		}
		else if(iShowOrderLeft > iShowOrderRight)
		{
			return 1;
		}
		return left.CompareTo(right);
	}
	
	/// <summary>
	/// Built once and then cached. It holds ids 0 to Size-1 whose record exists and whose Display
	/// is above 0, in ShowCompFunc order.
	/// </summary>
	static public BetterList<uint> GetSelectableHeadType()
	{
		if (m_kHeadTypeList == null)
		{
			m_kHeadTypeList = new BetterList<uint>();
			int iSize = DataConfigProxy.instance.GetStatic<int>("Size", "HeadTypeConfig");
			for (int i = 0; i < iSize; i++)
			{
				object recordValue = DataConfigProxy.instance.GetInstance("HeadTypeConfig", i);
				if(recordValue == null)
					continue;

				if(DataConfigProxy.instance.Get<int>("Display", recordValue) <= 0)
					continue;

				m_kHeadTypeList.Add((uint)i);
			}
			
			m_kHeadTypeList.Sort(ShowCompFunc);
		}
		
		return m_kHeadTypeList;
	}
	
	/// <summary>
	/// The pattern strips a leading run of two to eight word characters or characters in the given
	/// range, and the name is valid only if nothing remains. abc is valid; a single character is
	/// left untouched and fails; nine characters leave one behind and fail.
	/// </summary>
	static public bool IsNameValid(string strName)
	{
		Regex reg = new Regex(@"^[\u4e00-\u9fa5a\w]{2,8}");
		string strTemp = reg.Replace(strName, string.Empty);
		return strTemp.Length == 0;
	}
	
	/// <summary>
	/// Gender 0, or a head type with no record, gives First + Middle + Middle. Any other gender
	/// gives First + Last + Last.
	/// </summary>
	static public string RandomName(uint iHeadType)
	{
		int iGender = 0;
		object recordValue = DataConfigProxy.instance.GetInstance("HeadTypeConfig", (int)iHeadType);
		if(recordValue != null)
		{
            iGender = DataConfigProxy.instance.Get<int>("Gender", recordValue);
		}

		if(iGender == 0)
		{
            return NameSelector.instance.Get("First") + NameSelector.instance.Get("Middle") + NameSelector.instance.Get("Middle");
		}
        return NameSelector.instance.Get("First") + NameSelector.instance.Get("Last") + NameSelector.instance.Get("Last");
	}
	
	/// <summary>
	/// A head type with no record falls back to a built name: 3 gives Icon/HeadIcon3.
	/// </summary>
	static public string GetImageByHeadType(uint iHeadType)
	{
		object recordValue = DataConfigProxy.instance.GetInstance("HeadTypeConfig", (int)iHeadType);
		if(recordValue == null)
		{
			return string.Format("Icon/HeadIcon{0}", iHeadType);
		}
		return DataConfigProxy.instance.Get<string>("Image", recordValue);
	}
	
	public void GetBuyHeadData()
	{
		Dialog.ShowWaiting(string.Empty, 10);
		MsgGetBuyHeadData msg = new MsgGetBuyHeadData();
		m_kTcpClient.SendMsg(msg);
	}
	
	void OnMsgGetBuyHeadData(ProtoBuf.Net.Msg msg, ProtoBuf.Net.MsgRouter target)
	{
		Dialog.CloseWaiting();
		MsgGetBuyHeadData msgGetBuyHeadData = msg as MsgGetBuyHeadData;
		if (msgGetBuyHeadData == null)
		{
			return;
		}
	}
	
	public void ChangeName(string strName)
	{
		// Symbols are stripped before validation. An invalid name returns without opening the
		// waiting dialog or sending anything.
		strName = NGUIText.StripSymbols(strName);
		if (!IsNameValid(strName))
		{
			return;
		}
		Dialog.ShowWaiting(string.Empty, 10);
		game_common.net_msg.MsgChangeName msg = new game_common.net_msg.MsgChangeName();
		msg.newname = strName;
		m_kTcpClient.SendMsg(msg);
	}
	
	void OnMsgChangeName(ProtoBuf.Net.Msg msg, ProtoBuf.Net.MsgRouter target)
	{
		Dialog.CloseWaiting();
		game_common.net_msg.MsgChangeName msgChangeName = msg as game_common.net_msg.MsgChangeName;
		if (msgChangeName == null)
		{
			return;
		}
		
		// Result 0 means success: the player's name is updated and the local New_Free_Name flag is
		// set. Any other result is shown as a server error code.
		if (msgChangeName.result == 0)
		{
			PlayerData.instance.playerInfo.name = msgChangeName.newname;
			LocalData.instance.SetBoolValue("New_Free_Name", true);
		}
		else
		{
			Dialog.AlertServerErrorCode(msgChangeName.result);
		}
	}
	
	public void ChangeHeadType(uint iHeadType)
	{
		Dialog.ShowWaiting(string.Empty, 10);
		game_common.net_msg.MsgChangeHeadType msg = new game_common.net_msg.MsgChangeHeadType();
		msg.headtype = iHeadType;
		m_kTcpClient.SendMsg(msg);
	}
	
	void OnMsgChangeHeadType(ProtoBuf.Net.Msg msg, ProtoBuf.Net.MsgRouter target)
	{
		Dialog.CloseWaiting();
		game_common.net_msg.MsgChangeHeadType msgChangeHeadType = msg as game_common.net_msg.MsgChangeHeadType;
		if(msgChangeHeadType == null)
		{
			return;
		}
		
		// Only a zero result changes the player's head type; otherwise the error code is shown.
		if(msgChangeHeadType.result == 0)
		{
			PlayerData.instance.playerInfo.headtype = msgChangeHeadType.headtype;
		}
		else
		{
			Dialog.AlertServerErrorCode(msgChangeHeadType.result);
		}
	}
}
