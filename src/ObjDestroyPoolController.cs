/*
 * Stores an ObjDestroyType value on a GameObject, set in the inspector.
 */
using UnityEngine;

public class ObjDestroyPoolController : MonoBehaviour
{
    public ObjDestroyType type;
}
