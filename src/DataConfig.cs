/*
 * Loads a CSV table into a static SortedList keyed by the integer in each row's first column, and
 * serves rows by key, by sorted position, as an array, or by matching a public field through
 * reflection. Loading reads past the first CSV row and treats the second as column names. Each
 * item is created empty; only its key comes from the row.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Reflection;

public class DataConfig
{
    #region 字段
	#endregion 字段

    #region 静态方法
    /// <summary>
    /// Ordered by key, so ToArray and ReadConfigItemByIndex walk rows in ascending key order.
    /// </summary>
    protected static System.Collections.SortedList mDictionary = new System.Collections.SortedList();

    public static void ReadConfig()
    {
		TextAsset textAsset = Resources.Load("XML/DataConfig", typeof(TextAsset)) as TextAsset;

        LoadCSV(textAsset);
    }
    
    public static void ReadConfig(byte[] bytes)
    {
        LoadCSV(bytes);
    }

    protected static bool LoadCSV(TextAsset asset)
    {
        ByteReader reader = new ByteReader(asset);
        
        BetterList<string> line = reader.ReadCSV();
        BetterList<string> attributes = reader.ReadCSV();
        
        int columnCounter = attributes.size;
        string[] attris = new string[columnCounter];
        
        for (int i = 0; i < columnCounter; i++)
        {
            attris[i] = attributes[i];
        }

        line = reader.ReadCSV();
        while (line != null)
        {
            AddCSV(line, attris);
            line = reader.ReadCSV();
        }
        
        return true;
    }

    protected static void AddCSV(BetterList<string> value, string[] attributes)
    {
		DataConfig item = new DataConfig();
        // A non-numeric first cell makes int.Parse throw and ends the load at that row.
        int key = int.Parse(value[0]);
        // The first row with a given key wins; later duplicates are logged and dropped.
        if(!mDictionary.Contains(key))
        {
            mDictionary.Add(key, item);
        }
        else
        { 
            Debug.LogError(string.Format("配置表 {0} 有重复的key {1}", "DataConfig", key));
        }
    }
    
    protected static bool LoadCSV(byte[] bytes)
    {
        ByteReader reader = new ByteReader(bytes);
        
        BetterList<string> line = reader.ReadCSV();
        BetterList<string> attributes = reader.ReadCSV();
        
        int columnCounter = attributes.size;
        string[] attris = new string[columnCounter];
        
        for (int i = 0; i < columnCounter; i++)
        {
            attris[i] = attributes[i];
        }
        
        line = reader.ReadCSV();
        while (line != null)
        {
            AddCSV(line, attris);
            line = reader.ReadCSV();
        }
        
        return true;
    }

    /// <summary>
    /// 配置项数量
    /// </summary>
    public static int Size
    {
        get
        {
            return mDictionary.Count;
        }
    }

    /// <summary>
    /// Copies each item in ascending key order by position.
    /// </summary>
    public static DataConfig[] ToArray()
    {
        BetterList<DataConfig> list = new BetterList<DataConfig>();
        int nCount = mDictionary.Count;
        for(int i = 0; i < nCount; i++)
        {
            list.Add(ReadConfigItemByIndex(i));
        }
        return list.ToArray();
    }

    public static DataConfig ReadConfigItemByIndex(int index)
    {
        if (mDictionary == null)
            return null;

        return mDictionary.GetByIndex(index) as DataConfig;
    }

    public static DataConfig ReadConfigItem(object key)
    {
        object k = key;
        // A null key returns null before it reaches IndexOfKey, which throws on null.
        if(mDictionary == null || k == null)
            return null;

        int index = mDictionary.IndexOfKey(k);
        if (index == -1)
            return null;

        return ReadConfigItemByIndex(index);
    }

    public static DataConfig ReadConfigItemByFieldValue(string fieldName, object val)
    {
        int nCount = Size;
        for(int i = 0; i < nCount; i++)
        {
            DataConfig item = ReadConfigItemByIndex(i);

            if(item == null)
            {
                continue;
            }

            // GetField finds only public fields, by exact case-sensitive name; an unknown name
            // skips the item.
            System.Reflection.FieldInfo field = item.GetType().GetField(fieldName);
            if(field == null)
            {
                continue;
            }

            object obj = field.GetValue(item);
            // Equals on boxed values needs matching types, so a field holding int 5 does not match
            // a long 5. A null field value throws here.
            if (obj.Equals(val))
                return item;
        }
        // Returns the first match in key order, or null when none matches.
        return null;
    }
    #endregion 静态方法
}
