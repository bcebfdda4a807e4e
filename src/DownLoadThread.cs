/*
 * Downloads a URL into a local file synchronously, resuming from the existing file's length with
 * an HTTP range request. Down blocks until the response stream ends, copying 1 KB chunks, then
 * closes both streams and calls the completion callback. On an exception it closes the file, logs
 * the message and skips the callback.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System;

public class DownLoadThread
{
    public delegate void DownLoadThreadComplete();
    string sName;
    string sUrl;
    string sBasePath;
    DownLoadThreadComplete onLoadFinish;

    public float progress;

    public DownLoadThread(string name, string url, DownLoadThreadComplete callback, string basePath = "")
    {
        sName = name;
        sUrl = url;
        onLoadFinish = callback;
        sBasePath = basePath;
    }

    public void Down()
    {
        long fileSize = 0;
        FileStream fs;
        long StartPostion = 0;
        if (File.Exists(sName))
        {
            // OpenWrite positions at 0, so seeking by Length from the current position lands at
            // the end and new bytes are appended.
            fs = File.OpenWrite(sName);
            StartPostion = fs.Length;
            fs.Seek(StartPostion, SeekOrigin.Current);
        }
        else
        {
            string basePath = sBasePath;
            // Creates the folders for the part of the path below basePath before the file itself
            // is created.
            DirectoryUtil.CreateDirectory(sName.Replace(basePath, string.Empty), basePath);
            fs = new FileStream(sName, FileMode.Create);
            StartPostion = 0;
        }
        try
        {
            HttpWebRequest request = WebRequest.Create(sUrl) as HttpWebRequest;
            byte[] btContent = new byte[1024];
            int intSize = 0;
            if (StartPostion > 0)
            {
                // Asks the server only for bytes from the existing length onward; a 1000-byte
                // partial file requests from byte 1000.
                request.AddRange((int)StartPostion);
            }
            Stream stream = request.GetResponse().GetResponseStream();
            intSize = stream.Read(btContent, 0, 1024);
            while (intSize > 0)
            {
                fs.Write(btContent, 0, intSize);
                intSize = stream.Read(btContent, 0, 1024);
                fileSize += intSize;
                GameUtil.Log(fileSize);
            }
            fs.Close();
            stream.Close();
            if (onLoadFinish != null)
            {
                // Runs only after the file stream has been closed, so the callback sees the
                // finished file.
                onLoadFinish();
            }
            GameUtil.Log("Load Complete");
        }
        catch (System.Exception ex)
        {
            fs.Close();
            GameUtil.Log(ex.Message);
        }
    }
}
