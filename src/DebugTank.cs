/*
 * Debug driver that, once started, scrolls the track material and turns the wheels every frame at
 * a fixed speed in the forward direction. Both child components are looked up lazily, and the
 * lookups repeat each frame until they are found.
 */
using UnityEngine;

public class DebugTank : MonoBehaviour 
{
    MaterialAnimtion mTrackAnim;
    TankWheelController mWheelAnim;

    bool mIsTrackAnim = false;
    float mSpeed = 0f;

	public void StartTrackAnim(float speed) 
    {
        mIsTrackAnim = true;
        mSpeed = speed;
	}
	
    public void StopTrackAnim()
    {
        mIsTrackAnim = false;
    }

	// Update is called once per frame
	void Update () 
    {
        if (mIsTrackAnim)
        {
            UpdateTrackAnim(mSpeed, 1f);
        }
	}

    void UpdateTrackAnim(float forwardSpeed, float moveDir)
    {
        if (mTrackAnim == null)
        {
            mTrackAnim = GetComponentInChildren<MaterialAnimtion>();

            if (mTrackAnim != null)
            {
                MeshRenderer meshRender = mTrackAnim.GetComponent<MeshRenderer>();

                // Reading material gives the renderer its own material instance, and its name is
                // passed in lowercase.
                mTrackAnim.SetMatName(meshRender.material.name.ToLower());
            }
        }


        if (mTrackAnim != null)
        {
            // A zero speed is replaced with 1 for the track only, so the track still scrolls;
            // speed 2 forward gives a UV offset rate of 0.006.
            float time = forwardSpeed == 0 ? 1 : forwardSpeed;

            mTrackAnim.EnableAnim(true, new Vector2(0.0f, 0.003f * time * moveDir));
        }

        if (mWheelAnim == null)
        {
            mWheelAnim = GetComponentInChildren<TankWheelController>();
        }
        if (mWheelAnim != null)
        {
            // The wheels get the raw signed speed, so at zero they do not turn.
            mWheelAnim.UpdateAnim(forwardSpeed * moveDir);
        }
    }
}
