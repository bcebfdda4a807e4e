/*
 * Holds Inspector-assigned widgets for one ranking row: rank display, level, name, result
 * counters, score and a click target.
 */
using UnityEngine;
public class HegemonyRankItemBinding : BindingParams 
{
    [SerializeField]
    UISprite RankIcon;
    [SerializeField]
    UILabel RankText;
    [SerializeField]
    UISprite Level;
    [SerializeField]
    UILabel Name;
    [SerializeField]
    UILabel Victory;
    [SerializeField]
    UILabel DestroyTimes;
    [SerializeField]
    UILabel Score;
    [SerializeField]
    GameObject ClickObje;
   
}
