/*
 * Groups on-screen notices into lists keyed by an int, and keeps the label text of every
 * registered notice in mCacheMessage. AddAlert destroys a notice whose text is already registered.
 * Otherwise it records the text and appends the notice to its key's list, first closing the oldest
 * entry once the list holds three. ShowedDialog.Close calls RemoveAlert, which takes the notice
 * out of its list and frees its text for reuse. RefreshPosition moves every notice under one key
 * by the same offset through ShowedDialog.PositionAdd.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;
using Com.Game.Data;
using Com.Game.Module;
using Com.Game.Manager;
using Com.Game.Core;

public class DialogManager
{

    /// <summary>
    /// Each list keeps insertion order, so index 0 is the oldest notice for that key.
    /// </summary>
    protected Dictionary<int, BetterList<ShowedDialog>> mDictionaryAlert = new Dictionary<int, BetterList<ShowedDialog>>();

    public static DialogManager instance
    {
        get
        {
            return NSingleton.GetScriptSingleton<DialogManager>(true);
        }
    }

    /// <summary>
    /// Holds one entry per registered notice text; AddAlert refuses a text already here, so a text
    /// appears at most once while its notice is up.
    /// </summary>
    public List<string> mCacheMessage = new List<string>();

    //添加面板
    public void AddAlert(int key, ShowedDialog dialog)
    {
      
        if (dialog == null)
        {
            return;
        }

        UILabel label = dialog.GetComponentInChildren<UILabel>();
        // Two notices with the same text never show together: the newer one is destroyed before it
        // is registered, so it never enters a list.
        if (label != null && mCacheMessage.Contains(label.text))
        {
            NGUITools.Destroy(dialog.gameObject);
            return;
        }

        BetterList<ShowedDialog> vDialogList = null;

        if (label!=null)
        {
            mCacheMessage.Add(label.text);
        }

        //获取已存在面板
        if (mDictionaryAlert.TryGetValue(key, out vDialogList))
        {
            // Closing the first notice calls RemoveAlert, which takes it out of this same list
            // when its Type matches the key, so the list holds three again after the Add.
            if (vDialogList.size >= 3)
            {
                ShowedDialog first = vDialogList[0];
                if (first != null && first.gameObject != null)
                {
                    //关闭最早的面板
                    first.Close();
                }
                else if (first != null && vDialogList.Contains(first))
                {
                    vDialogList.Remove(first);
                }
            }

            vDialogList.Add(dialog);
            mDictionaryAlert[key] = vDialogList;

        }
        else
        {
            vDialogList = new BetterList<ShowedDialog>();
            vDialogList.Add(dialog);
            mDictionaryAlert.Add(key, vDialogList);
        }
        
    }


    //移除面板
    public void RemoveAlert(int key,ShowedDialog dialog)
    {
        //获取已存在面板
        BetterList<ShowedDialog> vDialogList = null;
        if (mDictionaryAlert.TryGetValue(key, out vDialogList) && vDialogList.Contains(dialog))
        {
            vDialogList.Remove(dialog);
        }

        // Frees the text even when the notice was not found in the list, so a later notice with
        // the same text can be shown.
        UILabel label = dialog.GetComponentInChildren<UILabel>();
        if (label != null && mCacheMessage.Contains(label.text))
        {
            mCacheMessage.Remove(label.text);
        }
    }

    public void RefreshPosition(int key,Vector3 postion,bool Check=true)
    {
        ShowedDialog dialog = null;
        BetterList<ShowedDialog> vDialogList = null;
        if(mDictionaryAlert.TryGetValue(key,out vDialogList) )
        {
            bool hasupdate=false;
            int nCount=vDialogList.size;
            // With Check on, the shift runs only if at least one notice has never been shifted
            // (UpdateTime 0); counts 2, 1, 0 move all three, while counts 1 and 2 move none.
            // Notices already shifted MaxTime times ignore PositionAdd either way.
            if(Check)
            {
                for (int i = 0;i<nCount;i++)
                {
                    dialog=vDialogList[i];
                     if (dialog.UpdateTime==0)
                     {
                         hasupdate=true;
                         break;
                     }

                }
                if(hasupdate)
                {
                    for (int i = 0;i<nCount;i++)
                    {
                        dialog=vDialogList[i];
                        dialog.PositionAdd(postion);
                    }
                }
            }
            else
            {
                for (int i = 0;i<nCount;i++)
                {
                    dialog=vDialogList[i];
                    dialog.PositionAdd(postion);
                }
            }
        
        }
    }
}
