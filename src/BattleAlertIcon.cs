/*
 * Shows a pooled popup with an icon and a "+N" amount, aiming for one on screen at a time through
 * a static current-icon reference. Show does not spawn at once while an icon is up: it asks that
 * icon to play its hide animation and spawns the new one from the hide callback. EffectEnd runs
 * when the base animation finishes; it despawns the icon, clears the static reference and then
 * runs the stored callback.
 */
using System;
using UnityEngine;

public class BattleAlertIcon : AlertEffectController
{
	public UISprite iconSprite;
	public UILabel numText;

    private static BattleAlertIcon mCurrentIcon;

	public static void Show(BattleAlertIconType type, int num)
	{
        if (mCurrentIcon != null)
        {
            mCurrentIcon.HideIcon(()=> 
            {
                mCurrentIcon = null;
                ShowEx(type, num);
            });
        }
        else
        {
            ShowEx(type, num);
        }
	}

    private static void ShowEx(BattleAlertIconType type, int num)
    { 
        GameObject go = PoolManager.Instance.SpawnObject(PoolObjectType.BattleAlertIconSprite);
        go.SetActive(true);

        mCurrentIcon = go.GetComponent<BattleAlertIcon>();
        mCurrentIcon.ShowIcon(type,num);
        Dialog.PopUp(go);
    }

    public void ShowIcon(BattleAlertIconType type,int num)
    {
        // An enum value not listed here keeps whatever sprite name the pooled object last had.
        if (type == BattleAlertIconType.Gold)
        {
            iconSprite.spriteName = "zuanshidatubiao";
        }
        else if (type == BattleAlertIconType.Score)
        {
            iconSprite.spriteName = "gongjidatubiao";
        }
        else if (type == BattleAlertIconType.Coin)
        {
            iconSprite.spriteName = "junfeidatubiao";
        }
        else if (type == BattleAlertIconType.Energy)
        {
            iconSprite.spriteName = "tilidatubiao";
        }
        numText.text = "+" + num;
        base.PlayAnim(null);
    }

    private Action hideCallback;
    private void HideIcon(Action callback)
    {
        // Only one callback is held, so a second HideIcon before the animation ends replaces the
        // first.
        hideCallback = callback;
        base.StopAnim();
    }

    protected override void EffectEnd()
    {
        base.EffectEnd();
        PoolManager.DespawnObject(gameObject);
        // Cleared before the callback runs so the ShowEx inside it can install the next icon; the
        // identity check leaves a newer icon's reference alone.
        if (mCurrentIcon == this)
        {
            mCurrentIcon = null;
        }
        if (hideCallback != null)
        {
            hideCallback();
            // Reset after the call so a reused pooled icon does not fire it again.
            hideCallback = null;
        }
    }

	public enum BattleAlertIconType
	{
		Gold,
		Score,
		Coin,
		Energy
	}
	
}
