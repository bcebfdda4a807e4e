/*
 * Debug overlay with two buttons that toggle the rain and snow objects independently. The GUI is
 * enlarged by the screen's density over 160 dpi when that ratio is at least 1.1.
 */
using UnityEngine;

public class DebugWeather : MonoBehaviour 
{
    [SerializeField]
    GameObject mRain;
    [SerializeField]
    GameObject mSnow;

    bool mScaled = false;
    Vector3 mGuiScale = Vector3.one;
    Matrix4x4 mRestoreMatrix = Matrix4x4.identity;

    void OnEnable()
    {
        float fDPI = 160;

        float ffDPI = Screen.dpi;

        float sf = ffDPI / fDPI;

        if (sf != 0.0f && sf >= 1.1f)
        {
            mScaled = true;
            mGuiScale.Set(sf, sf, sf);
        }
    }

	void OnGUI() 
    {
        if (mScaled)
        {
            mRestoreMatrix = GUI.matrix;
            // Scale applies only to this component's drawing and is restored below, so later OnGUI
            // calls draw at normal size.
            GUI.matrix *= Matrix4x4.Scale(mGuiScale);
        }

        GUILayout.BeginArea(new Rect(10, 100, 100, 300));

        if (GUILayout.Button("Rain"))
        {
            mRain.SetActive(!mRain.activeSelf);
        }

        if (GUILayout.Button("Snow"))
        {
            mSnow.SetActive(!mSnow.activeSelf);
        }

        GUILayout.EndArea();

        if (mScaled)
        {
            GUI.matrix = mRestoreMatrix;
        }
	}
}
