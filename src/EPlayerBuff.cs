/// <summary>
/// Buff ids as the server sends them in buf_type; the values are those of BuffType.
/// </summary>
public enum EPlayerBuff
{
    Invincible = 9,   //无敌
}
