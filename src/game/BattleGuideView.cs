/*
 * Runs a one-step battle guide. Start opens the guide and mask views, puts a hero icon, a movie
 * and a dialog text in the guide, and sets the mask from config row 1. The continue button calls
 * Finish, which closes both views. Views are fetched by name after they are opened, so OpenView
 * has to come before GetView.
 */
using FairyGUI;
using game.tab;

namespace game
{
    public class BattleGuideView
    {
        private GuideView guideView;
        private GuideMaskView guideMaskView;

        public void Start()
        {
            ViewControlUtils.OpenView(GuideView.Name);
            ViewControlUtils.OpenView(GuideMaskView.Name);
            guideView = ViewControlUtils.GetView<GuideView>(GuideView.Name);
            guideMaskView = ViewControlUtils.GetView<GuideMaskView>(GuideMaskView.Name);
            var bg = guideMaskView.container.m_bg;
            var window2 = guideMaskView.container.m_window;
            // With opaque set, the mask component takes touches on its whole area instead of
            // letting them pass through.
            guideMaskView.container.opaque = true;
            var dialog = guideView.container.m_guideDialogeItem;
            var dialogText = dialog.m_content;
            var handImg = guideView.container.m_hand;
            var continueBtn = guideView.container.m_continueBtn;
            var clickTips = guideView.container.m_clickClip;
            var movie = guideView.container.m_battleGuideMovie;
            guideView.container.m_hero1.icon = UICommonUtils.GetHeroUrl84X84("Hero_40029");
            movie.Play();
            guideView.container.m_isMovie.selectedIndex = 1;


            var cfg = TableManager.GetChangePlacesData(1);
            
            // The config value is cast to float and used as the mask background's alpha.
            bg.alpha = (float)cfg.mask;
            
            
            continueBtn.visible = clickTips.visible = handImg.visible = dialog.visible = true;
            window2.SetSize(0, 0);
            dialogText.text = "按住英雄拖动到其他位置上可以互换站位。站位和阵型会影响最终胜败。";
            // Skip is the only handler added here, so the guide stays open until the continue
            // button is clicked.
            continueBtn.onClick.Add(Skip);
        }

        private void Skip(EventContext context)
        {
            Finish();
        }

        public void Finish()
        {
            // Both views are fetched again by name instead of using the fields from Start, and
            // isCloseDestroy is set before each Close so these views are destroyed rather than
            // kept.
            guideView = ViewControlUtils.GetView<GuideView>(GuideView.Name);
            guideMaskView = ViewControlUtils.GetView<GuideMaskView>(GuideMaskView.Name);
            guideView.isCloseDestroy = true;
            guideView.Close();
            guideMaskView.isCloseDestroy = true;
            guideMaskView.Close();
        }
    }
}
