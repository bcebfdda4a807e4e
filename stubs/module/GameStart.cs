// Stand-in of the hot-update module's GameStart: StartController finds it by name once the module is
// loaded and LoginController.SetSubVersion adds it to the version label; it shows the running module's
// version (the sub-version) after whatever version text the login writes there.
using UnityEngine;

public class GameStart : MonoBehaviour
{
    UILabel mVersionText;
    string mSubVersion = string.Empty;

    void Awake()
    {
        mVersionText = GetComponent<UILabel>();
        // A module saved by an update (local config) is the one loaded, else the packaged one.
        string version = !string.IsNullOrEmpty(GameConfig.localProgramVer) ? GameConfig.localProgramVer : GameConfig.cacheProgramVer;
        if (!string.IsNullOrEmpty(version))
            mSubVersion = "(" + version + ")";
    }

    void LateUpdate()
    {
        // The login rewrites the label (StartRequestLogin), so the sub-version is put back after it.
        if (mVersionText != null && mSubVersion.Length > 0 && !mVersionText.text.EndsWith(mSubVersion))
            mVersionText.text += mSubVersion;
    }
}
