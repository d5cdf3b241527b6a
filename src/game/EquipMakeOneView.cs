/*
 * Shows one equipment item found by bag id, with lock and sell-preview actions. OnOpen takes an
 * Arg: its type picks the title state, and its equipBagId is looked up in DB.NewEquipDB. If no
 * model is found, the view keeps its earlier contents and both actions do nothing. Init subscribes
 * to NC.SellEquipFinish, which closes the view, and to NC.EquipMake_Lock, which shows the lock
 * mark and disables both buttons. OnClose removes both subscriptions with Mvc.Off.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.protocol;
using game.tab;
using System;
using game.ui.EquipMake;

namespace game
{

    public class EquipMakeOneView : FairyBaseView<UI_EquipMakeOneView, object, object>
    {
        public new static readonly string Name = typeof(EquipMakeOneView).FullName;

        public EquipMakeOneView()
        {
            resPath = "ui/EquipMake";
            layer   = MvcConst.Main_Top_Layer;
            lv = MvcConst.View_Lv_2;
        }

        private string          bagId;
        private NewEquipModel equipModel;
        public override void Init()
        {
            EquipMakeBinder.BindAll();

            InitContainer(UI_EquipMakeOneView.CreateInstance());
            container.m_lockBtn.onClick.Add(OnLock);
            container.m_sellBtn.onClick.Add(OnSellPreview);

            OnMvc(NC.SellEquipFinish, SellEquipFinish);
            OnMvc(NC.EquipMake_Lock, EquipMake_Lock);
        }

        public override void OnClose()
        {
            Mvc.Off(NC.SellEquipFinish,SellEquipFinish);
            Mvc.Off(NC.EquipMake_Lock,EquipMake_Lock);
        }

        private EquipMakeOneView.Arg _arg;
        /// <summary>
        /// Arg carries the int used as the title controller index and the bag id to look up.
        /// </summary>
        public class Arg
        {
            public int type;
            
            public string equipBagId;
        }
        public override void OnOpen(object param)
        {
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
            _arg = (EquipMakeOneView.Arg)param;
            bagId   = _arg.equipBagId;
            // The title state is set before the lookup, so it changes even when no equipment is
            // found.
            container.m_title.selectedIndex = _arg.type;

            equipModel = DB.NewEquipDB.GetEquip(bagId);
            if (equipModel == null)
            {
                return;
            }

            container.m_detailEquipIcon.m_quality.url = UICommonUtils.GetEquipFrameUrl(equipModel.quality);
            container.m_detailEquipIcon.m_icon.url = UICommonUtils.GetEquipIconUrl(equipModel.tid);
            container.m_detailEquipIcon.m_equipLv.text = equipModel.lv.ToString();
            container.m_detailEquipIcon.m_lock.visible = equipModel.haveLock==1;
            container.m_detailEquipIcon.m_suitIcon.url = UICommonUtils.GetEquipSuitUrl(equipModel.suitTid);
            container.m_detailEquipName.text = equipModel.name;
            var xqItemData = TableManager.GetXQItemData(equipModel.tid);
            if (xqItemData != null)
            {
                container.m_detailEquipDesc.text = xqItemData.desc;
            }
            container.m_detailMainAttrName.text = equipModel.mainAttr.name;
            container.m_detailMainAttrValue.text = equipModel.currentMainAttr.unit == "%"
                    ? $"{equipModel.currentMainAttr.value * 100}%" : $"{equipModel.currentMainAttr.value}";

            // Setting numItems creates the rows. They are then filled directly through GetChildAt,
            // with no item renderer.
            container.m_detailAttrList.numItems = equipModel.assistantAttrList.Count;
            for (var i = 0; i < equipModel.assistantAttrList.Count; i++)
            {
                var  attrItem = FairyILRObject.Cast<UI_EquipAttrItem>(container.m_detailAttrList.GetChildAt(i));
                attrItem.m_attrName.text  = equipModel.assistantAttrList[i].name;
                // Percent values use Math.Round, which rounds halves to even by default, so 0.125
                // becomes 12.5 and shows as "12%".
                attrItem.m_attrValue.text = equipModel.assistantAttrList[i].unit == "%" ? $"{Math.Round(equipModel.assistantAttrList[i].value*100)}%" : $"{equipModel.assistantAttrList[i].value}";
            }
            XQEquipSuitBean xqEquipSuitData = TableManager.GetXQEquipSuitData(equipModel.suitTid);
            container.m_detailSuitIcon.url = UICommonUtils.GetEquipSuitUrl(equipModel.suitTid);
            // The suit count always shows "1" over piece_num, not an activated count.
            container.m_detailSuitName.text    = equipModel.suitName+(string.Format("（{0}/{1}）","1", xqEquipSuitData.piece_num));
            container.m_detailSuitDesc.text = xqEquipSuitData.describe;
        }

        private void OnLock(EventContext context)
        {
            if (equipModel == null)
            {
                return;
            }
            // This action only ever requests locking (1); the view offers no unlock.
            SocketRequests.BagEquipLock(1, bagId);
        }

        private void OnSellPreview(EventContext context)
        {
            if (equipModel == null)
            {
                return;
            }

            // The sell preview is requested for this single bag id.
            SocketRequests.ShowSellAcquire(new []{bagId},2);
        }

        private void SellEquipFinish(object data)
        {
            Close();
        }

        private void EquipMake_Lock(object data)
        {
            // The lock mark and the disabled buttons are applied only when NC.EquipMake_Lock
            // arrives, not when the lock button is clicked.
            container.m_detailEquipIcon.m_lock.visible = true;
            container.m_lockBtn.enabled                = false;
            container.m_sellBtn.enabled                = false;
        }
    }
}
