/*
 * Tracks open views by name and in one slot per level, lvList, which has View_Lv_Max + 1 entries,
 * so levels 0 to 3. BasicView.Open calls AddView and BasicView.Close calls DelView, so both tables
 * follow the views' open state, and subclasses react through OnAddView and OnDelView. Level 1 is
 * exclusive: opening a level-1 view closes the one it replaces and every view held at levels 2 and
 * above.
 */
using System.Collections.Generic;

using System.Linq;
using com.fentavan.mvc.bean;
using com.fentavan.mvc.core;

namespace com.fentavan.mvc.view
{
	public class BaseViewHandler<T> : com.fentavan.mvc.view.IViewHandler
	{
        protected Dictionary<string,ViewBean> viewMap;

        protected ViewBean[] lvList;

        protected IRootContainer<T> rootContainer;

        protected int lvMax;

		public BaseViewHandler(IRootContainer<T> rootContainer)
		{
            viewMap = new Dictionary<string, ViewBean>();
            lvMax = MvcConst.View_Lv_Max;
            lvList = new ViewBean[lvMax+1];
            this.rootContainer = rootContainer;

            for (int i=0;i<=lvMax;i++)
            {
                lvList[i] = null;
            }
		}

        public IView GetView(string viewName)
        {
            if (viewMap.ContainsKey(viewName))
            {
                return viewMap[viewName].instance;
            }
            return null;
        }

        public IView GetOpenLv1View()
        {
            ViewBean viewBean = lvList[MvcConst.View_Lv_1];
            if (viewBean != null && viewBean.instance != null && viewBean.instance.isOpen)
            {
                return viewBean.instance;
            }
            return null;
        }

		public void CloseViewByLv(int lv)
		{
            // Copied into a list first, because Close reaches DelView, which removes entries from
            // viewMap during this loop.
            List<ViewBean> list = viewMap.Values.ToList();
			for(int i = 0, len = list.Count; i < len; i++)
            {
                ViewBean viewBean = list[i];
				if(viewBean != null && viewBean.instance != null)
				{
					if(viewBean.instance.lv == lv)
					{
						viewBean.instance.Close();
                        viewMap.Remove(viewBean.name);
                        lvList[lv] = null;
					}
				}
			}
		}

        public bool HasView(ViewBean view)
	    {
	        // Needs view.instance to be set; returns true only for level-1 views that are
	        // currently in viewMap.
	        return (view.instance.lv == MvcConst.View_Lv_1) && (viewMap.ContainsKey(view.name));
	    }

        /// <summary>
        /// A level outside 0 to View_Lv_Max throws IndexOutOfRangeException. Example: with A open
        /// at level 1 and B at level 2, opening C at level 1 closes A and B and stores C in slot 1.
        /// Opening A again while it still holds slot 1 closes the higher levels but skips re-adding
        /// and OnAddView. Other levels simply overwrite their slot without closing the view that
        /// held it.
        /// </summary>
        public void AddView(ViewBean view)
	    {
	        var isCheck = false;
	        if (view.instance.lv == MvcConst.View_Lv_1)
	        {
	            var viewBean = lvList[view.instance.lv];
	            if (view == viewBean)
	            {
	                isCheck = true;
	            }
	            else if (viewBean != null && viewBean.instance != null)
	            {
	                viewBean.instance.Close();
	            }
	            for (var i = MvcConst.View_Lv_2; i < lvList.Length; i++)
	            {
	                viewBean = lvList[i];
	                if (viewBean != null && viewBean.instance != null && viewBean != view)
	                {
	                    viewBean.instance.Close();
	                    lvList[i]= null;
	                }
	            }
	        }
	        if (isCheck)
	        {
	            return;
	        }
	        lvList[view.instance.lv] = view;
	        viewMap[view.name] = view;
	        OnAddView(view);
	    }

	    protected virtual void OnAddView(ViewBean viewBean)
        {
        }

	    public void DelView(ViewBean viewBean)
	    {
	        if (viewBean == null)
	        {
	            return;
	        }
	        if (viewMap.ContainsKey(viewBean.name))
	        {
	            viewMap.Remove(viewBean.name);
	        }
	        // The slot is cleared only if it still holds this bean, so a newer view at the same
	        // level keeps its slot.
	        if (viewBean.instance != null && lvList[viewBean.instance.lv] == viewBean)
	        {
	            lvList[viewBean.instance.lv] = null;
	        }
	        OnDelView(viewBean);
	    }

	    protected virtual void OnDelView(ViewBean viewBean)
        {
        }

	    public bool HasViewByLv(int lv)
        {
            // Checks only that the slot has an instance, not that the instance is open.
            if (lvList.Length > lv && lv >= 0 && lvList[lv] != null && lvList[lv].instance != null)
            {
                return true;
            }
            return false;
        }

	    public bool HasViewByLayer(int layer)
        {
            return false;
        }
    }
}
