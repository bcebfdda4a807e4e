/// <summary>
/// MsgBuyEnergy.action. Buy is 1 because a zero action is never sent (the message leaves out zero
/// fields), as with the other action fields, where 0 is the plain request and 1 the operation.
/// </summary>
public enum BuyEnergyOperate
{
    Buy = 1,    // 购买体力
}
