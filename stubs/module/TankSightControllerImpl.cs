// Stand-in of the hot-update module's TankSightControllerImpl: TankSightController.Awake adds it by name to
// each tank. The shell calls none of the sight's members; while no callback is set TankSightController
// gives its neutral answers (no hit influence, no sight to move), so this sets none.
using UnityEngine;

public class TankSightControllerImpl : MonoBehaviour
{
}
