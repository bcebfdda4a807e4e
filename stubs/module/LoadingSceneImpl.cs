// Stand-in of the hot-update module's LoadingSceneImpl: LoadLevel goes through the Loading scene
// (GameUtil.SCENE_LOADING), whose LoadSceneAuto calls back LoadSceneAuto here; that loads the target
// scene's bundles (WWWManagerImpl) and then the scene, with the loading text and progress shown on the
// view "CommonUI/LoadingContent" meanwhile. Worked out from LoadingScene, LoadSceneAuto and the callers
// of LoadLevel (GameSceneManagerImpl, TutorialManager, DebugConsoleController).
using System.Collections;
using UnityEngine;

public class LoadingSceneImpl : LoadingScene
{
    const string CONTENT_VIEW = "CommonUI/LoadingContent";

    string mTargetLevel;
    bool mClear;
    float mProgress;
    string mContent = string.Empty;
    GameObject mContentView;
    UILabel mContentLabel;

    public override void LoadLevel(string levelName, bool clear = true)
    {
        mTargetLevel = levelName;
        mClear = clear;
        mProgress = 0f;
        // 首次进入游戏 (set by the login when the area server answered)
        ShowLoadContent(FirstLogin ? "正在进入游戏..." : "正在加载...");
        Debug.Log("LoadingScene: load " + levelName);
        Application.LoadLevel(GameUtil.SCENE_LOADING);
    }

    public override void LoadSceneAuto()
    {
        if (string.IsNullOrEmpty(mTargetLevel))
            return;
        StartCoroutine(LoadTargetLevel());
    }

    IEnumerator LoadTargetLevel()
    {
        string levelName = mTargetLevel;
        mTargetLevel = null;
        WWWManagerImpl wwwManager = WWWManager.Instance as WWWManagerImpl;
        if (wwwManager != null)
        {
            if (mClear)
                wwwManager.ClearCache();
            WWWManager.OnLoadBundleProgress += OnLoadProgress;
            yield return StartCoroutine(wwwManager.LoadSceneBundles(levelName, true));
            WWWManager.OnLoadBundleProgress -= OnLoadProgress;
        }
        mProgress = 1f;
        UpdateLoadProgress();
        Application.LoadLevel(levelName);
        FirstLogin = false;
        CloseLoadContent();
    }

    void OnLoadProgress(object data)
    {
        mProgress = (float)data;
        UpdateLoadProgress();
    }

    public override void ShowLoadContent(string content)
    {
        mContent = content ?? string.Empty;
        if (mContentView == null)
        {
            GameObject prefab = Resources.Load<GameObject>(CONTENT_VIEW);
            if (prefab == null)
                return;
            mContentView = Instantiate(prefab) as GameObject;
            DontDestroyOnLoad(mContentView);
            mContentLabel = mContentView.GetComponentInChildren<UILabel>();
        }
        mContentView.SetActive(true);
        if (mContentLabel != null)
            mContentLabel.text = mContent;
    }

    public override void CloseLoadContent()
    {
        if (mContentView != null)
            mContentView.SetActive(false);
    }

    public override void UpdateLoadProgress()
    {
        if (mContentLabel != null)
            mContentLabel.text = string.Format("{0} {1}%", mContent, Mathf.FloorToInt(mProgress * 100));
    }
}
