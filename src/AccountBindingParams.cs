/*
 * Holds Inspector-assigned references for a results panel: buttons, a medal table with count
 * labels, a level-up object, and row arrays of AccoutItem, AccoutBaseItem and AccoutMaterialItem,
 * whose Set methods fill stats, currency amounts and material rewards.
 */
using UnityEngine;

public class AccountBindingParams : BindingParams 
{
    [SerializeField]
    private GameObject BaseAward;
    [SerializeField]
    private Transform AwarMedal;
    [SerializeField]
    private AccoutItem[] AccoutList;
    [SerializeField]
    private AccoutBaseItem[] AccoutBaseList;
    [SerializeField]
    private AccoutMaterialItem[] AccoutMaterailList;
    [SerializeField]
    private UIButton ButtonStrent;
    [SerializeField]
    private UIButton ButtonBack;
    [SerializeField]
    private UIButton ButtonBattle;
    [SerializeField]
    private UITable Medal;
    [SerializeField]
    private UILabel[] CountMedal;
    [SerializeField]
    private GameObject LevelUpAni;
    [SerializeField]
    private GameObject[] DoubleSprite;
    [SerializeField]
    private UILabel CrewAccount;

}
