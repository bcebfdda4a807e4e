/*
 * Activates the optional scene object and refreshes its shaders, then instantiates the pooled
 * CommonUI/GameUIScene prefab. The same action is passed to the pool as a callback, and it is also
 * run directly when the lookup returns the prefab at once.
 */
using System;
using UnityEngine;

public class GameUISceneInit : MonoBehaviour
{
    [SerializeField]
    private GameObject mScene;
	
	void Start ()
    {
        if (mScene != null)
        {
            mScene.SetActive(true);
            GameUtil.RefreshShader(mScene);
        }

        GameObject uiScene = null;
        System.Action<object> action = delegate(object data)
        {
            uiScene = data as GameObject;
            if (uiScene != null)
                GameObject.Instantiate(uiScene);
        };


        uiScene = PrefabPool.instance.GetPrefabByKeyName("CommonUI/GameUIScene", action) as GameObject;
        if (uiScene != null)
        {
            action(uiScene);
        }
	}
}
