/*
 * Shows one arena top-ranking entry in a popup, from a GetArenaTopInfoResponse passed to OnOpen.
 * OnOpen stores the response, fills the header labels, then sets the hero list's item count, and
 * the list calls ItemRenderer once per defending hero. ItemRenderer reads the stored response, so
 * it must be assigned before numItems is set.
 */
using System.Linq;

namespace game
{
    using FairyGUI;
    using game.fairy;
    using game.module;
    using game.module.common;
    using game.proto;
    using game.tab;
    using game.ui;
    using game.ui.ArrayRankDetailPopup;

    public class ArrayRankDetailPopupView : FairyBaseView<UI_ArrayRankDetailPopupView, object, object>
    {
        public static readonly string Name = typeof(ArrayRankDetailPopupView).FullName;

        /// <summary>
        /// Kept from OnOpen so that ItemRenderer can index response.info.list by list position.
        /// </summary>
        private GetArenaTopInfoResponse response;

        public ArrayRankDetailPopupView()
        {
            resPath = "ui/ArrayRankDetailPopup";
            lv = com.fentavan.mvc.MvcConst.View_Lv_2;
            layer = com.fentavan.mvc.MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            ArrayRankDetailPopupBinder.BindAll();
            InitContainer(UI_ArrayRankDetailPopupView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            // Registered in Init, before any OnOpen sets numItems, so every row render goes
            // through ItemRenderer.
            container.m_defendArrayHeros.itemRenderer = ItemRenderer;
        }

        private void ItemRenderer(int index, GObject item)
        {
            // The index runs from 0 to numItems - 1, and numItems is response.info.list.Count, so
            // it stays inside the list.
            ArenaHeroStruct data = response.info.list[index];
            var ui = FairyILRObject.Cast<UI_HeroItem>(item);
            HeroBean hero = TableManager.GetHeroData(data.heroId);
            // An id missing from the hero table clears the name, hides the avatar and shows an
            // alert with the id. Only that row is left blank.
            if (hero == null)
            {
                ui.m_name.text = "";
                ui.m_avatar.visible = false;
                AlertView.GetInstance().Show(string.Format("不存在的英雄id: {0}", data.heroId), null);
                return;
            }
            ui.m_avatar.visible = true;
            ui.m_name.text = hero.name;
            // The quality frame comes from the hero's aptitude through HeroDB, while job, damage
            // type and avatar come from the table row.
            UICommonUtils.SetHeroAvatar(ui.m_avatar, DB.HeroDB.GetHeroQuality(data.aptitude), hero.job, hero.damageType, hero.avatar, data.heroLv, data.awakenLv);
        }

        public override void OnOpen(object param)
        {
            response = (GetArenaTopInfoResponse)param;

            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);

            container.m_name.text = response.info.name;
            container.m_avatar.url = UICommonUtils.GetHeroUrl84X84(response.info.avatar);
            // The score is put into the text template's "value" variable, and FlushVars applies it
            // to the shown text.
            container.m_score.SetVar<string>("value", response.info.point.ToString()).FlushVars();
            container.m_fightPower.text = response.info.sumWarPower.ToString();
            container.m_defendArrayfightPower.text = response.info.warPower.ToString();
            // Setting numItems makes the FairyGUI list render its rows, so response must already
            // be set here.
            container.m_defendArrayHeros.numItems = response.info.list.Count;
        }

        private void OnClickCloseBtn(EventContext context)
        {
            this.Close();
        }
    }
}
