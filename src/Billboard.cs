using UnityEngine;

/// <summary>
/// Attach to an object to make it face the main camera every frame, like a billboard.
/// </summary>
public class Billboard : MonoBehaviour
{
    private Camera m_kCamera;

    void Start()
    {
        // Taken once at Start; a camera swapped later is not followed.
        m_kCamera = CameraSmoothFollow.GetMainCamera();
    }

    // Turn toward the camera, then flip so the front faces it
    void Update()
    {
        transform.LookAt(m_kCamera.transform);
        // LookAt points the forward axis at the camera, and the 180 degree turn makes the sprite's
        // front face it instead.
        transform.Rotate(0, 180, 0);
    }
}
