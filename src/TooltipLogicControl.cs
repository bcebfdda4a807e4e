/*
 * A tooltip API whose methods do nothing and whose IsShowTip is false. On first access the static
 * getter adds a component named "TooltipLogicControlImpl" to the shared singleton GameObject,
 * casts it to this type (null if it is not one) and caches it. Calls then run that component's
 * overrides.
 */
using UnityEngine;

public class TooltipLogicControl : MonoBehaviour
{
    private static TooltipLogicControl _instance = null;

    public static TooltipLogicControl instance
    {
        get
        {
            // Unity's == null is also true for a destroyed component, so a destroyed instance is
            // recreated on the next access.
            if (_instance == null)
            {
                _instance = AssemblyManager.AddDynamicComponent(OzSingleton.SingletonGameObject, "TooltipLogicControlImpl") as TooltipLogicControl;
            }
            return _instance;
        }
    }

	public virtual void ShowComsumeItemTip(object config)
	{
	}

    public virtual void ShowVipGiftItemTip(System.Collections.Generic.KeyValuePair<int, string[]> pars)
    {
    }

    public virtual void ShowMedalItemTip(game_common.net_msg.TimeData data)
    {
    }

    public virtual void ShowShopItemTip(object shop)
    {
    }

    public virtual void ShowShopItemTip()
    {
    }

    public virtual void ClosTooltip()
    {
    }

    public virtual bool IsShowTip
    {
        get { return false; }
    }
}
