// Stand-in of the hot-update module's TextEffectLogic: the logic EffectManager adds by name to the text
// effect windows (CommonUI/CommonEffect, FightingEffect) and drives with InvokeMember. It reads
// TextEffectBinding's fields through DynamicComponent, plays the window's animation and ends the window
// when that finishes. Only Set, SetEffectType and SetEffectColor. EffectWindow (the stand-in's own) is what
// the three effect logics share.
using UnityEngine;

public class TextEffectLogic : DynamicComponent
{
    UISprite dynamic_ItemIcon;
    UILabel dynamic_ItemText;
    UIPlayAnimation dynamic_PlayAnimation;
    GameObject dynamic_AnimatorObjec;

    protected override void Init()
    {
        base.Init();
        EffectWindow.EndAfter(dynamic_PlayAnimation, gameObject);
    }

    /// <summary>The icon's sprite (none: the icon is hidden) and the text, then the animation plays.</summary>
    public void Set(string image, string text)
    {
        NGUITools.SetActive(dynamic_ItemIcon.gameObject, !string.IsNullOrEmpty(image));
        dynamic_ItemIcon.spriteName = image;
        dynamic_ItemText.text = text;
        EffectWindow.Play(dynamic_PlayAnimation, dynamic_AnimatorObjec);
    }

    public void SetEffectType(UILabel.Effect effect)
    {
        dynamic_ItemText.effectStyle = effect;
    }

    public void SetEffectColor(Color color)
    {
        dynamic_ItemText.effectColor = color;
    }
}

/// <summary>What the effect logics share: play the binding's animation, end the window when it is done.</summary>
static class EffectWindow
{
    public static void Play(UIPlayAnimation anim, GameObject animated)
    {
        NGUITools.SetActive(animated, true);
        anim.resetOnPlay = true;
        anim.Play(true, false);
    }

    public static void EndAfter(UIPlayAnimation anim, GameObject window)
    {
        anim.onFinished.Add(new EventDelegate(() => Object.Destroy(window)));
    }
}
