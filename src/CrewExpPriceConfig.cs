/*
 * Loads a CSV table of ID, gold and exp rows into one static SortedList keyed by ID, from either a
 * Resources text asset or raw bytes, and then serves rows by key or by sorted position. Both
 * loaders read past the first CSV row, take the second as column names and turn each later row
 * into one item. A load adds to whatever the list already holds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 船员升级经验与升级价格
/// </summary>
public class CrewExpPriceConfig : BaseConfig
{
    #region 字段
	public int ID;

	public int gold;

	public int exp;

    #endregion 字段

    #region 静态方法
    /// <summary>
    /// Shared by all lookups and ordered by the int ID, so index 0 holds the smallest ID.
    /// </summary>
    protected static System.Collections.SortedList mDictionary = new System.Collections.SortedList();

    public static void ReadConfig()
    {
		TextAsset textAsset = Resources.Load("XML/CrewExpPriceConfig", typeof(TextAsset)) as TextAsset;

        LoadCSV(textAsset);
    }
    
    public static void ReadConfig(byte[] bytes)
    {
        LoadCSV(bytes);
    }

    protected static bool LoadCSV(TextAsset asset)
    {
        ByteReader reader = new ByteReader(asset);
        
        // This first row is read only to step past it; line is overwritten below before it is
        // used.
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
		CrewExpPriceConfig item = new CrewExpPriceConfig();
        // Columns are fixed by position: 0 is ID, 1 is gold, 2 is exp. A non-numeric cell makes
        // int.Parse throw and ends the load at that row.
        item.ID = int.Parse(value[0]);

        item.gold = int.Parse(value[1]);

        item.exp = int.Parse(value[2]);

		// SortedList.Add throws on a key already present, so a repeated ID ends the load at that
		// row.
		mDictionary.Add(int.Parse(value[0]), item);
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
    /// index is a position in ID order, from 0 to Size - 1; outside that range GetByIndex throws.
    /// </summary>
    public static CrewExpPriceConfig ReadConfigItemByIndex(int index)
    {
        if (mDictionary == null)
            return null;

        return mDictionary.GetByIndex(index) as CrewExpPriceConfig;
    }

    public static CrewExpPriceConfig ReadConfigItem(object key)
    {
        if(mDictionary == null)
            return null;
            
        // Stored keys are boxed ints, so the lookup key should be an int for the comparison to
        // match.
        int index = mDictionary.IndexOfKey(key);
        if(index == -1)
            return null;

        return ReadConfigItemByIndex(index);
    }
    #endregion 静态方法
}
