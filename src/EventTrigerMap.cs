/// <summary>
/// Delegate type that receives a single Unity GameObject and returns nothing.
/// </summary>
public delegate void EventTrigerHander(UnityEngine.GameObject go);
