/*
 * Serialized guide asset. GetWindowInfoDic builds a windowKey lookup on first call, running each
 * entry's Init once, then returns that cached dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "配置/创建新手引导配置")]
public class GuideConfig : ScriptableObject
{
    [SerializeField] List<GuideWindowInfo> configs;
    [SerializeField] List<string> dataKeys;
    [SerializeField] List<string> events;

    public const string filePath = "misc/Guide/GuideConfig.asset";

    public Dictionary<string, GuideWindowInfo> GetWindowInfoDic()
    {
        if (dic == null)
        {
            dic = new Dictionary<string, GuideWindowInfo>();
            foreach (var item in configs)
            {
                // A later entry with a duplicate windowKey overwrites the earlier one, but Init
                // still runs for every entry.
                dic[item.windowKey] = item;
                item.Init();
            }
        }
        return dic;
    }

    private Dictionary<string, GuideWindowInfo> dic;
}
