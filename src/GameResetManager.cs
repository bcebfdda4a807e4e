/*
 * A lazily created singleton. instance adds a component named "GameResetManagerImpl" through
 * AssemblyManager, and since the base ResetGame is empty, that component carries the reset
 * behaviour.
 */
using UnityEngine;
using protogame;
using OzNet.Client;
using OzSDK.Log;
using OzSDK.UI.Manager;
using OzSDK.ResPool;
using lang = OzSDK.ResPool.Lang;

public class GameResetManager : MonoBehaviour
{
    private static GameResetManager _instance;

    public static GameResetManager instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = AssemblyManager.AddDynamicComponent(OzSingleton.SingletonGameObject,
					"GameResetManagerImpl") as GameResetManager;
			}
			return _instance;
		}
	}

    public virtual void ResetGame()
    {

    }
}
