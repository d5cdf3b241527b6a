/*
 * Tells the player that overflow hero experience was converted into an item: OnOpen takes a
 * NewItemModel, draws its icon and names it in the message.
 */
using FairyGUI;
using game.fairy;
using game.proto;
using game.ui.Tips;
using com.fentavan.mvc;

namespace game
{
    public class HeroLvlUpOverbrimTipsView : FairyBaseView<UI_HeroLvlUpOverbrimTipsView, object, object>
    {
        public static readonly string Name = typeof(HeroLvlUpOverbrimTipsView).FullName;

        public HeroLvlUpOverbrimTipsView()
        {
            resPath = "ui/Tips";
            layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_3;

        }


        public override void Init()
        {
            TipsBinder.BindAll();
            InitContainer(UI_HeroLvlUpOverbrimTipsView.CreateInstance());
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
        }
        public override void OnOpen(object param)
        {
            // Param must be a NewItemModel; its name is appended directly after the fixed
            // conversion text.
            var item = (NewItemModel)param;
            UICommonUtils.SetNewItemIcon(container.m_item,item);
            container.m_tipsText.text = "溢出的经验已转化为" + item.name;
        }
    }
}
