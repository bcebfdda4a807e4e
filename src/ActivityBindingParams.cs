/*
 * Holds Inspector references for a panel with two toggles, a daily-sign object and an ExchangeCode
 * component.
 */
using UnityEngine;

public class ActivityBindingParams : BindingParams
{
    [SerializeField]
    private UIToggle ToggleDailySign;
    [SerializeField]
    private UIToggle ToggleExchange;
    [SerializeField]
    private GameObject DailySign;
    [SerializeField]
    private ExchangeCode Exchange;

}
