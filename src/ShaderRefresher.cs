/*
 * Calls GameUtil.RefreshShader once on its own GameObject at Start.
 */
using UnityEngine;
using Com.Game.Events;
using Com.Game.Data;
using Com.Game.Manager;
using Com.Game.Module;

public class ShaderRefresher : MonoBehaviour {
	void Start()
	{
		GameUtil.RefreshShader(this.gameObject);

	}
}
