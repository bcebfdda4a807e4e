/*
 * On Start, hands automatic scene loading to the shared LoadingScene instance.
 */
using UnityEngine;

public class LoadSceneAuto : MonoBehaviour {
    private void Start() {
        LoadingScene.Instance.LoadSceneAuto();
    }
}
