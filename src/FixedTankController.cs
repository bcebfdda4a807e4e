/*
 * Declares a TankController subtype that adds no members of its own.
 */
using UnityEngine;

public class FixedTankController : TankController
{

}
