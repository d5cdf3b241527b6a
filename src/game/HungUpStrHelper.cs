/*
 * Builds one rich-text sentence that summarises automatic item recycling. In a single pass it
 * sorts each recycled entry into the idle-recycled name list or the bag-full name list, and it
 * sums every reward item by id. It then appends the counted groups, formats the reward totals, and
 * chooses one of three sentence shapes. The result is an empty string when neither name list has
 * content.
 */
using game.ui.Common;
using game;
using game.tab;
using System.Collections.Generic;
using game.proto;
using game.ui.Mail;
using game.ui;
using System.Linq;



namespace game
{
    public class HungUpStrHelper
    {
        /// <summary>
        /// Name lists use FairyGUI color tags; labeltext1 is idle recycling, labeltext2 is bag-full
        /// recycling and labeltext is the rewards.
        /// </summary>
        public static string RecycleMessage(List<RecycleStruct> recycleItems)
        {
            string labeltext1 = "";
            string labeltext2 = "";
            string labeltext = "";
            string lable3 = "";
            // Reward totals keyed by item id, summed across all entries.
            Dictionary<int, int> itemIds = new Dictionary<int, int>();
            // Counted groups keyed by item id; each one begins at num 1 and grows by 1 for each
            // repeat.
            Dictionary<int, RecycleItem> equipIds = new Dictionary<int, RecycleItem>();
            for (int i = 0; i < recycleItems.Count; i++)
            {
                ItemBean cfg = TableManager.GetItemData(recycleItems[i].itemId);
                string color = "";
                // Idle-recycled entries and items of config type 3 or 4 are not counted here; every
                // other type is grouped by id with a count, e.g. three copies of one item give "name x3".
                if (recycleItems[i].type != 1 && cfg.type != 3 && cfg.type != 4)
                {
                    RecycleItem item = new RecycleItem();
                    item.itemId = recycleItems[i].itemId;
                    item.num = 1;
                    item.quality = recycleItems[i].quality;
                    item.name = recycleItems[i].name;
                    if (!equipIds.ContainsKey(recycleItems[i].itemId))
                        equipIds.Add(recycleItems[i].itemId, item);
                    else
                    {
                        equipIds[recycleItems[i].itemId].num += 1;
                    }
                }
                // Idle entries get their color from the entry's quality for config type 3 and from
                // the configured quality for type 5. Other types leave the color empty, producing
                // "[color=]".
                if (recycleItems[i].type == 1)
                {
                    if (cfg.type == 3)
                        color = ColorQualityUtils.GetColorByQuality(recycleItems[i].quality);
                    else if (cfg.type == 5)
                        color = ColorQualityUtils.GetColorByQuality(cfg.quality);
                    // The "、" separator is added only before the second and later names.
                    if (labeltext1 != "")
                        labeltext1 += "、";
                    labeltext1 += "[color=" + color + "]" + recycleItems[i].name + "[/color]";
                }
                else
                {
                    // Non-idle type 3 entries are listed one by one with their own quality color
                    // and no count; type 4 entries appear in no list.
                    if (cfg.type == 3)
                    {
                        color = ColorQualityUtils.GetColorByQuality(recycleItems[i].quality);
                        if (labeltext2 != "")
                            labeltext2 += "、";
                        labeltext2 += "[color=" + color + "]" + recycleItems[i].name + "[/color]";
                    }
                }

                // E.g. two entries that each return 10 of the same item leave that id's total at
                // 20.
                for (int j = 0; j < recycleItems[i].items.Count; j++)
                {
                    if (!itemIds.ContainsKey(recycleItems[i].items[j].itemId))
                    {
                        itemIds.Add(recycleItems[i].items[j].itemId, recycleItems[i].items[j].itemAmount);
                    }
                    else
                    {
                        itemIds[recycleItems[i].items[j].itemId] += recycleItems[i].items[j].itemAmount;
                    }
                }
            }
            // Counted groups are appended after any individually listed names and are colored by
            // the item id's configured quality, not by the entry quality.
            if (equipIds.Count > 0)
            {
                var tmpKeys = equipIds.Keys.ToList();
                for (int i = 0; i < tmpKeys.Count; i++)
                {
                    string c = ColorQualityUtils.GetColorByQuality(TableManager.GetItemData(tmpKeys[i]).quality);
                    if (labeltext2 != "")
                    {
                        labeltext2 += string.Format("、[color={0}]{1}[/color]x{2}", c, equipIds[tmpKeys[i]].name, equipIds[tmpKeys[i]].num);
                    }
                    else
                    {
                        labeltext2 = string.Format("[color={0}]{1}[/color]x{2}", c, equipIds[tmpKeys[i]].name, equipIds[tmpKeys[i]].num);
                    }
                }

            }
            var keys = itemIds.Keys.ToArray();
            foreach (var key in keys)
            {
                int sum = itemIds[key];
                ItemBean cfg = TableManager.GetItemData(key);
                if (labeltext != "")
                    labeltext += "、";
                // Amount comes before the name with no space, e.g. 20 followed by the item name.
                labeltext += sum + cfg.name;
            }
            // Rewards appear only inside one of the three shapes, so when both name lists are
            // empty the method returns "" even if rewards were collected.
            if (labeltext2 != "" && labeltext1 != "")
            {
                lable3 = "挂机自动回收了" + labeltext1 + "，背包满自动回收了" + labeltext2 + "获得了" + labeltext;
            }
            else if (labeltext2 == "" && labeltext1 != "")
            {
                lable3 = "挂机自动回收了" + labeltext1 + "，获得了" + labeltext;
            }
            else if (labeltext2 != "" && labeltext1 == "")
            {
                lable3 = "背包满自动回收了" + labeltext2 + "，获得了" + labeltext;
            }
            return lable3;
            
        }
        /// <summary>
        /// Aggregation record for one item id in the bag-full counted list.
        /// </summary>
        private class RecycleItem
        {
            public int itemId;
            public string name;
            public int quality;
            public int num;
        }
    }
}
