/*
 * Shows the local player's own guild row on the guild ranking screen by switching among three
 * panels: a join prompt, guild details and a no-guild panel. SetData fills in the details from a
 * server guild summary only when it matches the player's current guild name. With no summary and
 * an empty guild name, it falls back to ClearData, which picks the panel from PlayerData's
 * joinguild flag.
 */
using UnityEngine;
using ProtoBuf;
using ProtoBuf.Meta;
using game_common.net_msg;

public class GuildMyRankItem : MonoBehaviour
{
	#region SerializeField
	[SerializeField]
	private GameObject JoinGuildObj = null;
	[SerializeField]
	private GameObject GuildInfoObj = null;
	[SerializeField]
	private GameObject NoGuildObj = null;

	[SerializeField]
	private UISprite guildIcon = null;
	[SerializeField]
	private UILabel guildNameText = null;
	[SerializeField]
	private UILabel guildMemberCountText = null;
	[SerializeField]
	private UILabel scoreText = null;
	[SerializeField]
	private UISprite leaderLevelIcon = null;
	[SerializeField]
	private UILabel leaderName = null;
	[SerializeField]
	private UILabel rankText = null;
	[SerializeField]
	private UISprite rankSprite = null;
	#endregion

	#region internal var

	#endregion

	#region tools
	/// <summary>
	/// ViewManager.LEGION_VIEW is the guild screen; the fire is skipped when already there so the
	/// view is not switched onto itself.
	/// </summary>
	public void OnClickGuildButton()
	{
		// 上次不是到行会界面，这次就跳转到行会界面
		if(ViewManager.instance.ViewState != ViewManager.LEGION_VIEW)
		{
			Notice.OnSwitchToView.Fire(ViewManager.LEGION_VIEW);
		}

		AudioManager.instance.Play("Common/Click", false);
	}

	// 请求成功的协议数据
	public void SetData(MsgResponseGuildSummary msg)
	{
		// A missing message or player record leaves the current panels untouched.
		if(msg == null || PlayerData.instance.playerInfo == null) { return; }

		GuildSummary data = msg.data;
		// With no summary, the view is reset only when guild_name equals the empty string; a
		// non-empty or null name keeps what is already shown.
		if(data == null)
		{
			// 没数据且没有加入行会
			if(PlayerData.instance.playerInfo.guild_name == string.Empty)
			{
				ClearData();
			}
			return;	
		}
		
		// 返回的行会名字和本人的不一致时，不显示
		if( data.name != PlayerData.instance.playerInfo.guild_name )
		{
			return ;	
		}

		// An empty name gets past the match above only when the player's guild name is also empty,
		// and that case changes nothing.
		if(!string.IsNullOrEmpty(data.name))
		{
			JoinGuildObj.SetActive(false);
			GuildInfoObj.SetActive(true);
			NoGuildObj.SetActive(false);

			// The number is padded to three digits, e.g. flag 7 gives "Icon/jthz007" and president
			// level 12 gives "Level/dj012".
			guildIcon.spriteName = string.Format( "Icon/jthz{0:000}" , data.flag );
			guildNameText.text = data.name;
			scoreText.text = data.score.ToString();
			guildMemberCountText.text = data.online_member + "/" + data.all_member;
			leaderLevelIcon.spriteName = string.Format( "Level/dj{0:000}" , data.president_level );
			leaderName.text = data.president_name;

			// Ranks 1 to 3 show a medal sprite; any other value, including 0, is printed as text
			// with the sprite hidden.
			if(data.cur_season_rank == 1)
			{
				rankText.gameObject.SetActive(false);
				rankSprite.gameObject.SetActive(true);
				rankSprite.spriteName = "Rank/Rank1";
			}
			else if(data.cur_season_rank == 2)
			{
				rankText.gameObject.SetActive(false);
				rankSprite.gameObject.SetActive(true);
				rankSprite.spriteName = "Rank/Rank2";
			}
			else if(data.cur_season_rank == 3)
			{
				rankText.gameObject.SetActive(false);
				rankSprite.gameObject.SetActive(true);
				rankSprite.spriteName = "Rank/Rank3";
			}
			else
			{
				rankSprite.gameObject.SetActive(false);
				rankText.gameObject.SetActive(true);
				rankText.text = data.cur_season_rank.ToString();
			}
		}
	}

	public void ClearData()
	{
		if(PlayerData.instance.playerInfo == null) { return; }

		// 未加入行会
		if(PlayerData.instance.playerInfo.joinguild == 0)
		{
			// Each branch activates exactly one of the three panels: joinguild 0 gets the join
			// prompt, and any other value gets the no-guild panel.
			JoinGuildObj.SetActive(true);
			GuildInfoObj.SetActive(false);
			NoGuildObj.SetActive(false);
		}
		else 
		{
			JoinGuildObj.SetActive(false);
			GuildInfoObj.SetActive(false);
			NoGuildObj.SetActive(true);
		}
	}
	#endregion
}
