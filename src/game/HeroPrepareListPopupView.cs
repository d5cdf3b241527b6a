/*
 * Shows the prepare list as a grid whose first slot is an add button and whose other slots are the
 * upped heroes. OnOpen passes list to selfDB.GetUpList with a fixed sort and sizes the virtual
 * list one larger than it; tapping the add slot opens HeroPackagePopupView to pick a hero.
 */
using System.Collections.Generic;
using com.fentavan.manager;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.model;
using game.ui.HeroPrepareListPopup;
using Script.game.constant;

namespace game
{
    public class HeroPrepareListPopupView : FairyBaseView<UI_HeroPrepareListPopupView, HeroDB, HeroModule>
    {
        public static readonly string Name = typeof(HeroPrepareListPopupView).FullName;

        private List<HeroUpModel> list = new List<HeroUpModel>();

        public HeroPrepareListPopupView()
        {
            resPath = "ui/HeroPrepareListPopup";
            lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            HeroPrepareListPopupBinder.BindAll();
            InitContainer(UI_HeroPrepareListPopupView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);

            container.m_list.onClickItem.Add(OnClickItem);
            container.m_list.itemRenderer = ItemRenderer;
            container.m_list.SetVirtual();
        }

        private void OnClickItem(EventContext context)
        {
            // Only the add slot has null data, so taps on hero avatars do nothing here.
            if ((context.data as GObject).data != null) { return; }

            DotManager.PlayerDot(DotConst.gods_plusBtn);

            Mvc.Open(HeroPackagePopupView.Name);
        }

        private void ItemRenderer(int index, GObject item)
        {
            var ui = item.FCast<UI_Item>();
            // Index 0 is the add slot; its null data is what OnClickItem checks.
            if (index == 0)
            {
                ui.m_avatar.visible = false;
                ui.m_addBtn.visible = true;
                ui.data = null;
                return;
            }

            // Offset by one for the add slot: with three upped heroes numItems is 4 and index 2
            // shows list[1].
            var data = list[index - 1];
            ui.data = data;
            ui.m_avatar.visible = true;
            ui.m_addBtn.visible = false;
            UICommonUtils.SetHeroAvatar(ui.m_avatar, data);
        }

        public override void OnOpen(object param)
        {
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);

            selfDB.GetUpList(list, SortConst.HeroUpSort1);
            // One extra item for the add slot at index 0.
            container.m_list.numItems = list.Count + 1;
        }

        private void OnClickCloseBtn(EventContext context)
        {
            Close();
        }
    }
}
