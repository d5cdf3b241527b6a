/*
 * Holds project-wide settings read from JSON, and each property keeps its initializer when the
 * JSON omits it. The FileName attribute gives the resource name that the base loader uses, and the
 * constant repeats that string. GetInfo exposes ExtraInfoStr as key/value lookups.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;
 
 
[Serializable]
[FileName("project_config")]
public class ProjectConfig : ProjectJsonConfigBase<ProjectConfig>
{
    public const string fileName = "project_config";
    
    [JsonProperty]
    public string PublishPlatform { set; get; } = "Local";
    [JsonProperty]
    public string ChannelId { set; get; } = "0";
    [JsonProperty]
    public string ResPlatform { set; get; } = "Local"; //资源平台
    
    [JsonProperty]
    public int AppVersionIndex { set; get; } = 1;
    [JsonProperty]
    public string AppVersionName { set; get; } = "0.0.1";
    [JsonProperty]
    public string ResourcesUrl { set; get; } = "";
    
    [JsonProperty]
    public string ServerUrl { set; get; } = "";
    

    [JsonProperty]
    public string CommonServerUrl { set; get; } = "";


    [JsonProperty]
    public string StoreUrl { set; get; } = "";


    [JsonProperty]
    public string PrivicyUrl { set; get; } = "";

    [JsonProperty]
    public string UserProtocolUrl { set; get; } = "";

    [JsonProperty]
    public string GameName { set; get; } = "凯撒帝国";


    [JsonProperty]
    public string ExtraInfoStr { set; get; } = "";


    /// <summary>
    /// Built from ExtraInfoStr on the first GetInfo call and never rebuilt, so later changes to
    /// ExtraInfoStr are not seen.
    /// </summary>
    [JsonIgnore]
    Dictionary<string, string> ExtraInfo;


    internal void SetResUrl(string resourcesUrl)
    {
        ResourcesUrl = resourcesUrl;
    }
    
    
    public string GetInfo(string key, string def)
    {
        if (ExtraInfo == null)
        {
            ExtraInfo = new Dictionary<string, string>();

            if(!string.IsNullOrEmpty(ExtraInfoStr))
            {
                var eles = ExtraInfoStr.Split(',');
                foreach(var ele in eles)
                {
                    // Items without exactly one '=' are skipped, and a repeated key keeps its last
                    // value: "a=1,b=x=y,a=3" yields only a=3. Keys and values are not trimmed.
                    var sarr = ele.Split('=');
                    if (sarr.Length == 2)
                    {
                        ExtraInfo[sarr[0]] = sarr[1];
                    }
                }
            }
        }

        // def is also what comes back for every key when ExtraInfoStr is empty.
        if (ExtraInfo.ContainsKey(key))
            return ExtraInfo[key];
        else
            return def;
    }
}
