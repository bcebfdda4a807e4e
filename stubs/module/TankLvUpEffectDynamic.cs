// Stand-in of the hot-update module's TankLvUpEffectDynamic: the logic EffectManager.ShowTankLevelUp adds
// by name to CommonUI/TankLevelEffect. It reads TankLvUpEffectBinding's fields through DynamicComponent,
// shows the level icons before and after (the level icons RankItem and HPBarController name), plays the
// animation and ends the window when that finishes. Only Set.
using UnityEngine;

public class TankLvUpEffectDynamic : DynamicComponent
{
    UISprite dynamic_LevelBefore;
    UISprite dynamic_LevelAfter;
    UIPlayAnimation dynamic_PlayAnimation;
    GameObject dynamic_AnimatorObjec;

    protected override void Init()
    {
        base.Init();
        EffectWindow.EndAfter(dynamic_PlayAnimation, gameObject);
    }

    public void Set(int before, int after)
    {
        dynamic_LevelBefore.spriteName = string.Format("Level/dj{0:000}", before);
        dynamic_LevelAfter.spriteName = string.Format("Level/dj{0:000}", after);
        EffectWindow.Play(dynamic_PlayAnimation, dynamic_AnimatorObjec);
    }
}
