// Stand-in of the hot-update module's DataConfigProxyImple (so spelt at DataConfigProxy.cs:62): the config
// tables by class name, for the shell's GetInstance/Get/GetStatic calls (Dialog.AlertServerErrorCode,
// NameAndHeadUpdater, RankItem, TeamerItem, AccoutBaseItem, AccoutMaterialItem, PlayerData ...). A table
// is data/Resources/XML/<cls>.csv in DataConfig.cs's format (row 1 notes, row 2 column names, key in
// column 0), read on first use into the shell's own CommonConfigBase/ConmmonConfigItemBase; a value stays
// text until Get<T> converts it.
using System;
using System.Collections.Generic;
using System.Globalization;
using Data.Config;
using UnityEngine;

public class DataConfigProxyImple : DataConfigProxy
{
    /// <summary>
    /// One table: its rows by key, in key order; a repeated key keeps the first row, as DataConfig does.
    /// </summary>
    class CsvConfig : CommonConfigBase
    {
        readonly SortedList<int, ConmmonConfigItemBase> mItems = new SortedList<int, ConmmonConfigItemBase>();

        public override void ReadConfig(byte[] bytes)
        {
            ByteReader reader = new ByteReader(bytes);
            reader.ReadCSV();
            BetterList<string> columns = reader.ReadCSV();
            for (BetterList<string> line = reader.ReadCSV(); columns != null && line != null; line = reader.ReadCSV())
            {
                var values = new KeyValuePair<string, object>[columns.size];
                for (int i = 0; i < columns.size; i++)
                    values[i] = new KeyValuePair<string, object>(columns[i], i < line.size ? line[i] : null);
                int key = int.Parse(line[0]);
                if (!mItems.ContainsKey(key))
                    mItems.Add(key, new ConmmonConfigItemBase() { mId = key, mConfigItemValues = values });
            }
        }

        public override ConmmonConfigItemBase[] ToArray()
        {
            return new List<ConmmonConfigItemBase>(mItems.Values).ToArray();
        }

        public override ConmmonConfigItemBase ReadConfigItem(object key)
        {
            ConmmonConfigItemBase item;
            return key is int && mItems.TryGetValue((int)key, out item) ? item : null;
        }
    }

    readonly Dictionary<string, CommonConfigBase> mConfigs = new Dictionary<string, CommonConfigBase>();

    public override void SetConfigData2Pool(string key, byte[] bytes)
    {
        CsvConfig config = new CsvConfig() { mConfigName = key };
        config.ReadConfig(bytes);
        mConfigs[key] = config;
    }

    /// <summary>
    /// The table of that name, read from XML/&lt;name&gt; on first use; without a file it is empty.
    /// </summary>
    public override CommonConfigBase GetConfigData2Pool(string key)
    {
        if (!mConfigs.ContainsKey(key))
        {
            TextAsset text = Resources.Load("XML/" + key, typeof(TextAsset)) as TextAsset;
            SetConfigData2Pool(key, text != null ? text.bytes : new byte[0]);
        }
        return mConfigs[key];
    }

    /// <summary>
    /// The row of that key, or null.
    /// </summary>
    public override object GetInstance(string cls, int key)
    {
        return GetConfigData2Pool(cls).ReadConfigItem(key);
    }

    /// <summary>
    /// The row's value in that column; default(T) for a null row, an absent column or an empty cell.
    /// </summary>
    public override T Get<T>(string property, object instance)
    {
        ConmmonConfigItemBase item = instance as ConmmonConfigItemBase;
        if (item != null)
            foreach (KeyValuePair<string, object> pair in item.mConfigItemValues)
                if (pair.Key == property && !string.IsNullOrEmpty(pair.Value as string))
                    return (T)Convert.ChangeType(pair.Value, typeof(T), CultureInfo.InvariantCulture);
        return default(T);
    }

    /// <summary>
    /// "Size" is the table's row count; a table has no other static value.
    /// </summary>
    public override T GetStatic<T>(string property, string cls)
    {
        if (property != "Size")
            return default(T);
        return (T)Convert.ChangeType(GetConfigData2Pool(cls).ToArray().Length, typeof(T), CultureInfo.InvariantCulture);
    }
}
