/*
 * Statically batches the meshes under this object once, when it starts.
 */
using UnityEngine;

public class CombineMeshesController : MonoBehaviour
{
	private void Start()
	{
		StaticBatchingUtility.Combine(base.gameObject);
	}
}
