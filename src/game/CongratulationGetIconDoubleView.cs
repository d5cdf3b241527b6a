/*
 * Shows the rewards a player has just received, plus a list of features that unlock soon when the
 * rewards include item 9. The reward list comes either as the OnOpen parameter or from the
 * NC.DrawPray notification, and RenderList rebuilds both lists from it. Touching a reward opens an
 * equipment or item info popup near the item. A click on an item sets a flag so the list-wide
 * click handler does not close the view.
 */
using System.Collections.Generic;
using com.fentavan.mvc;
using FairyGUI;
using com.fentavan;
using System.Linq;
using game.tab;
using game.proto;
using Script.core.u3d.tick;
using game;

namespace game
{
    public class CongratulationGetIconDoubleView : game.fairy.FairyBaseView<game.ui.Tips.UI_CongratulationGetIconDoubleView, object, object>
    {
        public static readonly string Name = typeof(CongratulationGetIconDoubleView).FullName;
        /// <summary>
        /// Backs ItemRender and is replaced on each OnOpen or DrawPray before RenderList runs.
        /// </summary>
        private List<CongratulationStruct> prayDrawList;
        /// <summary>
        /// Rows shown by TextRender; RenderList clears and refills it.
        /// </summary>
        private List<FunctionopenBean> funCfgList = new List<FunctionopenBean>();
        /// <summary>
        /// Set by an item click and consumed by the list click, so tapping a reward does not close
        /// the view.
        /// </summary>
        private bool isOnclick = false;
        int tick;
        int imgNum = 1;
        /// <summary>
        /// Cached by RenderList so TextRender can fill the level into each row.
        /// </summary>
        int roleLv;
        UnityEngine.ParticleSystemRenderer cloudEffect;
        public CongratulationGetIconDoubleView()
            : base()
        {
            this.resPath = "ui/Tips";
            this.layer = MvcConst.Top_Layer;
            this.lv = MvcConst.View_Lv_3;
        }

        public override void Init()
        {
            game.ui.Tips.TipsBinder.BindAll();
            InitContainer(game.ui.Tips.UI_CongratulationGetIconDoubleView.CreateInstance());
            container.m_ItemList.itemRenderer = ItemRender;
            container.m_textList.itemRenderer = TextRender;
            container.m_ItemList.onClick.Add(CloseView);
            // The list is virtual, so ItemRender runs only for rows that need to be displayed, and
            // items may be reused for other indexes.
            container.m_ItemList.SetVirtual();
            OnMvc(NC.DrawPray, DrawPray);
            this.showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
            container.m_closeBtn.onClick.Add(Close);
        }

        private void TextRender(int index, GObject item)
        {
            FunctionopenBean funCfg = funCfgList[index];
            game.ui.Common.UI_TextItem textItem = FairyILRObject.Cast<game.ui.Common.UI_TextItem>(item);
            textItem.m_context.text = funCfg.guidecon;
            // Fills the "value" variable in the table text with the role level cached by
            // RenderList.
            textItem.m_context.SetVar("value", "" + roleLv).FlushVars();
        }

        private void CloseView(EventContext context)
        {
            // This click came from an item, so the flag is reset and the view stays open.
            if (isOnclick)
            {
                isOnclick = false;
                return;
            }
            Close();
            isOnclick = false;
        }

        private void DrawPray(object data)
        {
            prayDrawList = data as List<CongratulationStruct>;
            RenderList();
        }

        public override void OnOpen(object param)
        {
            GameLog.DorroRex("恭喜获得");
            // With a null parameter no list is rendered, but the effect below still plays.
            if (param != null)
            {
                prayDrawList = param as List<CongratulationStruct>;
                RenderList();
            }
            //play effect
            UnityEffect anime = new UnityEffect(true);
            // Adds a new effect object to m_effect on every open.
            anime.SetXY(150, 200);
            container.m_effect.AddChild(anime);
            anime.Load("effect/shengli23.prefab");
            anime.SetScale(1000, 1000);
        }
        //兼容引导接口
        private object OpenHeroBoxGetNewHeroViewCloseBtn(object arg)
        {
            return container.m_closeBtn;
        }
        private void RenderList()
        {
            // Item count is set before the scan; only the text list depends on whether item 9 is
            // present.
            container.m_ItemList.numItems = prayDrawList.Count;
            bool isNewFun = false;
            for (int i = 0; i < prayDrawList.Count; i++)
            {
                if (prayDrawList[i].itemId == 9)//开启功能id
                {
                    isNewFun = true;
                    break;
                }
            }
            roleLv = DB.MainDB.playerInfoStruct.roleLv;
            funCfgList.Clear();
            // Empties the text list so rows from an earlier render vanish when no feature item is
            // present.
            container.m_textList.numItems = 0;
            if (isNewFun)
            {
                List<FunctionopenBean> funOpens = TableManager.GetTable<FunctionopenBean>("Functionopen").Values.ToList<FunctionopenBean>();
                for (int i = 0; i < funOpens.Count; i++)
                {
                    FunctionopenBean table = funOpens[i];
                    // Rows with a display or lv value of zero or less are never listed.
                    if(table.display<=0||table.lv<=0){
                        continue;
                    }
                    // A row is listed when display ≤ roleLv < lv; with roleLv 12, a row of display
                    // 10 and lv 15 is listed, while lv 12 is not.
                    if (roleLv >= table.display && roleLv < table.lv)//找到开启功能
                    {
                        // funCfgList is cleared at the start of each render, so rows are added once.
                        funCfgList.Add(table);
                    }
                }
                if (funCfgList.Count > 0)
                {
                    // Sorted before numItems is set, so TextRender reads rows in sorted order.
                    funCfgList.Sort(Script.game.constant.SortConst.CheckFunctionopenSort);
                    container.m_textList.numItems = funCfgList.Count;
                }
            }
        }
        public void ItemRender(int index, GObject item)
        {
            game.ui.Common.UI_RewardItem rewardItem = FairyILRObject.Cast<game.ui.Common.UI_RewardItem>(item);
            CongratulationStruct itemStruct = prayDrawList[index];
            NewItemModel newItem = new NewItemModel();
            newItem.SetItemLocalData(itemStruct.itemId, itemStruct.itemAmount, itemStruct.bagId);
            UICommonUtils.SetRewardItem(rewardItem, newItem , true);
            rewardItem.data = newItem;
            rewardItem.onTouchBegin.Add(OnTouchBeginItem);
            rewardItem.onClick.Add(itemonclick);
        }
        private void OnTouchBeginItem(EventContext context)
        {
            // The model stored in ItemRender is read back here to pick the popup.
            NewItemModel itemData = ((GObject)context.sender).data as NewItemModel;
            GObject item = context.sender as GObject;
            // Type 3 opens the equipment popup; a uid of "0" or "" means there is no owned
            // instance, so a local model is built from the tid.
            if (itemData.type == 3)
            {
                NewEquipModel equipModel;
                if (itemData.uid != "0" && itemData.uid != "")
                {
                    equipModel = game.DB.NewEquipDB.GetEquip(itemData.uid);
                }
                else
                {
                    equipModel = new NewEquipModel().SetEquipLocalData(itemData.tid, "");
                }
                var para = new game.module.EquipFitter.EquipFitterPopupView.Arg();
                para.data = equipModel;
                // The item's world position is converted into UI root coordinates to place the
                // popup.
                para.pos = UIManager.instance.Root.WorldToLocal(item.displayObject.gameObject.transform.position);
                Mvc.Open(game.module.EquipFitter.EquipFitterPopupView.Name, para);
            }
            else
            {
                var infoArg = new game.ItemInfoArg(itemData, UIManager.instance.Root.WorldToLocal(item.displayObject.gameObject.transform.position));
                Mvc.Open(ItemInfoPopupView.Name, infoArg);
            }
        }
        private void itemonclick(EventContext context)
        {
            isOnclick = true;
        }

        public override void OnClose()
        {
            UnityTick.timer.ClearTimer(tick);
        }
    }
}
