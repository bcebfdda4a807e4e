/*
 * Targeting base component whose two virtual lookups return null unless a subclass overrides them.
 */
using game_common.net_msg;
using UnityEngine;

public class GameFindTankController : MonoBehaviour
{
    public virtual GameObject FindTank(GameObject attacker, Vector3 rayPos)
    {
        return null;
    }

    public virtual GameObject FindNearestEnemyTank(GameObject target)
    {
        return null;
    }
}
