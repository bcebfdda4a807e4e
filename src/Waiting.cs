using UnityEngine;
using Com.Game.Events;
using Com.Game.Data;
using Com.Game.Manager;
using Com.Game.Module;


/// <summary>
/// Spins the transform for a loading icon.
/// </summary>
public class Waiting : MonoBehaviour
{
	public bool ignoreTimeScale;
	private Transform mTrans;
	
	/// <summary>
	/// Rotations per second vector applied to the transform's rotation.
	/// </summary>
	
	public Vector3 rotationsPerSecond = new Vector3(0f, 0.1f, 0f);
	
	private void Start ()
	{
		mTrans = transform;
	}
	
	/// <summary>
	/// Advance the transform's rotation...
	/// </summary>
	private void Update ()
	{
		// RealTime keeps the spin going when the game is paused through timeScale.
		ApplyDelta(ignoreTimeScale ? RealTime.deltaTime : Time.deltaTime);
	}
	
	public void ApplyDelta (float delta)
	{
		// Turns rotations into degrees; the default 0.1 per second on Y is 36 degrees a second.
		delta*=360;
		Quaternion rot = Quaternion.Euler(rotationsPerSecond  * delta );

		mTrans.rotation = mTrans.rotation * rot;
    }
}
