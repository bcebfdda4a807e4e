/*
 * Lowers a pooled parachute from 10 units above a target point at dropSpeed units per second,
 * turned to match the main camera's yaw. Once it would pass below the target it despawns itself
 * and calls the landing callback; ClearDrop lets the owner withdraw that callback beforehand.
 */
using UnityEngine;

public class Parachute : MonoBehaviour
{
    public delegate void DropDownHandler();
    public Vector3 dropDownPosition;

    public float dropSpeed = 5.0f;

    private Transform mTransform;

    private event DropDownHandler onDropDown;

	// Use this for initialization
	void Awake () {
        mTransform = transform;
	}

    void OnDestroy()
    {
        onDropDown = null;
    }

    public void ClearDrop()
    {
        onDropDown = null;
    }
	
    public void StartDrop(Vector3 downPos, DropDownHandler callback)
    {
        gameObject.SetActive(true);
        onDropDown = callback;
        dropDownPosition = downPos;
        mTransform.position = dropDownPosition + Vector3.up*10;
        isDrop = true;

        // 设置看向跟随相机的方向
        GameObject camera = CameraSmoothFollow.GetMainCamera().gameObject;
        // Only the camera's yaw is copied, so the parachute stays upright.
        mTransform.rotation = Quaternion.Euler(0, camera.transform.eulerAngles.y, 0);
    }

    private void dropDown()
    {
        isDrop = false;
        // The despawn comes before the callback, so the callback runs with the parachute already
        // returned.
        PoolManager.DespawnObject(gameObject);
        if (onDropDown != null)
        {
            onDropDown();
        }
    }



    private bool isDrop = false;

	// Update is called once per frame
	void Update () 
    {
        if (isDrop)
        {
            Vector3 pos = mTransform.position;
            pos.y -= Time.deltaTime * dropSpeed;

            // The final step is never applied; the parachute despawns from its last position above
            // the target. At the default speed the 10-unit fall takes about 2 seconds.
            if (pos.y < dropDownPosition.y)
            {
                dropDown();
            }
            else
            {
                mTransform.position = pos;
            }
        }
	}
}
