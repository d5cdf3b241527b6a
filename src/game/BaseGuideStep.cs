/*
 * Base class for guide steps. Start stores the guide view and mask view in protected fields for
 * subclasses, and OnStart and OnInit are empty hooks that subclasses may override. OpenView opens
 * a view by name through Mvc, but only when the view handler has no view registered under that
 * name. The three config bean fields are never assigned in this class.
 */
using com.fentavan.mvc;
using FairyGUI;
using Newtonsoft.Json;
using System;
using game.tab;
namespace game
{
    // 每个引导步骤对应一个类
    // 所有的引导步骤从配置表读取内容

    public class BaseGuideStep : IGuideStep
    {
        /// <summary>
        /// None of these three beans is set here, so they stay null unless a subclass assigns them.
        /// </summary>
        protected NewGuideIDBean guideConfigBean;
        protected NewGuideStoryBean guideStoryCfg;
        protected GuideOpenConfigBean guideOpenConfigBean;

        protected GuideView guideView;
        protected GuideMaskView guideMaskView;

        /// <summary>
        /// 开始第step步的引导
        /// </summary>
        /// <param name="step"></param>
        public virtual void Start(int step, GuideView guideView, GuideMaskView guideMaskView)
        {
            // The base Start only keeps the two views and ignores step; overrides should call it
            // so the fields get filled.
            this.guideView = guideView;
            this.guideMaskView = guideMaskView;
        }

        /// <summary>
        /// 开始后按新手引导需要打开的界面，此二方法先有开始后有初始化 不要与OnInit方法搞混了
        /// </summary>
        protected virtual void OnStart(GuideView guideView, GuideMaskView guideMaskView)
        {

        }

        /// <summary>
        /// 初始化引导节点数据 此方法会造成界面的数据需要预先打开界面  OnStart方法中带有预先打开界面功能
        /// </summary>
        protected virtual void OnInit()
        {

        }

        public void OpenView(string name, System.Object data = null)
        {
            // Opening only when GetView returns null keeps an existing instance from being opened
            // a second time.
            if (Context.viewHanlder.GetView(name) == null)
            {
                Mvc.Open(name, data);
            }
        }
    }
}
