/*
 * Draws a debug button that toggles the map object on and off, enlarging the GUI on high-density
 * screens. OnEnable decides the scale once, and OnGUI applies it around its own drawing and then
 * restores the previous matrix.
 */
using UnityEngine;

public class DebugMiniMap : MonoBehaviour
{
    [SerializeField]
    GameObject mMap;

    bool mScaled = false;
    Vector3 mGuiScale = Vector3.one;
    Matrix4x4 mRestoreMatrix = Matrix4x4.identity;

    void OnEnable()
    {
        float fDPI = 160;

        float ffDPI = Screen.dpi;

        // Scale relative to 160 dpi: a 320 dpi screen gives 2. Screen.dpi reports 0 when unknown,
        // which leaves scaling off, as does any ratio under 1.1.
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
            // Saved so the scale does not carry over into other OnGUI drawing.
            mRestoreMatrix = GUI.matrix;
            GUI.matrix *= Matrix4x4.Scale(mGuiScale);
        }

        GUILayout.BeginArea(new Rect(10, 100, 100, 300));

        if (GUILayout.Button("Map"))
        {
            mMap.SetActive(!mMap.activeSelf);
        }

        GUILayout.EndArea();

        if (mScaled)
        {
            GUI.matrix = mRestoreMatrix;
        }
    }
}
