/*
 * Holds inspector-assigned references for the player detail view. They cover name, score and match
 * statistics labels; level sprite, progress bar and texts; guild name and sprite; name and info
 * editors with a name cost display; buttons for editing, VIP, add, delete, legion, no legion and
 * head icon; head, VIP and frame sprites; toggles; a nested BindingParams for crew and tank info;
 * and a default head texture.
 */
using UnityEngine;

public class PlayerDetailInfoBinding : BindingParams
{
	[SerializeField] UILabel PlayerName;

	[SerializeField] UILabel ScoreText;

	[SerializeField] UILabel gameTimesText;

	[SerializeField] UILabel killCountText;

    [SerializeField] UILabel destroyCountText;

    [SerializeField] UILabel winRateText;

	[SerializeField] UISprite levelSprite;

	[SerializeField] UIProgressBar levelProgress;

	[SerializeField] UILabel levelExperience;

    [SerializeField] UILabel levelNameText;

	[SerializeField] UILabel levelText;

	[SerializeField] UILabel guildNameText;

	[SerializeField] UISprite guildSprite;

	[SerializeField] UILabel infoText;

	[SerializeField] UILableSprite NameCost;

	[SerializeField] GameObject ButtonEditor;

	[SerializeField] UIButton ButtonVip;

	[SerializeField] UIButton ButtonAdd;

	[SerializeField] UIButton ButtonDelete;

	[SerializeField] UIButton ButtonLegion;

	[SerializeField] UIButton ButtonNoLegion;
	
    [SerializeField] UICommonEditor EditorName;

	[SerializeField] UICommonEditor EditorInfo;

	[SerializeField] UIToggle ToggleChange;

	[SerializeField] UISprite HeadIcon;

	[SerializeField] UISprite VIPIcon;

	[SerializeField] UILabel MedalInfo;

	[SerializeField] UISprite HeadBound;

	[SerializeField] UISprite HeadVIP;

	[SerializeField] UIButton ButtonHeadIcon;

	[SerializeField] BindingParams InfoCrewAndTank;

	[SerializeField] UIToggle ToggleSelf;

	[SerializeField] UITexture DefHead;
}
