/*
 * Persists and applies per-widget layout for the battle UI. Static helpers read and write a
 * widget's x, y and uniform scale in PlayerPrefs, under a key built from the GameObject name. Each
 * instance applies the saved values on Start and again whenever BattleUISetupController raises
 * SaveSetupHandler. Reset restores the layout captured before the first apply.
 */
using System.Text;
using UnityEngine;

public class BattleUIOption : MonoBehaviour
{
    private Transform mCacheTransform;

    private Vector3 mDefaultPos;

    private Vector3 mDefaultScale;

    private static readonly string POS_X = "_pos_x";
    private static readonly string POS_Y = "_pos_y";
    private static readonly string SCALE = "_scale";

    /// <summary>
    /// The key is "s_" + name + suffix, so a widget named Joystick stores its x under
    /// s_Joystick_pos_x. BattleUISetupItem writes using the same GameObject names.
    /// </summary>
    private static string Identity(string name, string key)
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("s_");
        stringBuilder.Append(name);
        stringBuilder.Append(key);
        return stringBuilder.ToString();
    }

    public static float GetPosX(string name, float defautlValue)
    {
        string text = BattleUIOption.Identity(name, POS_X);
        return PlayerPrefs.GetFloat(text, defautlValue);
    }

    public static void SetPosX(string name, float value)
    {
        string text = BattleUIOption.Identity(name, POS_X);
        PlayerPrefs.SetFloat(text, value);
    }

    public static float GetPosY(string name, float defautlValue)
    {
        string text = BattleUIOption.Identity(name, POS_Y);
        return PlayerPrefs.GetFloat(text, defautlValue);
    }

    public static void SetPosY(string name, float value)
    {
        string text = BattleUIOption.Identity(name, POS_Y);
        PlayerPrefs.SetFloat(text, value);
    }

    public static float GetScale(string name, float defautlValue)
    {
        string text = BattleUIOption.Identity(name, SCALE);
        return PlayerPrefs.GetFloat(text, defautlValue);
    }

    public static void SetScale(string name, float value)
    {
        string text = BattleUIOption.Identity(name, SCALE);
        PlayerPrefs.SetFloat(text, value);
    }

    private void Start()
    {
        this.mCacheTransform = base.transform;
        string name = base.gameObject.name;
        Vector3 localPosition = this.mCacheTransform.localPosition;
        Vector3 localScale = this.mCacheTransform.localScale;
        // The defaults are captured before SetPosAndScale overwrites the transform, so Reset
        // returns to the scene layout, not the saved one.
        this.mDefaultPos = localPosition;
        this.mDefaultScale = localScale;
        this.SetPosAndScale();
        // Removed again in OnDestroy, so the static delegate does not go on calling a destroyed
        // component.
        BattleUISetupController.SaveSetupHandler += this.SetPosAndScale;
    }

    private void OnDestroy()
    {
        BattleUISetupController.SaveSetupHandler -= this.SetPosAndScale;
    }

    private void SetPosAndScale()
    {
        Vector3 localPosition = this.mCacheTransform.localPosition;
        Vector3 localScale = this.mCacheTransform.localScale;
        // The current values serve as fallbacks, so a widget with nothing saved keeps its place.
        localPosition.x = BattleUIOption.GetPosX(base.name, localPosition.x);
        localPosition.y = BattleUIOption.GetPosY(base.name, localPosition.y);
        localPosition.z = 0f;
        this.mCacheTransform.localPosition = localPosition;
        // Scale is uniform: the saved value, or else the current x scale, is copied to all three
        // axes.
        float scale = BattleUIOption.GetScale(base.name, localScale.x);
        localScale.x = scale;
        localScale.y = scale;
        localScale.z = scale;
        this.mCacheTransform.localScale = localScale;
    }

    public void Reset()
    {
        // Only the transform changes; nothing is written to PlayerPrefs until the setup is
        // submitted again.
        this.mCacheTransform.localPosition = this.mDefaultPos;
        this.mCacheTransform.localScale = this.mDefaultScale;
    }
}
