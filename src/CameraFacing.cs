using UnityEngine;

public class CameraFacing : MonoBehaviour
{
    private Camera mCamera;

	// Use this for initialization
	void Start () 
    {
        mCamera = CameraSmoothFollow.GetMainCamera();
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Uses the camera's up so the object rolls with the camera.
        Vector3 up = mCamera.transform.rotation * Vector3.up;
        // Points forward away from the camera, so the front face faces it like a billboard.
        this.transform.LookAt(transform.position + mCamera.transform.rotation * Vector3.back, up);
	}
}
