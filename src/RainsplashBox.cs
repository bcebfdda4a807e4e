/*
 * Takes a pre-generated mesh from the RainsplashManager on its parent and stays disabled until a
 * camera sees it, then toggles enabled with visibility. In the editor it draws a wire box sized
 * from the manager's area settings and raised by half its height.
 */
using UnityEngine;

public class RainsplashBox : MonoBehaviour {
	
	MeshFilter mf;
	Bounds bounds;
	RainsplashManager manager;

	public void Start () {
		transform.localRotation = Quaternion.identity;		// Keep the rotation of this gameobject at Identity.
		manager = transform.parent.GetComponent<RainsplashManager>();
		mf = GetComponent<MeshFilter>();
		mf.sharedMesh = manager.GetPreGennedMesh();
		enabled = false;
	}
	
	void OnBecameVisible() {
		enabled = true;
	}
	
	void OnBecameInvisible() {
		enabled = false;
	}
	
	void OnDrawGizmos() {
		if (transform.parent) {
			manager = transform.parent.GetComponent<RainsplashManager>();
			Gizmos.color = new Color(.5f, .5f, .65f, .5f);
			if (manager) {
				Gizmos.DrawWireCube(transform.position + transform.up * manager.areaHeight * .5f, new Vector3(manager.areaSize, manager.areaHeight, manager.areaSize));
			}
		}
	}

}
