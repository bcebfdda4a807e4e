/*
 * Declares the guild data API as virtual members whose base bodies do nothing and return null,
 * false or defaults, plus a singleton. The singleton adds a component named "LocalGuildInfoImpl"
 * to OzSingleton.SingletonGameObject through AssemblyManager and keeps it if it is a
 * LocalGuildInfo. Any behavior beyond these defaults depends on that added component.
 */
using game_common.net_msg;
using System.Collections.Generic;
using UnityEngine;

public class LocalGuildInfo : MonoBehaviour
{
	public string ApplyGuildName = string.Empty;

	protected GuildData mGuildData;

	public GuildMember President;

	public GuildMember Deputy1;

	public GuildMember Deputy2;

	public GuildMember SelfInGuile;

	public object LegionConfig;

	public List<GuildSummary> SearchGuileList;

	protected Dictionary<int, GuildSkillData> mSkillDataList;

	public Dictionary<int, GuildSkillInfo> GuildSkillInfoList;

	private static LocalGuildInfo _instance;

	/// <summary>
	/// Base getter returns null and the setter discards the value.
	/// </summary>
	public virtual GuildData LocalGuildData
	{
		get
		{
			return null;
		}
		set
		{
		}
	}

	/// <summary>
	/// Built on first access; the as-cast yields null if the added component is not a
	/// LocalGuildInfo, and the next access then tries again.
	/// </summary>
	public static LocalGuildInfo instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = (AssemblyManager.AddDynamicComponent(OzSingleton.SingletonGameObject, "LocalGuildInfoImpl") as LocalGuildInfo);
			}
			return _instance;
		}
	}

	public virtual void ClearGuildData()
	{
	}

	public virtual bool IsMemberFull()
	{
		return false;
	}

	public virtual bool IsApplingAllianceLegion(string lName)
	{
		return false;
	}

	public virtual bool IsAppliedAllianceLegion(string sName)
	{
		return false;
	}

	public virtual void UpdateApplyingAliance(GuildAllianceApply apply)
	{
	}

	public virtual void UpdateAppliedAliance(GuildAllianceApply apply)
	{
	}

	public virtual void DeleteApplyingAliance(string sName)
	{
	}

	public virtual void DeleteAppliedAliance(string sName)
	{
	}

	public virtual GuildSkillData[] SkillDataList()
	{
		return null;
	}

	public virtual void UpdateGuildSkillData(int id, GuildSkillInfo skillInfo)
	{
	}

	/// <summary>
	/// Base version returns the pair (0, 0).
	/// </summary>
	public virtual KeyValuePair<int, int> CompareGuildSkillData(GuildSkillData data)
	{
		return default(KeyValuePair<int, int>);
	}

	public virtual bool HadGraterSkill(GuildSkillData data)
	{
		return false;
	}

	public virtual bool IsDeputyOrPresident()
	{
		return false;
	}

	public virtual GuildMember SearchGuildMember(uint playerId)
	{
		return null;
	}
}
