/*
 * Base for guide steps that store a guide view and guide type, open views only when needed, and
 * pick which lineup of heroes a step works on. Subclasses override Start or OnStart and OnInit;
 * Init is the only caller of OnInit.
 */
using com.fentavan.mvc;
using com.fentavan.mvc.view;
using game.ui.Hero;
using System.Collections.Generic;

namespace game
{
    public class BaseFailGuideStep : IFGuideStep
    {
        public virtual void Start(GuideView guideView, int type)
        {

            // Start only records its two arguments and never calls OnStart itself.
            this.guideView = guideView;
            this.type = type;
        }

        public virtual void OnStart(GuideView guideView,int type)
        {

        }

        public void Init()
        {
            OnInit();
        }

        protected virtual void OnInit()
        {

        }

        public void OpenView(string name, object data = null)
        {
            IView view = Context.viewHanlder.GetView(name);
            // A view that exists but is closed is opened again; only a view that is already open
            // is left alone.
            if (view == null || view.isOpen == false)
            {
                Mvc.Open(name, data);
            }
        }

        public GuideView guideView;

        public int type;

        public List<model.HeroUpModel> GetUpHeros(int type)
        {
            if (type == (int)FGuideType.挂机突破)
            {
                return DB.BattleArrayDB.GetHangHeros();
            }
            else if (type == (int)FGuideType.远征突破)
            {
                return DB.BattleArrayDB.GetJourneyHeros();
            }
            // Any type value other than the two handled here gives null.
            return null;
        }
    }

}
