/*
 * Shows a small info popup for one item next to a given screen point. OnOpen takes an ItemInfoArg,
 * places the container relative to its position, then fills in the icon, name, description and a
 * held-count line. Any touch that ends on the popup closes it.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.model;
using game.ui.ItemBag;
using UnityEngine;

namespace game
{
    public class ItemInfoPopupView : FairyBaseView<UI_ItemInfoPopupView, object, object>
    {
        public new static readonly string Name = typeof(ItemInfoPopupView).FullName;

        public ItemInfoPopupView()
        {
            resPath = FairyResPathConst.ItemBag;
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            ItemBagBinder.BindAll();
            InitContainer(UI_ItemInfoPopupView.CreateInstance());
            container.onTouchEnd.Add(OnTouchEnd);
        }

        private void OnTouchEnd(EventContext context)
        {
            Close();
        }

        public override void OnOpen(object param)
        {
            ItemInfoArg arg = (ItemInfoArg) param;
            // The y coordinate is flipped against 1334 before placement; for example, pos (100,
            // 400) gives offset (100, 934).
            Vector2 offset = new Vector2(arg.pos.x, 1334 - arg.pos.y);

            // Points left of x 390 put the popup 130 to the right, and others put it 256 to the
            // left. The example above gives x 230, and since 934 > 850 it is raised by 200 to y
            // 734.
            if (offset.x < 390)
            {
                container.x = offset.x + 130;
            }
            else
            {
                container.x = offset.x - 256;
            }

            if (offset.y > 850)
            {
                container.y = offset.y - 200;
            }
            else
            {
                container.y = offset.y;
            }


            UICommonUtils.SetNewItemIcon(container.m_item, arg.itemModel);
            container.m_itemName.text = arg.itemModel.name;
            container.m_describeText.text = arg.itemModel.describe;
            // For tid 3 the held count comes from DB.goldCurrency instead of the item database;
            // "n0" adds group separators with no decimals.
            if (arg.itemModel.tid == 3)
            {
                container.m_numText.text = "目前持有" + DB.goldCurrency.ToString("n0") + "个";
            }
            else
            {
                container.m_numText.text = "目前持有" + DB.ItemDB.GetCountByTid(arg.itemModel.tid).ToString("n0") + "个";
            }
        }
    }
}
