/*
 * Base guide step that holds the guide and story config beans and the two guide views for
 * subclasses; Start only stores the views, and OnStart and OnInit are empty hooks.
 */
using FairyGUI;
using game.tab;
using UnityEngine;

namespace game.funStep
{
    public class BaseMapGuideStep : IMapGuideStep
    {
        protected NewGuideIDBean guideConfigBean;
        protected NewGuideStoryBean guideStoryCfg;
        protected GuideOpenConfigBean guideOpenConfigBean;
        protected GuideView guideView;
        protected GuideMaskView guideMaskView;

        /// <summary>
        /// Keeps both views for later use; the step argument is not stored here.
        /// </summary>
        public virtual void Start(int step, GuideView guideView, GuideMaskView guideMaskView)
        {
            this.guideView = guideView;
            this.guideMaskView = guideMaskView;
        }

        protected virtual void OnStart(GuideView guideView, GuideMaskView guideMaskView)
        {
        }

        protected virtual void OnInit()
        {
        }
    }
}
