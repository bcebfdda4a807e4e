/*
 * A level-up popup driven by animation events. The award button starts hidden. AnimationEvent2
 * shows it and, after one second, runs OnAwardHandler automatically; that handler plays a click,
 * sets the animator's "End" flag and opens the common award dialog. AnimationEvent1 destroys the
 * popup.
 */
using UnityEngine;
using System.Collections;

public class LevelUpAnimtiaon : MonoBehaviour
{
    [SerializeField]
    private GameObject ButtonAward;

    [SerializeField]
    private GameObject Diamond;

    [SerializeField]
    private GameObject Energy;

    [SerializeField]
    private Camera viewCamara;

    /// <summary>
    /// Makes sure only one award dialog opens per reveal, whether it comes from the timed call or
    /// from a button click. AnimationEvent2 clears it again.
    /// </summary>
    private bool bSend = false;

    private Animator mAnimator;

	// Use this for initialization
	void Awake () {
        mAnimator = GetComponentInChildren<Animator>();
    }

    void Start()
    {
        NGUITools.SetActive(ButtonAward, false);
    }


    public void AnimationEvent2()
    {
        bSend = false;
        NGUITools.SetActive(ButtonAward, true);

        StartCoroutine(StartOnAwardHandler());
    }

    private IEnumerator StartOnAwardHandler()
    {
        yield return new WaitForSeconds(1f);
        OnAwardHandler();
    }
    
    public void AnimationEvent1()
    {
        // Destroying the object also stops a pending StartOnAwardHandler coroutine.
        Destroy(gameObject);
    }

    public void OnAwardHandler()
    {
        AudioManager.instance.Play("Common/Click", false);
        mAnimator.SetBool("End", true);
        if (!bSend)
        {
            bSend = true;
            uint level = PlayerData.instance.playerInfo.level;
            // The energy amount comes from the "RecoverEnergy" value of the "PlayerLevel" entry
            // for the player's current level.
            int iEnergyRevocerCount = DataConfigProxy.instance.Get<int>("RecoverEnergy", DataConfigProxy.instance.GetInstance("PlayerLevel", (int)level));
            BetterList<object> objs = new BetterList<object>();
            objs.Add(3);
            objs.Add(10);
            objs.Add(0);
            objs.Add(7);
            objs.Add(iEnergyRevocerCount);
            objs.Add(0);
            Dialog.ShowCommonAward(objs.ToArray());
        }
    }
}
