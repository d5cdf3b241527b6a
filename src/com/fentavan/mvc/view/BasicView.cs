/*
 * Base view generic over container C, model D and module M, and tied to its ViewBean. Open marks
 * it open, adds it to Context.viewHanlder and runs OnOpen. Close runs OnClose, removes it from the
 * handler and, since isCloseDestroy defaults to true, disposes it, which clears viewBean.instance
 * so the next Mvc.Open builds a fresh view.
 */
using com.fentavan.lang;
using com.fentavan.mvc.bean;
using com.fentavan.mvc.core;
using com.fentavan.mvc.model;
using com.fentavan.mvc.module;

namespace com.fentavan.mvc.view
{
	public class BasicView<C,D,M> : BasicCore<D>, IView where D : class
	{
		public bool isCloseDestroy;
		
		protected string resPath;
		
		public ViewBean viewBean { get;set; }

	    public int lv { get; set; }

	    public bool isOpen { get; set; }

	    public bool openFlag { get; set; }

	    public string layer { get; set; }

	    public string noCloseIds { get; set; }

        public M module { get; set; }

        public C container { get; set; }

		public BasicView()
		{
			isCloseDestroy = true;
			layer = MvcConst.View_Layer;
			lv = MvcConst.View_Lv_1;
		}

		public void Start()
		{
			OnStart();
		}

		public virtual void OnStart()
		{
			
		}

	    /// <summary>
	    /// Has no isOpen check, so a second call repeats AddView and OnOpen; Mvc.Open tests isOpen
	    /// before calling.
	    /// </summary>
	    public virtual void Open(object param = null)
        {
            isOpen = true;
            Context.viewHanlder.AddView(viewBean);
            OnOpen(param);
        }

        public virtual void OnOpen(object param)
        {
            
        }

	    /// <summary>
	    /// After the first call, further calls only reset openFlag. Dispose then finds isOpen false
	    /// and does not close again.
	    /// </summary>
	    public virtual void Close()
        {
            openFlag = false;
            if (isOpen == false)
            {
                return;
            }
            isOpen = false;
            OnClose();
            Context.viewHanlder.DelView(viewBean);
            if (isCloseDestroy && isDispose == false)
            {
                Dispose();
            }
        }

        #region mvc

        public string GetResPath()
        {
            return resPath;
        }

        /// <summary>
        /// The direct cast throws InvalidCastException when the object is not an M; InitContainer
        /// does the same for C.
        /// </summary>
        public void SetModule(IModule module)
        {
            this.module = (M) module;
        }

        public void InitContainer(object container)
        {
            this.container =  (C) container;
        }

        public object GetContainer()
        {
            return container;
        }

        public virtual void OnClose()
        {
            
        }

        /// <summary>
        /// Closes an open view first, then unlinks it from its bean in both directions before
        /// BasicCore marks it disposed.
        /// </summary>
        public new virtual void Dispose(object o = null)
        {
            if (isDispose)
            {
                return;
            }
            if (isOpen)
            {
                Close();
            }
            if (viewBean != null)
            {
                viewBean.instance = null;
                viewBean = null;
            }
            base.Dispose(o);
        }
        #endregion
    }
}
