/*
 * Plays reward icons that fly from a screen point to the gold, coin, score or energy counter and
 * then disappear. FireGoldIconEffect spawns the requested number of FlyEffect copies under Parent
 * and builds a random curved legacy animation clip for each, aimed at the target from EndPositon.
 * It then starts OnFlyItemEnd, which destroys all the copies two seconds later. One instance is
 * kept in mInstance, reachable through instatnce, and kept across scene loads.
 */
using UnityEngine;
using System.Collections;

public class DynamicRewardEffect : MonoBehaviour
{
    [SerializeField]
    private Transform Gold;
    [SerializeField]
    private Transform Coin;
    [SerializeField]
    private Transform Score;
	[SerializeField]
	private Transform Energy ;

	/// <summary>
	/// Indexed by the EffectType value, so the order must follow the enum: 1 Gold, 2 Score, 3 Coin,
	/// 4 Energy. Index 0 is unused.
	/// </summary>
	private string[] TypeName = new string[]  {string.Empty,"Task/GoldIcon2","Task/ScoreIcon","Task/CoinIcon","Common/Energy"} ;



    [SerializeField]
    private Transform Parent;

    public enum EffectType
    {
        Gold = 1,
        Score = 2,
        Coin = 3,
        Energy = 4,
    }

    private static DynamicRewardEffect mInstance;
    public static DynamicRewardEffect instatnce
    {
        get
        {
            // Finds an instance in the scene or creates one. AddComponent runs the new component's
            // Awake, which fills mInstance before it is returned.
            if (mInstance == null)
                mInstance = GameObject.FindObjectOfType<DynamicRewardEffect>();
            if (mInstance == null)
            {
                var value = new GameObject("_DynamicRewardEffect");
                GameObject.DontDestroyOnLoad(value);
                value.AddComponent<DynamicRewardEffect>();
            }
            return mInstance;
        }
    }

    void Awake()
    {
        // Only the first instance claims the slot and survives scene loads.
        if (mInstance == null)
        {
            mInstance = this;
            GameObject.DontDestroyOnLoad(gameObject);
        }
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    void OnEnable()
    {
        if (mInstance == null)
        {
            mInstance = this;
        }
    }

    public void FireGoldIconEffect(EffectType type, Vector3 from, int iNum = 1)
    {
        BetterList<GameObject> arrList = new BetterList<GameObject>();
        for (int i = 0; i < iNum; i++)
        {
            //random range from around
            float  fAngle = UnityEngine.Random.Range(i * 360.0f / iNum, (i + 1) * 360.0f / iNum);
            float Radius = UnityEngine.Random.Range(0, 40);

            var go = GameObject.Instantiate(PrefabPool.instance.GetPrefabByKeyName("CommonUI/FlyEffect") as GameObject) as GameObject;

            go.transform.parent = Parent;
            go.name = "FlyItem" + (int)type;
            GameUtil.RefreshShader(go);
			UISprite img = go.GetComponent<UISprite>() ;
			if(img != null)
			{
				img.enabled = true ;
				img.spriteName =  TypeName[(int)type] ;
				img.MakePixelPerfect() ;
			}

            if (go.GetComponent<Animation>() == null)
                go.AddComponent("Animation");
            // from is a world position; converting it into Parent's space puts the copy at the
            // same spot on screen.
            go.transform.localPosition = Parent.InverseTransformPoint(from);

            float scale = UnityEngine.Random.Range(0.7f, 1.0f);
            go.transform.localScale = new Vector3(scale, scale, scale);

            Vector3 vEndPos = EndPositon(type);

            // Replaces the random radius with a tenth of the flight distance: a target 300 units
            // away gives a sideways offset of up to 30 at mid-flight.
            Radius = Vector3.Distance(vEndPos, go.transform.localPosition) *0.1f;
            AnimationClip clipUp = new AnimationClip();
            clipUp.ClearCurves();


            // Each flight lasts 0.3 to 1.5 s, always shorter than the 2 s that OnFlyItemEnd waits
            // before destroying.
            float time = UnityEngine.Random.Range(0.3f, 1.5f);
            // The middle keys bend the path. x passes near the midpoint with up to 10 units of
            // jitter, y is offset by Radius times sin(fAngle), and both ends stay fixed.
            float x = (go.transform.localPosition.x + vEndPos.x) * 0.5f + UnityEngine.Random.Range(-10, 10);
            AnimationCurve curveX = AnimationCurve.EaseInOut(0, go.transform.localPosition.x, time, vEndPos.x);
            curveX.AddKey(time / 2, x);
            float y = go.transform.localPosition.y + Radius * Mathf.Sin(fAngle);
            AnimationCurve curveY = AnimationCurve.Linear(0, go.transform.localPosition.y, time, vEndPos.y);
            curveY.AddKey(time / 2, y);

            clipUp.SetCurve(string.Empty, typeof(Transform), "localPosition.x", curveX);
            clipUp.SetCurve(string.Empty, typeof(Transform), "localPosition.y", curveY);
            // Copies shrink from their random 0.7 to 1.0 scale down to 0.4 as they arrive.
            clipUp.SetCurve(string.Empty, typeof(Transform), "localScale.x", AnimationCurve.EaseInOut(0, go.transform.localScale.x, time, 0.4f));
            clipUp.SetCurve(string.Empty, typeof(Transform), "localScale.y", AnimationCurve.EaseInOut(0, go.transform.localScale.y, time, 0.4f));

	

            go.GetComponent<Animation>().AddClip(clipUp, "FlyToBag");
            go.GetComponent<Animation>().Play("FlyToBag");

            arrList.Add(go);
        }
        StartCoroutine("OnFlyItemEnd", arrList);
    }



    IEnumerator OnFlyItemEnd(BetterList<GameObject> arrList)
    {
        yield return new WaitForSeconds(2);
        foreach (var item in arrList)
        {
            GameObject.Destroy(item);
        }
        arrList = null;
    }

    Vector3 EndPositon(EffectType type)
    {
        Vector3 vPos = Vector3.zero;
        switch (type)
        {
            case EffectType.Coin:
                vPos = Coin.position;
                break;
            case EffectType.Gold:
                vPos = Gold.position;
                break;
            case EffectType.Score:
                vPos = Score.position;
                break;
			case EffectType.Energy :
				vPos = Energy.position ;
				break ;
            default:
                // Unlisted types fly to the Score counter.
                vPos = Score.position;
                break;
        }
        // Returned in Parent's local space to match the copies' localPosition curves.
        return Parent.InverseTransformPoint(vPos);
    }
}
