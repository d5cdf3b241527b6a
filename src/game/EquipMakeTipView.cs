/*
 * Confirmation dialog for crafting equipment. It shows the cost item, the target equipment's icon,
 * level and name, an optional attribute preview, and the button cost, with both costs multiplied
 * by ten when num is non-zero. Confirming checks for free bag space and sends the craft request.
 * The EquipMake_Complete notification then closes this dialog and opens the single or ten-result
 * view with the returned bag ids. The ten-result view opens this dialog again with the same Arg
 * for a repeat craft.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.protocol;
using game.tab;
using game.ui.EquipMake;
using System;
using System.Collections.Generic;
using XLua;

namespace game
{
    [Hotfix]
    public class EquipMakeTipView : FairyBaseView<UI_EquipMakeTipView, object, object>
    {
        [XLua.BlackList]
        public static readonly string Name = typeof(EquipMakeTipView).FullName;

        public class Arg
        {
            public int type;
            /// <summary>
            /// Used both as a controller index and as a flag: 0 means one craft, anything else ten.
            /// </summary>
            public int num;
            /// <summary>
            /// 0 shows the attribute preview from equipProbabilityBean.
            /// </summary>
            public int attr;
            public XQBlacksmithEquipBean blacksmithEquipBean;
            public EquipProbabilityBean equipProbabilityBean;
            public XQEquipBean equipBean;
            public int equipLv;
        }

        private Arg _arg;

        public EquipMakeTipView()
        {
            resPath = "ui/EquipMake";
            layer = MvcConst.Main_Top_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            EquipMakeBinder.BindAll();
            InitContainer(UI_EquipMakeTipView.CreateInstance());
            container.m_cancelBtn.onClick.Add(OnCancel);
            container.m_makeConfirmBtn.onClick.Add(OnMakeConfirm);
            OnMvc(NC.EquipMake_Complete, EquipMake_Complete);
        }

        [DoNotGen]
        public override void OnClose()
        {
            Mvc.Off(NC.EquipMake_Complete, EquipMake_Complete);
        }

        public override void OnOpen(object param)
        {
            _arg = (Arg)param;
            // The num controller switches the layout between the one-craft and ten-craft forms.
            container.m_num.selectedIndex = _arg.num;
            XQBlacksmithEquipBean blacksmithEquipBean = _arg.blacksmithEquipBean;
            int id = blacksmithEquipBean.costItem[0].itemid;
            // Only the first cost entry is shown; an itemnum of 20 becomes 200 for a ten-craft.
            int num = (_arg.num == 0 ? blacksmithEquipBean.costItem[0].itemnum : blacksmithEquipBean.costItem[0].itemnum * 10);
            XQItemBean itemBean = TableManager.GetXQItemData(id);
            container.m_consumeIcon.m_quality.url = UICommonUtils.GetItemFrameUrl(itemBean.quality);
            container.m_consumeIcon.m_icon.url = UICommonUtils.GetItemIconUrl(id);
            container.m_consumeIcon.m_title.text = num.ToString();

            // The same eq_id keys both tables: the icon comes from the item table and the level
            // from the equipment table.
            XQItemBean itemBean2 = TableManager.GetXQItemData(blacksmithEquipBean.eq_id);
            XQEquipBean equipBean2 = TableManager.GetXQEquipData(blacksmithEquipBean.eq_id);
            container.m_equipMakeIcon.m_icon.url = UICommonUtils.GetEquipIconUrl(itemBean2.icon);
            container.m_equipMakeIcon.m_equipLv.text = equipBean2.equip_level.ToString();
            container.m_equipName.text = blacksmithEquipBean.eq_name;
            container.m_attr.selectedIndex = _arg.attr;
            // The preview shows only when attr is 0 and a probability bean was given, and it uses
            // the minimum of the first attribute type.
            if (_arg.attr == 0)
            {
                EquipProbabilityBean epb = _arg.equipProbabilityBean;
                if (epb != null)
                {
                    container.m_attrIcon.icon = UICommonUtils.GetNewAttrIconUrl(epb.At_id);
                    container.m_attrValue.text = epb.attribute_type[0].attr_min.ToString();
                }
            }
            int itemid2 = blacksmithEquipBean.costItem2[0].itemid2;
            int itemnum2 = blacksmithEquipBean.costItem2[0].itemnum2;
            container.m_makeConfirmBtn.icon = UICommonUtils.GetItemIconUrl(itemid2);
            container.m_makeConfirmBtn.m_amount.text = _arg.num == 0 ? itemnum2.ToString() : (itemnum2 * 10).ToString();
            showBgMask(0.8f, 0, 0, 750, 1334);
        }

        private void OnCancel(EventContext context)
        {
            Close();
        }

        private void OnMakeConfirm(EventContext context)
        {
            // No request is sent when free slots (grid count minus owned equipment) is zero or
            // less; the bag-full tip opens instead.
            if (DB.NewEquipDB.BagGridCount - DB.NewEquipDB.GetEquipList().Count <= 0)
            {
                Mvc.Open(EquipMakeBagTipView.Name);
                return;
            }
            SocketRequests.BlacksmithEquip(_arg.type, _arg.blacksmithEquipBean.eq_id, _arg.num);
        }

        private void EquipMake_Complete(object data)
        {
            Close();
            List<string> equipBagIds = (List<string>)data;
            // A one-craft reads only the first returned id; a ten-craft passes the whole list on.
            if (_arg.num == 0)
            {
                Mvc.Open(EquipMakeOneView.Name, new EquipMakeOneView.Arg { type = 0, equipBagId = equipBagIds[0] });
            }
            else
            {
                Mvc.Open(EquipMakeTenView.Name, new EquipMakeTenView.Arg { type = 0, equipBagIds = equipBagIds });
            }
        }
    }
}
