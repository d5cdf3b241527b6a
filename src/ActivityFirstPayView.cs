/*
 * Builds a first-pay reward panel with three reward items created from a prefab and stored under
 * the keys 1 to 3. Init creates and initialises the items once, and each Refresh passes every item
 * its own key.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ActivityFirstPayView : UIViewBase
{
    /// <summary>
    /// Filled only by Init, so Refresh does nothing before Init has run.
    /// </summary>
    private Dictionary<int, ActivityFirstPayListItem> days = new Dictionary<int, ActivityFirstPayListItem>();

    public override void Init(object arg)
    {
        base.Init(arg);

        var itemRoot = transform.Find("Root/Reward/Items");
        var root = transform.Find("Root");

        // Adds one prefab instance per key under Root/Reward/Items, and each gets an
        // ActivityFirstPayListItem component.
        for (int i = 1; i <= 3; i++)
        {
            var item = ResourcesManager.CreateGameObject("view/ActivityFirstPayView/FirstPayRewardItem.prefab", itemRoot).AddComponent<ActivityFirstPayListItem>();
            item.Init(default);
            days[i] = item;
        }
    }

    public override void Refresh(object arg)
    {
        base.Refresh(arg);

        foreach(var item in days)
        {
            // Each item refreshes with its own key (1, 2 or 3), not with the view's arg.
            item.Value.Refresh(item.Key);
        }
    }
}
