/*
 * Loads name parts and a word filter from two CSV text assets under Resources on first use. It
 * then hands out random name parts and masks filtered words in text. In the name file the first
 * row gives the column keys, and each later row's cell i is split on commas into the options for
 * key i.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

//==名字编辑相关库
public class NameSelector
{
	public const string FIRST = "First";
	public const string MIDDLE = "Middle";
	public const string LAST = "Last"; 
    private string[] Keys; 
    private bool bInited = false;

    private Dictionary<string, string[]> mDictionary = new Dictionary<string, string[]>();
    private BetterList<string> mFilterLibs = new BetterList<string>();

    /// <summary>
    /// Every access calls OnInit, but bInited limits loading to the first call.
    /// </summary>
    static public NameSelector instance
    {
        get
        {
            NameSelector selector = NSingleton.GetScriptSingleton<NameSelector>(true);
            selector.OnInit();
            return selector;
        }
    }

    public void OnInit()
    {
        if (!bInited)
        {
            TextAsset tex = Resources.Load("TextAssets/Name/Name", typeof(TextAsset)) as TextAsset;
            LoadCSV(tex);

            TextAsset filter = Resources.Load("TextAssets/Name/Filter", typeof(TextAsset)) as TextAsset;
            LoadFilter(filter);
            bInited = true;
        }
    }

    void LoadFilter(TextAsset asset)
    {
        ByteReader reader = new ByteReader(asset);
        // ReadCSV reads a single line, so only the filter file's first row is used; each cell is
        // one filter word.
        mFilterLibs = reader.ReadCSV();
        Debug.Log(mFilterLibs.size);
    }

    bool LoadCSV(TextAsset asset)
    {
        ByteReader reader = new ByteReader(asset);

        // The first line should be the column names
        BetterList<string> columnNames = reader.ReadCSV();
        Keys = new string[columnNames.size];

        for (int i = 0, imax = Keys.Length; i < imax; ++i)
        {
            Keys[i] = columnNames[i];
        }

        // Clear the dictionary in preparation to load more data
        mDictionary.Clear();

        // Load the dictionary values
        columnNames = reader.ReadCSV();
        while (columnNames != null)
        {
            AddCSV(columnNames);
            columnNames = reader.ReadCSV();
        }
        return true;
    }

    void AddCSV(BetterList<string> values)
    {
        int i = 0;
        for (int imax = values.size; i < imax; ++i)
        {
            // A cell holding a,b,c under key First gives First the options a, b and c.
            string[] tmp = values[i].Split(new char[] { ','});
            try
            {
                // Add throws on a key that already exists, and Keys[i] throws when a row has more
                // cells than the header. Both are caught and logged, and the values stored first
                // are kept.
                mDictionary.Add(Keys[i], tmp);
            }
            catch (Exception ex)
            {
                Debug.LogError("Unable to add '" + values[0] + "' to the Localization dictionary.\n" + ex.Message);
            }
        }
    }

    public string Get(string key)
    {
        string[] ret = null ;
        // An unknown key gives an empty string, as does a key with no options.
        if (!mDictionary.TryGetValue(key, out ret))
            return string.Empty;
        string str = string.Empty;
        int i = 0;
        for (int imax = ret.Length; i < imax; ++i)
        {
            // Random.Range with integers excludes its upper bound, so the index stays inside the
            // array.
            str = ret[UnityEngine.Random.Range(0, imax)];
        }
        return str;
    }

    public string MatchFilter(string content)
    {
        foreach (string str in mFilterLibs)
        {
            // Empty and space-only filter entries are skipped. Every occurrence becomes a single
            // asterisk: filtering bad in badbad gives **.
            if (content.Contains(str) && !string.IsNullOrEmpty(str.Trim(new char[] { ' ' })))
            {
                content = content.Replace(str, "*");
            }
        }
        return content;
    }
}
