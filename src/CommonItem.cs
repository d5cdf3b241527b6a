/*
 * Adapts item data to a reusable item slot. ItemDataCommon wraps an item table row with a count
 * and an optional JSON extra string, and it answers four small interfaces. These cover the config,
 * the count text, the suit icon with its quality and the level text. CommonItem.Refresh checks
 * each interface separately and fills only the matching widgets, so any argument type that
 * implements some of them can drive the same slot.
 */
using game;
using game.proto;
using game.tab;
using UnityEngine;
using UnityEngine.UI;

public class ItemDataCommon : IGetItemConfig, IGetItemCount, IGetSuitIcon, IItemLevel
{
    private XQItemBean itemBean;
    private int count;
    private string countStr;
    private string extraData;

    public ItemDataCommon(int configId, int count = 1, string extraData = null)
    {
        itemBean = TableManager.GetXQItemData(configId);
        this.count = count;
        this.extraData = extraData;
        // Runs after the fields are assigned in both constructors, so an override can already read
        // itemBean, count and extraData.
        Init();
    }

    public ItemDataCommon(ItemStruct item)
    {
        itemBean = TableManager.GetXQItemData(item.itemId);
        count = item.itemAmount;
        extraData = item.appendStr;
        Init();
    }

    protected virtual void Init()
    {
    }

    public long GetCount()
    {
        return count;
    }

    public string GetCountStr()
    {
        if (countStr != null) return countStr;
        // Counts of 0 or 1 show no label. Larger counts use the "n0" format with group separators
        // and no decimals, so 12345 becomes "12,345" in a culture that uses commas.
        if (count <= 1)
        {
            return "";
        }

        return count.ToString("n0");
    }

    public XQItemBean GetItemConfig()
    {
        return itemBean;
    }

    public string GetSuitIcon()
    {
        // Only type 3 items, the ones also looked up in the equip tables, carry suit data. For
        // these, extraData is parsed as JSON into ItemEquipExtra. A null parse result or an
        // unknown suit id returns null, which CommonItem treats as "no suit".
        if (itemBean.type == 3)
        {
            ItemEquipExtra extra = XJson.FormJson<ItemEquipExtra>(extraData, null);
            if(extra != null)
            {
                var suitConfig = TableManager.GetXQEquipSuitData(extra.suit);
                if (suitConfig != null)
                {
                    return suitConfig.icon;
                }
            }
        }
        return null;
    }

    public int GetLevel()
    {
        if (itemBean.type == 3)
        {
            // The level comes from the equip table row with the same id as the item. A missing row
            // gives 0.
            XQEquipBean equipConfig = TableManager.GetXQEquipData(itemBean.id);
            if (equipConfig == null) return 0;
            return equipConfig.equip_level;
        }

        return 0;
    }

    public string GetLevelStr()
    {
        int level = GetLevel();
        // A level of 0 or less is shown as an empty label rather than "0".
        if (level <=0)
        {
            return "";
        }
        else
        {
            return level.ToString();
        }
    }

    /// <summary>
    /// Returns the quality number that CommonItem turns into the "quality_N" frame sprite for suit
    /// items. It falls back to 3 when the item is not type 3 or has no parsable extra data.
    /// </summary>
    public int GetSuitQuaIcon()
    {
        if (itemBean.type == 3)
        {
            ItemEquipExtra extra = XJson.FormJson<ItemEquipExtra>(extraData,null);
            if (extra != null)
            {
                return extra.quality;
            }
        }

        return 3;
    }

    /// <summary>
    /// The shape of the JSON held in extraData for type 3 items. The field names must match the
    /// JSON keys.
    /// </summary>
    public class ItemEquipExtra
    {
        public int suit;
        public int quality;
    }
}

public class CommonItem : UIItemBase
{
    public Image colorImg;
    public Image logoImg;
    public Text countText;
    public Text levelText;
    public Image suitLogo;

    public override void Init(object arg)
    {
        base.Init(arg);
        Transform root = transform.Find("Root");
        colorImg = root.FindImage("Color");
        logoImg = root.FindImage("Logo");
        countText = root.FindText("Count");
        levelText = root.FindText("Level");
        suitLogo = root.FindImage("Suit");
    }

    public override void Refresh(object arg)
    {
        base.Refresh(arg);
        if (arg is IGetItemConfig)
        {
            XQItemBean itemBean = (arg as IGetItemConfig).GetItemConfig();
            // The frame sprite name is built from the item quality, so quality 4 loads
            // "quality_4".
            colorImg.SetSprite("atlas_common", $"quality_{itemBean.quality}");
            logoImg.SetSprite("atlas_items", itemBean.icon);
        }

        if (arg is IGetItemCount)
        {
            string countStr = (arg as IGetItemCount).GetCountStr();
            countText.text = countStr;
        }

        if (arg is IItemLevel)
        {
            string levelStr = (arg as IItemLevel).GetLevelStr();
            levelText.text = levelStr;
        }

        // The suit icon is hidden first so that a reused slot does not keep the previous item's
        // suit icon when the new item has none.
        suitLogo.gameObject.SetActive(false);
        if (arg is IGetSuitIcon)
        {
            IGetSuitIcon suitIconInterface = arg as IGetSuitIcon;
            if (suitIconInterface.GetSuitIcon() != null)
            {
                suitLogo.gameObject.SetActive(true);
                suitLogo.SetSprite("atlas_common", suitIconInterface.GetSuitIcon());
                // When a suit icon is present, the frame is drawn again from the suit quality in
                // the extra data, replacing the table quality set above.
                colorImg.SetSprite("atlas_common", $"quality_{suitIconInterface.GetSuitQuaIcon()}");
            }
        }
    }
}
