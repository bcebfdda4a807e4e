/*
 * Holds gizmo visibility flags and sphere radius read by child BornPlaceItem markers.
 */
using UnityEngine;

public class BornPlace : MonoBehaviour 
{
    [HideInInspector]
    public bool showMelee;
    [HideInInspector]
    public bool showTeam;
    [HideInInspector]
    public float BornPlaceItemRange = 10.0f;
}
