/// <summary>
/// Pool categories numbered implicitly from None as 0 to DestroyTankEffectSimple as 32. The values
/// follow declaration order, so inserting a member anywhere except the end renumbers every member
/// after it and changes their numeric values wherever those numbers are kept.
/// </summary>
public enum PoolObjectType
{
    None,
    HitEffect,
    Bullet,
    FireEffect,
    DestroyEffectFire,
    DestroyEffectWood,
    DestroyEffectSmoke,
    Parachute,
    AirPlane,
    TreeDownEffect,
    KillEffect,
    BuffInvincible,
    BuffRepairKit,
    BuffAddMoveSpeed,
    DestroyTankEffect,
    BattleAlertIconSprite,
    DropItemEffect,
    FallDownTree,
    FallDownTree13,
    FallDownTree16,
    DestroyEffectWater,
    ObjDestroy,
    TreeDownLeafEffect,
    DodgeText,
    CriticalText,
    BuffText,
    DamageText,
    BuffOnFire,
    BuffHeadIcon,
    NotifyHitMan,
    HitEffectSimple,
    FireEffectSimple,
    DestroyTankEffectSimple		
}
