/// <summary>
/// Tank ids used by game data.
/// </summary>
public class TankType {
    public const int M1A1 = 13;// 坦克ID
    public const int Leopard2 = 14;// 坦克ID
    public const int _99 = 15;// 坦克ID
}
