/*
 * Base for JSON config tables keyed by id. The first read of configs loads rows of type T through
 * ResourcesManager, either from the file named by FileNameAttribute or, without that attribute,
 * from every file named by FileListAttribute. Each row that is kept gets Init, and the first row
 * for an id wins. The table is shared per closed generic type and stays cached until Reload clears
 * and refills it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

public class ConfigKV<K,V>
{
    public K k;
    public V v;

}
/// <summary>
/// SIDInt类型配置表基类
/// </summary>
public class SidConfigInt<T> : SidConfig<T, int>
    where T : SidConfigInt<T>
{
}
/// <summary>
/// SIDString类型配置表基类
/// </summary>
public class SidConfigString<T> : SidConfig<T, string>
    where T : SidConfigString<T>
{
}
/// <summary>
/// SID配置表基类，SID类型由 V 指定
/// </summary>
/// <typeparam name="T">继承自SidConfigBase</typeparam>
/// <typeparam name="V">SID类型,可以是Int32，String或其他自定义类型</typeparam>
public class SidConfig<T, V> : IConfig<V> where T : SidConfig<T, V>
{
    #region Static
    /// <summary>
    /// Static, so each closed type T has its own table; null means it has not been loaded yet.
    /// </summary>
    private static Dictionary<V, T> _configs;
    public static Dictionary<V, T> configs
    {
        get
        {
            // Lazy load: the first access to configs, or to any lookup that uses it, triggers
            // Reload.
            if (_configs == null) Reload();
            return _configs;
        }
    }
    #endregion

    #region Instance
    /// <summary>
    /// JsonProperty lets the Newtonsoft deserializer set id despite the private setter.
    /// </summary>
    [JsonProperty]
    public V id { get; private set; }
    
    /// <summary>
    /// Called on each accepted row after deserialization, so an override can derive fields from the
    /// loaded values.
    /// </summary>
    protected virtual void Init()
    {
        ///重载比变量赋值早
    }

    /// <summary>
    /// A missing key logs an error and returns null; GetAConfigUnsafe instead throws
    /// KeyNotFoundException.
    /// </summary>
    public static T GetConfig(V key)
    {
        if (configs.ContainsKey(key))
        {
            return configs[key];
        }
        else
        {
            XDebugger.LogError(20, "配置表不存在:" + key);
            return null;
        }
    }
    public static T GetAConfigUnsafe(V key)
    {
        return configs[key];
    }

    /// <summary>
    /// Reuses and clears the existing dictionary, so references already taken from configs see the
    /// refilled contents.
    /// </summary>
    public static void Reload()
    {
        if (_configs == null)
        {
            _configs = new Dictionary<V, T>();
        }
        else
        {
            _configs.Clear();
        }
        InitAConfig();
    }

    public static IEnumerable<V> GetKeys()
    {
        return configs.Keys;
    }
    public static IEnumerable<T> GetConfigs()
    {
        return configs.Values;
    }
    private static void InitAConfig()
    {
        // FileNameAttribute takes precedence; FileListAttribute is read only when
        // FileNameAttribute is absent.
        var attribute = System.Attribute
                .GetCustomAttribute(typeof(T), typeof(FileNameAttribute));
        if (attribute == null)
        {
            InitAsConfigList();
        }
        else
        {
            string fileName = ((FileNameAttribute)attribute).fileName;
            var arrContent = ResourcesManager.GetConfigJson(fileName);
            _configs.Clear();
            // An empty or missing file leaves the table empty.
            if (!string.IsNullOrEmpty(arrContent))
            {
                var list = XJson.FormJson<T[]>(arrContent, default(T[]));
                for (int i = 0; i < list.Length; i++)
                {
                    // A duplicate id is logged with the file name and id and then skipped; only
                    // the first row with that id gets Init.
                    if (_configs.ContainsKey(list[i].id) == false)
                    {
                        list[i].Init();
                        _configs.Add(list[i].id, list[i]);
                    }
                    else
                    {
                        XDebugger.LogError(20, "配置表有重复" + fileName + "    sid=" + list[i].id);
                    }

                }
            }
        }
    }
    private static void InitAsConfigList()
    {
        string[] fileNames = ((FileListAttribute)System.Attribute
                .GetCustomAttribute(typeof(T), typeof(FileListAttribute))).fileNames;
        _configs.Clear();
        for (int fn = 0; fn < fileNames.Length; fn++)
        {
            var jsonstr = ResourcesManager.GetConfigJson(fileNames[fn]);
            if (!string.IsNullOrEmpty(jsonstr))
            {
                var list = XJson.FormJson<T[]>(jsonstr, default(T[]));
                // Rows from every listed file share one table; later files cannot override earlier
                // ids, and only kept rows get Init.
                for (int i = 0; i < list.Length; i++)
                {
                    if (_configs.ContainsKey(list[i].id) == false)
                    {
                        list[i].Init();
                        _configs.Add(list[i].id, list[i]);
                    }
                    else
                    {
                        XDebugger.LogError(20, "配置表有重复");
                    }

                }
            }
        }
    }
    /// <summary>
    /// Returns the instance typed as the non-generic IConfig.
    /// </summary>
    public IConfig GetSelfConfig()
    {
        return this;
    }

    #endregion

}
