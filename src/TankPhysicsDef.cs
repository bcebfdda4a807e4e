/*
 * Holds a tank's mass setting, 5 by default, editable in the inspector.
 */
using UnityEngine;

public class TankPhysicsDef : MonoBehaviour 
{
    public float Mass = 5;
}
