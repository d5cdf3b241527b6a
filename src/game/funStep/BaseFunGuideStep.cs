/*
 * Holds the shared state of a function-guide step: the config beans it reads and the guide and
 * mask views it draws on. Start only stores the two views, and OnStart and OnInit are empty hooks
 * for subclasses to fill.
 */
namespace game.funStep {

using com.fentavan.mvc;
using FairyGUI;
    using game.tab;

    public class BaseFunGuideStep: IFunGuideStep {
        protected NewGuideIDBean guideConfigBean;
        protected NewGuideStoryBean guideStoryCfg;
        protected GuideOpenConfigBean guideOpenConfigBean;
        protected GuideView guideView;
        protected GuideMaskView guideMaskView;


        [XLua.Hotfix]
        public virtual void Start(int step,GuideView guideView,GuideMaskView guideMaskView) {
            this.guideView = guideView;
            this.guideMaskView = guideMaskView;
        }

        [XLua.Hotfix]
        protected virtual void OnStart(GuideView guideView, GuideMaskView guideMaskView) {
        }

        [XLua.Hotfix]
        protected virtual void OnInit() {
        }
    }
}
