/*
 * Inspector settings for destroying an object that has a collider: the destroy type and whether
 * its parent and an effect are included.
 */
using UnityEngine;

[RequireComponent(typeof(Collider))]
public class DestroyParameter : MonoBehaviour 
{
	public ObjDestroyType type;
	public bool DestroyParent;
	public bool DestroyEffect = true;
}
