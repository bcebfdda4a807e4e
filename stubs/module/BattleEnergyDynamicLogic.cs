// Stand-in of the hot-update module's BattleEnergyDynamicLogic: the logic EffectManager.ShowBatleEnergy
// adds by name to CommonUI/BattleFightEnergy. It reads BattleEnergyBinding's fields through
// DynamicComponent, shows the cost, plays the animation and ends the window when that finishes. Only Set.
using UnityEngine;

public class BattleEnergyDynamicLogic : DynamicComponent
{
    UILabel dynamic_CostNum;
    UIPlayAnimation dynamic_PlayAnimation;
    GameObject dynamic_AnimatorObjec;

    protected override void Init()
    {
        base.Init();
        EffectWindow.EndAfter(dynamic_PlayAnimation, gameObject);
    }

    public void Set(int energy)
    {
        dynamic_CostNum.text = "-" + energy;
        EffectWindow.Play(dynamic_PlayAnimation, dynamic_AnimatorObjec);
    }
}
