/*
 * Holds Inspector references for the battle selection screen. These cover the normal, matching,
 * team and melee waiting views with their tips, and buttons for team, melee, invite, medal, legion
 * invite, dungeon entry and leaving the team. A fuel button and its label are also held.
 */
using UnityEngine;
using game_common.net_msg;

public class BattleSelectBinding : BindingParams
{

    [SerializeField]
    private GameObject Normalview;


    [SerializeField]
    private GameObject mAnimator;

    /// <summary>
    /// 队伍等待
    /// </summary>
    [SerializeField]
    private GameObject TeamView;
    /// <summary>
    /// 大乱斗等待
    /// </summary>
    [SerializeField]
    private GameObject MelleModal;
    [SerializeField]
    private GameObject Background;

    [SerializeField]
    private GameObject ButtonTipMelle;
    [SerializeField]
    private GameObject ButtonTipTeam;
  [SerializeField]
    private GameObject TipMelle;
   [SerializeField]
    private GameObject TipTeam;
    [SerializeField]
    private GameObject MedalInfo;
    [SerializeField]
    private GameObject Matchingview;
    [SerializeField]
    private UIButton ButtonTeam;
    [SerializeField]
    private UIButton ButtonMelee;
    [SerializeField]
    private UIButton ButtonInvite;
    [SerializeField]
    private UIButton ButtonMedal;
    [SerializeField]
    private UIButton ButtonInviteLegion;
    [SerializeField]
    private UIPlayAnimation mAnimation;
    [SerializeField]
    private CustomGrid InviteGrid;

    /// <summary>
    /// Team member slots; each is a TeamerItem that Set fills with a player or Reset turns into an
    /// empty placeholder.
    /// </summary>
    [SerializeField]
    private TeamerItem[] TeamItems;
    [SerializeField]
    private UIToggle SelectAll;
    [SerializeField]
    private UIButton ButtonInviteTeamer;
    [SerializeField]
    private UIButton ButtonEnterDungeon;
    [SerializeField]
    private UIButton ButtonExitTeam;

    [SerializeField]
    private GameObject[] LegionSepcial;
    [SerializeField]
    private UIButton ButtonFuel;
    [SerializeField]
    private UILabel FuleNum;

}
