/*
 * A component that keeps an array of Shader references, serialized and set in the inspector.
 */
using UnityEngine;

public class ShaderReferenece : MonoBehaviour
{
	[SerializeField] Shader[] NGUIShaders;
}
