/// <summary>
/// Physics layers named by value. The other layers are the GameUtil.LAYER_* constants; 15 is the
/// one they leave free, between the guide (14) and the tank sight (16).
/// </summary>
public enum GameLayer
{
    /// <summary>
    /// 动态障碍物 (obstacles and scene elements that move); a tank touching one slows down.
    /// </summary>
    LayerDynamicObsOrElement = 15
}
