/*
 * Keeps a static registry of touch inputs, each added once, and lets one input ask whether any
 * other registered input claims a screen position.
 */
using UnityEngine;

public class OzTouchInputManager
{
	private static BetterList<OzTouchInput> list = new BetterList<OzTouchInput>();

	public delegate void TouchInputEvent(Vector2 pos);
	public delegate void TouchInputPinchEvent(float d);
	
	#region Implementation
	public static void RegisterTouchInput(OzTouchInput input)
	{
		if (!list.Contains(input))
		{
			list.Add(input);
		}
	}
	
	public static void UnregisterTouchInput(OzTouchInput input)
	{
		list.Remove(input);
	}

	/// <summary>
	/// Skips the asker and returns true at the first other input whose CheckPosition accepts pos,
	/// or false if none does.
	/// </summary>
	public static bool CheckPosition(OzTouchInput target, Vector2 pos)
	{
		foreach (OzTouchInput input in list)
		{
			if (input == target)
			{
				continue;
			}
			
			if (input.CheckPosition(pos))
			{
				return true;
			}
		}
		
		return false;
	}
	#endregion
};
