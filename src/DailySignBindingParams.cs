/*
 * Holds Inspector references for the sign-in list: entry prefab and parent, table, scroll view
 * with its helper, and a reset-time label.
 */
using UnityEngine;
public class DailySignBindingParams : BindingParams
{
    [SerializeField]
    private GameObject prefab;
    [SerializeField]
    private GameObject Parent;
    [SerializeField]
    private UITable Table;
    [SerializeField]
    private UIScrollviewHelper Helper;

    [SerializeField]
    private UILabel TimeReset;
    [SerializeField]
    private UIScrollView ScrollView;

}
