/*
 * Stores a PoolObjectType value on a GameObject, set in the inspector.
 */
using UnityEngine;

public class PoolController: MonoBehaviour
{
    public PoolObjectType type;
}
