/*
 * Fills one row of a match ranking list from a DungeonPlayerInfo and hides the row when it gets
 * null. SetPlayerInfo stores the player and the team flag, then sets the rank, name, tank, score,
 * level and VIP fields. It also picks the row's highlight, the report button and the add-friend
 * button. A friend-data refresh notice re-runs SetPlayerInfo with the stored values while the row
 * is active. The report and add-friend handlers both act on that stored player.
 */
using game_common.net_msg;
using UnityEngine;

public class RankItem : MonoBehaviour {
    [SerializeField] private UILabel rankText;
    [SerializeField] private UILabel nameText;
    [SerializeField] private UILabel tankNameText;
    [SerializeField] private UILabel scoreText;
    [SerializeField] private UILabel destroyText;
    [SerializeField] private UILabel deadText;
    [SerializeField] private UISprite mLevelIcon;
    [SerializeField] private UISprite VipIcon;
    [SerializeField] private GameObject num1Icon;

    [SerializeField] private GameObject mHitMan;

    private Color mWinColor = new Color(1.0f, 0.8235294f, 0.39607844f);
    private Color mMyColor = new Color(1.0f, 1.0f, 1.0f);
    private Color mOtherColor = new Color(0.6431373f, 0.7254902f, 0.7647059f);
    private Color mOutlineColor = new Color(0.09411765f, 0.50980395f, 0.91764706f);
    [SerializeField] private UIButton ButtonSocial;
    private GameObject mSocialButton = null;
    [SerializeField] private UISprite mSpriteSocial;
    [SerializeField] private GameObject mBtnReport;
    private UISprite sp;
    public int index;
    DungeonPlayerInfo mDungeonPlayerInfo;
    bool bIsTeam;
    /// <summary>
    /// Clears the row's own background sprite so no highlight shows before the first SetPlayerInfo.
    /// </summary>
    void Awake() {
        sp = GetComponent<UISprite>();
        sp.spriteName = string.Empty;
    }
    /// <summary>
    /// The listener added here is released in OnDestroy, so a destroyed row never receives the
    /// notice.
    /// </summary>
    void Start() {
        Notice.OnRefreshFriendData.Listen(OnRefreashFriendDisplay);

        if(mBtnReport != null) {
            UIEventListener.Get(mBtnReport).onClick = ReportHandler;
        }
    }
    void OnDestroy() {
        Notice.OnRefreshFriendData.Release(OnRefreashFriendDisplay);
    }
    /// <summary>
    /// Hidden rows skip the refresh; SetPlayerInfo brings them up to date when they are next
    /// filled.
    /// </summary>
    private void OnRefreashFriendDisplay() {
        if (NGUITools.GetActive(gameObject)) {
            SetPlayerInfo(mDungeonPlayerInfo, bIsTeam);
        }
    }
    /// <summary>
    /// Clears the texts and the highlight, then deactivates the row. tankNameText is left as it
    /// was.
    /// </summary>
    private void HideInfo() {
        num1Icon.SetActive(false);
        rankText.text = string.Empty;
        nameText.text = string.Empty;
        scoreText.text = string.Empty;
        destroyText.text = string.Empty;
        deadText.text = string.Empty;
        sp.spriteName = string.Empty;
        gameObject.SetActive(false);
    }
    
    /// <summary>
    /// Does nothing until SetPlayerInfo has stored a player. After sending, the button is hidden
    /// and stays hidden until a later SetPlayerInfo shows it again for a player other than the
    /// local one.
    /// </summary>
    public void ReportHandler(GameObject go) {
        if (mDungeonPlayerInfo == null) {
            return;
        }
        Dialog.Alert("举报成功");
        //发送举报信息
        MsgReportPlayer tmpMsg = new MsgReportPlayer();
        tmpMsg.reportwhoid = mDungeonPlayerInfo.player_id;
        OzNet.Client.OzTcpClient.instance.SendMsg(tmpMsg);

        //隐藏举报按钮
        if(mBtnReport != null) {
            mBtnReport.SetActive(false);
        }
    }

    /// <summary>
    /// Both arguments are stored before anything else so that OnRefreashFriendDisplay can redraw
    /// the same row later. A null info hides the row; otherwise the row is activated and every
    /// field is rewritten.
    /// </summary>
    public void SetPlayerInfo(DungeonPlayerInfo info, bool isTeam = false) {
        mDungeonPlayerInfo = info;
        bIsTeam = isTeam;
        if (info == null) {
            HideInfo();
        } else {
            if (gameObject.activeSelf == false) {
                gameObject.SetActive(true);
            }
            // Ranks 1 and below show num1Icon instead of the number. rankText is still filled but
            // its object is inactive.
            if (index <= 1) {
                num1Icon.SetActive(true);
                rankText.gameObject.SetActive(false);
            } else {
                num1Icon.SetActive(false);
                rankText.gameObject.SetActive(true);
            }
            rankText.text = index.ToString();

            // The prefix is the id modulo 1000. For id 123045 the name reads "(S45)" plus the
            // name. Ids under 1000 use the local player's id instead.
            if (info.player_id < 1000) {
                nameText.text = string.Format("(S{0}){1}", PlayerData.instance.playerId % 1000, info.name);
            } else {
                nameText.text = string.Format("(S{0}){1}", info.player_id % 1000, info.name);
            }
            
            // Types above 100 are looked up in TimeTankBaseInfo and all others in
            // BlueprintTankBaseInfo. If no row is found, the label keeps its previous text.
            var tankType = info.tankdata.type;
            if (tankType > 100) {
                object tankConfig = DataConfigProxy.instance.GetInstance("TimeTankBaseInfo", tankType);
                if (tankConfig != null) {
                    tankNameText.text = DataConfigProxy.instance.Get<string>("Name", tankConfig);
                }
            } else {
                object tankConfig = DataConfigProxy.instance.GetInstance("BlueprintTankBaseInfo", tankType);
                if (tankConfig != null) {
                    tankNameText.text = DataConfigProxy.instance.Get<string>("Name", tankConfig);
                }
            }

            // Team rows show add_score and solo rows show damagesum.
            if (isTeam) {
                scoreText.text = info.add_score.ToString();
            } else {
                scoreText.text = info.damagesum.ToString();
            }
            destroyText.text = info.destroy_count.ToString();
            deadText.text = info.dead_count.ToString();
            // The level is padded to three digits, so level 7 gives "Level/dj007".
            mLevelIcon.spriteName = string.Format("Level/dj{0:000}", info.level);
            if (VipIcon != null) {
                VipIcon.spriteName = string.Format("VIP/VIP{0}", info.viplevel);
            }

            if(mBtnReport != null) {
                if(info.player_id == PlayerData.instance.playerId) {  //若为主角，则不显示举报按钮
                    mBtnReport.SetActive(false);
                } else {
                    mBtnReport.SetActive(true);
                }
            } 

            // Highlight priority: the watched player comes first, then rank 1 in solo mode. In
            // team mode the rest are colored by camp against the local camp, and in solo mode they
            // get mOtherColor.
            if (info.player_id == PlayerData.instance.watchPlayerID) {
                sp.spriteName = "lanhengdi";
                SetTextStyle(mMyColor, UILabel.Effect.Outline, mOutlineColor);
            } else if (index == 1 && isTeam == false) {
                sp.spriteName = "chenghengdi";
                SetTextStyle(mWinColor, UILabel.Effect.None, Color.white);
            } else {
                sp.spriteName = string.Empty;
                if (isTeam) {
                    if (info.camp == PlayerData.instance.myCamp) {
                        SetTextStyle(GameUtil.ColorAlly, UILabel.Effect.None, Color.white);
                    } else {
                        SetTextStyle(GameUtil.ColorEnemy, UILabel.Effect.None, Color.white);
                    }
                } else {
                    SetTextStyle(mOtherColor, UILabel.Effect.None, Color.white);
                }
            }

            // The social button's GameObject is cached on first use.
            if (mSocialButton == null) {
                mSocialButton = ButtonSocial.gameObject;
            }
            // A hitManID of 0 never matches. A match shows mHitMan and hides the social button.
            if (PlayerData.instance.hitManID != 0 && PlayerData.instance.hitManID == info.player_id) {
                mHitMan.SetActive(true);
                NGUITools.SetActive(mSocialButton, false);
            } else {
                mHitMan.SetActive(false);

                if (checkCanAddFriend(info) == false) {
                    NGUITools.SetActive(mSocialButton, false);
                } else {
                    NGUITools.SetActive(mSocialButton, true);

                    // The click listener is replaced only when the player is not yet followed.
                    // When followed, the icon changes and the existing listeners are left as they
                    // are.
                    var tmpData = FriendsManager.instance.IsFollow(info.player_id);
                    if (tmpData != null) {
                        mSpriteSocial.spriteName = "zhandouhaoyou2";
                    } else {
                        mSpriteSocial.spriteName = "zhandouhaoyou1";
                        ButtonSocial.onClick.Clear();
                        EventDelegate.Add(ButtonSocial.onClick, OnClickAddFriend);
                    }
                }
                
            }
             
        }
    }
    /// <summary>
    /// Rejects the local player, any name containing "AI", ids under 1000 and other servers. For
    /// example, ids 2045 and 7045 share remainder 45 and pass, while 2045 and 2046 fail.
    /// </summary>
    bool checkCanAddFriend(DungeonPlayerInfo info) {
        if (info.player_id == PlayerData.instance.playerId) {
            return false;
        }
        if (info.name.IndexOf("AI") != -1) {
            return false;
        }
        if (info.player_id < 1000) {
            return false;
        }
        var selfServerID = PlayerData.instance.playerId % 1000;
        var otherServerID = info.player_id % 1000;
        if (selfServerID != otherServerID) {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Checks the follow state again at click time, so a player who became followed since the row
    /// was drawn is not requested twice.
    /// </summary>
    private void OnClickAddFriend() {
        if (mDungeonPlayerInfo != null) {
            var tmpData = FriendsManager.instance.IsFollow(mDungeonPlayerInfo.player_id);
            if (tmpData == null) {
                FriendsManager.OnRequestAddFriend(mDungeonPlayerInfo.player_id);
            }
        }
    }

    /// <summary>
    /// All six labels take the color, but only the first four take the effect style and effect
    /// color.
    /// </summary>
    private void SetTextStyle(Color c, UILabel.Effect style, Color effectColor) {
        rankText.color = c;
        rankText.effectStyle = style;
        rankText.effectColor = effectColor;

        nameText.color = c;
        nameText.effectStyle = style;
        nameText.effectColor = effectColor;

        scoreText.color = c;
        scoreText.effectStyle = style;
        scoreText.effectColor = effectColor;

        destroyText.color = c;
        destroyText.effectStyle = style;
        destroyText.effectColor = effectColor;

        deadText.color = c;

        tankNameText.color = c;
    }

}
