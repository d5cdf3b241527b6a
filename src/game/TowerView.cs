/*
 * Displays a tower list with a fixed 20 entries in a virtual list. Each rendered item hides its
 * mask and points its challenge button at GoChalleng. OnOpen registers the close button handler
 * through OnClick.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.ui.Tower;

namespace game
{
    public class TowerView : FairyBaseView<UI_TowerView, object, object>
    {
        public static readonly string Name = typeof(TowerView).FullName;
        public TowerView()
        {
            resPath = "ui/Tower";
            lv = MvcConst.View_Lv_1;
            layer = MvcConst.View_Layer;

        }

        public override void Init()
        {
            TowerBinder.BindAll();
            InitContainer(UI_TowerView.CreateInstance());
            container.m_layers.itemRenderer = itemRenderer;
            // A virtual list reuses item objects as it scrolls, so the renderer resets each one.
            // onClick.Set replaces any earlier handler, so reused items do not pile up handlers.
            container.m_layers.SetVirtual();
            container.m_layers.numItems = 20;

        }

        private void itemRenderer(int index, GObject item)
        {
            UI_Item i = (UI_Item)item;
            i.m_mask.visible = false;
            i.m_challengBtn.onClick.Set(GoChalleng);
        }
        
        private void GoChalleng(EventContext context)
        {
            
            
        }
        
        public override void OnOpen(object param)
        {
            OnClick(container.m_closeBtn.onClick, OnCloseBtn);

        }
        
        private void OnCloseBtn(EventContext context)
        {

        }
    }
}
