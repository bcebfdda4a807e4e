// Stand-in of the hot-update module's PlayerBuffControllerImpl: PlayerBuffController.Awake adds it by name to
// each tank. The battles here have no buffs: the tank is never on fire and its track never broken.
using UnityEngine;

public class PlayerBuffControllerImpl : MonoBehaviour
{
    void Awake()
    {
        GetComponent<PlayerBuffController>().InitCallback(delegate { return false; }, delegate { return false; });
    }
}
