/*
 * Drives an overhead health bar for one player. InitPlayerInfo sets draw depths, the level icon,
 * name, guild and layout, then colours the bar by camp. SetHp only stores a target value, and
 * Update eases fillAmount toward it. Update also restyles the bar whenever the local player's camp
 * changes. Show and Hide toggle the object, and Show also moves it to the given position.
 */
using game_common.net_msg;
using UnityEngine;

public class HPBarController : MonoBehaviour
{
    private const string ally_name = "ally_hp_bar";
    private const string enemy_name = "enemy_hp_bar";
    /// <summary>
    /// Shared by every bar: each InitPlayerInfo lowers it by 100 and adds it to all child sprite
    /// depths. The first bar's sprites get −100 and the second's −200, so each later bar draws
    /// below earlier ones.
    /// </summary>
    private static int Index = 0;
    [SerializeField]
    private UISprite mLevelIcon;
    [SerializeField]
    private UILabel mPlayerName;
    [SerializeField]
    private UILabel mGuildName;
    [SerializeField]
    private UISprite mSprite;
    private Transform mTransform;
    private float mTargetRate;
    /// <summary>
    /// Also shared: each label across all bars takes the next lower depth, 2000, 1999 and so on.
    /// </summary>
    private static int TextIndex = 2000;
    private uint mMyCamp = 0;
    private uint mCamp = 0;
    private void Awake()
    {
        mTransform = transform;
    }

    public void InitPlayerInfo(DungeonPlayerInfo info)
    {
        // Without PlayerData the bar stays uninitialised, including its camp fields.
        if (PlayerData.instance == null)
        {
            return;
        }
        Index -= 100;
        UISprite[] sprites = GetComponentsInChildren<UISprite>();
        for (int i = 0; i < sprites.Length; ++i)
        {
            UISprite p = sprites[i];
            p.depth += Index;
        }

        UILabel[] labels = GetComponentsInChildren<UILabel>();
        for (int i = 0; i < labels.Length; ++i)
        {
            UILabel l = labels[i];
            l.depth = TextIndex--;
        }
        mCamp = info.camp;
        mMyCamp = PlayerData.instance.myCamp;
        // The level is zero-padded to three digits: level 7 gives "Level/dj007".
        mLevelIcon.spriteName = string.Format("Level/dj{0:000}", info.level);
        // Ids below 1000 take the prefix from the local player's id, others from their own: id
        // 12345 puts "(S345)" before the name.
        if (info.player_id < 1000)
        {
            mPlayerName.text =  string.Format("(S{0}){1}", PlayerData.instance.playerId % 1000, info.name);    
        }
        else
        {
            mPlayerName.text = string.Format("(S{0}){1}", info.player_id % 1000, info.name);
        }
        mGuildName.text = info.guildname;
        // Without a guild, the guild label is hidden and the name and bar sit lower.
        if (string.IsNullOrEmpty(info.guildname))
        {
            mPlayerName.transform.localPosition = new Vector3(-51.28826f, 40.8f, 0f);
            mSprite.transform.localPosition = new Vector3(0f, 20.6f, 0f);
            mGuildName.gameObject.SetActive(false);
        }
        else
        {
            mPlayerName.transform.localPosition = new Vector3(-51.28826f, 49.6f, 0f);
            mSprite.transform.localPosition = new Vector3(0f, 33.1f, 0f);
            mGuildName.gameObject.SetActive(true);
        }
        SetByCamp();
    }

    public void Show(Vector3 pos)
    {
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
        if (mTransform.position != pos)
            mTransform.position = pos;
    }

    public void Hide()
    {
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
    }


    public void SetHp(float rate)
    {
        mTargetRate = rate;
    }

    void Update()
    {
        // A factor of deltaTime × 5 closes about 8% of the gap per frame at 60 fps, so the bar
        // eases toward the target rather than jumping.
        mSprite.fillAmount = Mathf.Lerp(mSprite.fillAmount, mTargetRate, Time.deltaTime * 5);
        if(mMyCamp != PlayerData.instance.myCamp)
        {
            mMyCamp = PlayerData.instance.myCamp;
            SetByCamp();
        }
    }

    private void SetByCamp()
    {
        if (PlayerData.instance.myCamp == 0)
        {
            mPlayerName.color = Color.white;
            mPlayerName.effectColor = Color.black;       
            mSprite.spriteName = enemy_name;
        }
        else
        {
            if (mMyCamp == mCamp)
            {
                mPlayerName.color = GameUtil.ColorAlly;
                mPlayerName.effectColor = GameUtil.ColorOutAlly;
                mSprite.spriteName = ally_name;
            }
            else
            {
                mPlayerName.color = GameUtil.ColorEnemy;
                mPlayerName.effectColor = GameUtil.ColorOutEnemy;
                mSprite.spriteName = enemy_name;
            }
        }
    }
}
