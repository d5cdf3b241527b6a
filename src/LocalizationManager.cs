/*
 * Picks the active language when the module starts and loads that language's key/value table from
 * a JSON config resource. Lookups then go through static methods that read the single registered
 * instance. InitModule must run before GetString, GetStringWithParama or the Text extensions are
 * called, and after DisposeModule those calls have no instance to read. The language comes from
 * lastLang's data, or else from the system language. If the settings config has no enabled entry
 * for that language, it falls back to a default.
 */
using System.Collections.Generic;
using FairyGUI;
using Newtonsoft.Json;
using Script.core.config;
using Script.core.config.main_config;
using Script.core.fairy;
using Script.core.u3d;
using UnityEngine;
using UnityEngine.UI;

public class LocalizationManager : GameModuleBase
{
    protected SString lastLang;
    protected string curLang;

    protected static LocalizationManager _instance;
    public static LocalizationManager instance
    {
        protected set { _instance = value; }
        get { return _instance; }
    }

    protected Dictionary<string, ALangConfig> langKV  = new  Dictionary<string, ALangConfig>();

    public override void InitModule(params object[] args)
    {
        instance = this;

        lastLang = new SString("Localization_LastLang",string.Empty);
        // An empty value means no earlier choice, so the system language's enum name, such as
        // "English", becomes the key.
        if (lastLang.data == string.Empty)
        {
            curLang = Application.systemLanguage.ToString();
        }
        else
        {
            this.curLang = lastLang.data;
        }
        // A language whose settings entry is missing, or has state 0 or less, is replaced by the
        // default.
        if (!this.HasLangFile(this.curLang))
        {
            curLang = this.GetDefLanguage();
        }
        XDebugger.Log(curLang);
        this.LoadLangFile();
        IsInit = true;
    }

    public bool HasLangFile(string langKey)
    {
        var config = LocalizationSettingConfig.GetConfig(langKey);
        if (config == null)
        {
            return false;
        }
        return config.state > 0;
    }

    /// <summary>
    /// Returns the id of the first entry with state 2, in the order the config dictionary
    /// enumerates its values. If there is no such entry, it returns "English".
    /// </summary>
    private string GetDefLanguage()
    {
        foreach (var config in LocalizationSettingConfig.configs.Values)
        {
            if (config.state == 2)
            {
                return config.id;
            }
        }
        return SystemLanguage.English.ToString();

    }

    protected  void LoadLangFile()
    {
        // Replaces the table with a new one, so a reload never mixes keys from two languages.
        langKV = new Dictionary<string, ALangConfig>();
        var config = LocalizationSettingConfig.GetConfig(curLang);
        // The resource name is "Language_" plus the entry's langFile; for example, langFile "en"
        // gives "Language_en".
        var json = ResourcesManager.GetConfigJson("Language_" + config.langFile);
        var langs = XJson.FormJson<ALangConfig[]>(json);
        if (langs==null)
        {
            return;
        }
        for (int i = 0; i < langs.Length; i++)
        {
            // For a repeated key the first entry wins, and each later one is logged as an error
            // with that key.
            if (!langKV.ContainsKey(langs[i].k))
            {
                langKV.Add(langs[i].k,langs[i]);
            }
            else
            {
                XDebugger.LogError(20, "多语言配置重复:"+ langs[i].k);
            }
        }
    }

    public static string GetString(string key)
    {
        if (instance.langKV.ContainsKey(key))
        {
            return instance.langKV[key].v;
        }
        else
        {
            // A missing key returns the key itself, so untranslated text shows its key.
            return key;
        }
    }

    public static string GetStringWithParama(string key, params object[] paramas)
    {
        if (instance.langKV.ContainsKey(key))
        {
            return string.Format(instance.langKV[key].v, paramas);
        }
        else
        {
            // With a missing key, the key itself is used as the format string. Either text follows
            // string.Format rules and throws FormatException if its braces are malformed or an
            // index exceeds the arguments given.
            return string.Format(key, paramas);
        }
    }


    public override void DisposeModule()
    {
        base.DisposeModule();
        instance = null;
    }
}

public class ALangConfig
{
    public string k;
    public string v;
}

public static class LocalizationExtends
{
    public static void SetText(this Text text, string key)
    {
        text.text = LocalizationManager.GetString(key);
    }

    public static void SetTextWithParama(this Text text, string key,params object[] parma)
    {
        text.text = LocalizationManager.GetStringWithParama(key, parma);
    }

}
