/*
 * Downloads a queue of relative asset paths one at a time, driven by a per-frame state machine in
 * Update rather than by callbacks. Request stores the list and resets state; Update then pops each
 * path through RequestNext, which creates a placeholder file under the persistent data folder and
 * starts a WWW request in a coroutine. A finished download is optionally written to that file and
 * a failed one is retried, up to five attempts per path. The completion callback fires once the
 * queue drains; the error callback fires when retries run out.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;
using System.Collections.Generic;

/// <summary>
/// Base loader whose members return empty values and whose Request overloads do nothing; OzLoader
/// overrides each of them.
/// </summary>
public class OzAbsLoader : MonoBehaviour
{
    public virtual byte[] FileData { get { return null; } }
    public virtual string LocalFilePath { get { return string.Empty; } }
    public virtual string CurrentUrl { get { return string.Empty; } }

    public virtual void GetProgress(out long loadedSize, out long totalSize)
    {
        loadedSize = 0;
        totalSize = 0;
    }

    public virtual void Request(string url, Action completeCall, Action errorCall = null, int timeOut = 5000, bool supportBKT = false, bool timestamp = false)
    {

    }

    public virtual void Request(List<string> urls, Action completeCall, Action errorCall = null, int timeOut = 5000, bool supportBKT = false, bool timestamp = false)
    {

    }
}

public class OzLoader : OzAbsLoader
{
    #region private const
    /// <summary>
    /// Root for local copies of downloads; GetUrlTempPath appends the relative url to it.
    /// </summary>
    private string TEMP_DOWNLOAD_PATH { get { return Application.persistentDataPath + "/"; } }
    /// <summary>
    /// Attempt limit per url: m_tryCount starts at 1 and RequestTryAgain gives up once it has
    /// reached this, so a url gets five attempts in total.
    /// </summary>
    private readonly int TRY_AGAIN_COUNT = 5;
    #endregion

    #region private enum
    private enum LoadingState { NONE, LOADING, ERROR, FINISH }
    #endregion

    #region private properties
    // object being used for locking
    private object locker = new object();
    #endregion

    #region http requet property
    private List<string> m_urls;
    private Action m_completeCall;
    private Action m_errorCall;
    /// <summary>
    /// Update only advances the queue while this is false; Request resets it.
    /// </summary>
    private bool m_isLoading;
    #endregion

    #region try load count
    private int m_tryCount;
    #endregion

    #region current data info
    private string m_currentUrl;
    private string m_tempLocalPath;
    /// <summary>
    /// Current request; it is replaced for each url and disposed by DestoryHttpRequest before a
    /// retry or a new Request.
    /// </summary>
    private WWW mWorker;
    private LoadingState m_loadingState;
    #endregion

    #region other
    private bool m_timestamp;
    private bool m_supportBKT;
    #endregion

    public bool IsLoading
    {
        get
        {
            return m_isLoading;
        }
    }

    public override byte[] FileData
    {
        get
        {
            if (mWorker != null)
            {
                return mWorker.bytes;
            }
            return null;
        }
    }

    public override string LocalFilePath
    {
        get
        {
            return m_tempLocalPath;
        }
    }

    public override string CurrentUrl
    {
        get
        {
            return m_currentUrl;
        }
    }

    public override void GetProgress(out long loadedSize, out long totalSize)
    {
        if (mWorker != null)
        {
            loadedSize = mWorker.bytesDownloaded;
            // Estimates the total from the fraction done, e.g. 500 bytes at progress 0.25 gives
            // 2000; zero progress reports 0 rather than dividing by it.
            totalSize = mWorker.progress > 0 ? (long)(loadedSize / mWorker.progress) : 0;
            Debug.Log(string.Format("{0}/{1}", loadedSize, mWorker.progress));
        }
        else
        {
            loadedSize = 0;
            totalSize = 0;
        }
    }

    public override void Request(string url, Action completeCall, Action errorCall = null, int timeOut = 5000, bool supportBKT = false, bool timestamp = false)
    {
        // Wraps a single url in a one-item list so both overloads share the queue logic.
        List<string> urls = new List<string>();
        urls.Add(url);
        Request(urls, completeCall, errorCall, timeOut, supportBKT, timestamp);
    }

    public override void Request(List<string> urls, Action completeCall, Action errorCall = null, int timeOut = 5000, bool supportBKT = false, bool timestamp = false)
    {
        // Disposes any running request and resets state. The caller's list is kept by reference
        // and emptied by RequestNext as downloads start. Nothing starts until the next Update.
        DestoryHttpRequest();
        m_loadingState = LoadingState.NONE;
        this.m_urls = urls;
        this.m_completeCall = completeCall;
        this.m_errorCall = errorCall;
        this.m_supportBKT = supportBKT;
        this.m_timestamp = timestamp;
        m_isLoading = false;
    }

    private void Update()
    {
        if (!IsLoading)
        {
            if (m_urls == null)
            {
                return;
            }

            // Polls the running request: a missing worker or a reported error becomes ERROR, and
            // success writes the cache and becomes FINISH. Both outcomes are handled further down
            // in the same frame.
            if (m_loadingState == LoadingState.LOADING)
            {
                if (mWorker == null)
                {
                    m_loadingState = LoadingState.ERROR;
                    return;
                }

                if (!mWorker.isDone)
                {
                    return;
                }

                if (!string.IsNullOrEmpty(mWorker.error))
                {
                    LogException(mWorker.error);
                    m_loadingState = LoadingState.ERROR;
                    return;
                }

                WriteCacheToFile();
                m_loadingState = LoadingState.FINISH;
            }

            if (m_loadingState == LoadingState.ERROR)
            {
                RequestTryAgain();
            }
            else
            {
                // The queue is done only when the last url has finished. Setting NONE before the
                // callback keeps it from firing again next frame.
                if (m_loadingState == LoadingState.FINISH && m_urls.Count == 0)
                {
                    if (m_completeCall != null)
                    {
                        m_loadingState = LoadingState.NONE;
                        m_completeCall();
                    }
                    return;
                }

                // Starting a new url, including the first one, resets the attempt counter to 1.
                if (m_urls.Count > 0)
                {
                    m_tryCount = 1;
                    RequestNext();
                }
            }
        }
    }

    private void RequestNext()
    {
        if (m_urls.Count <= 0)
        {
            return;
        }

        // Stops a second request while one is running; after a failure the state is ERROR, so a
        // retry passes this check.
        if (m_loadingState == LoadingState.LOADING)
        {
            return;
        }

        // Pops the head of the queue; a retry re-inserts the same url first.
        m_currentUrl = m_urls[0];
        m_urls.RemoveAt(0);

        m_tempLocalPath = GetUrlTempPath(m_currentUrl);
        // Creates an empty placeholder file, and its directories, if none exists yet.
        if (!FileTools.IsExistFile(m_tempLocalPath))
        {
            CheckFileOrCreateFile();
        }

        m_loadingState = LoadingState.LOADING;
        StartCoroutine(StartLoad());
    }

    private IEnumerator StartLoad()
    {
        string requestUri;
        if (m_timestamp)
        {
            // Appends the current file time as a query value so each request URL is distinct.
            requestUri = GameUtil.AssetDomain + m_currentUrl + "?t=" + DateTime.Now.ToFileTimeUtc();
        }
        else
        {
            requestUri = GameUtil.AssetDomain + m_currentUrl;
        }

        mWorker = new WWW(requestUri);
        // Yielding the WWW only ends the coroutine with the download; Update watches isDone
        // instead of waiting here.
        yield return mWorker;
    }

    private void RequestTryAgain()
    {
        DestoryHttpRequest();
        if (m_tryCount < TRY_AGAIN_COUNT)
        {
            m_tryCount++;
            // Puts the failed url back at the front so RequestNext picks it again.
            m_urls.Insert(0, m_currentUrl);
            RequestNext();
        }
        else
        {
            LogException("try count max.");
            // Clearing the list makes Update return at once until the next Request.
            m_urls = null;
            m_loadingState = LoadingState.NONE;
            if (m_errorCall != null)
            {
                m_errorCall();
            }
        }
    }

    private void DestoryHttpRequest()
    {
        try
        {
            if (mWorker != null)
            {
                mWorker.Dispose();
                mWorker = null;
            }
        }
        catch (Exception e)
        {
            LogException(e.Message);
        }
    }

    private void CheckFileOrCreateFile()
    {
        lock (locker)
        {
            if (System.IO.File.Exists(m_tempLocalPath))
            {
                return;
            }

            // Takes the folder up to the last '/', e.g. a path ending '/ui/a.png' gives the folder
            // ending '/ui'. A '/' is always found because the root path ends with one.
            DirectoryInfo perDire = new DirectoryInfo(m_tempLocalPath.Substring(0, m_tempLocalPath.LastIndexOf('/')));
            if (!perDire.Exists)
            {
                perDire.Create();
            }

            // Creates the empty file and closes its handle at once.
            using (File.Create(m_tempLocalPath)) { }
        }
    }

    private void WriteCacheToFile()
    {
        lock (locker)
        {
            // The download is only written to disk when supportBKT was requested; otherwise the
            // file at that path is left unchanged.
            if (m_supportBKT)
            {
                System.IO.File.WriteAllBytes(m_tempLocalPath, mWorker.bytes);
            }
        }
    }

    private string GetUrlTempPath(string url)
    {
        // Normalises backslashes, e.g. 'ui\a.png' becomes the root followed by 'ui/a.png'.
        string perPath = url.Replace("\\", "/");
        return TEMP_DOWNLOAD_PATH + perPath;
    }

    private class OzLoaderException : Exception
    {
        public OzLoaderException(string message)
            :
                base(message)
        {

        }
    }

    private void LogException(string msg)
    {
        DebugConsole.Log(msg);
        // Wraps the message and the current url in an exception and hands it to the
        // crash-reporting library.
        Exception ex = new OzLoaderException(string.Format("[ Load {0} Error ]:{1}", m_currentUrl, msg));
        com.tencent.bugly.unity3d.Bugly.HandleException(ex);
    }
}
