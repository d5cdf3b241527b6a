/*
 * Shared base for modules and views: it holds id, name, the session singleton, a typed model and a
 * one-shot dispose flag.
 */
using com.fentavan.lang;
using com.fentavan.mvc.model;

namespace com.fentavan.mvc.core
{
    public abstract class BasicCore<D> : IBasicCore where D : class
    {
        /** mvc id */
        public int id { get; set; }

        /** mvc name */
        public string name { get; set; }

        public MvcSession mvcSession { get; set; }

        public D selfDB { get; set; }

        public bool isDispose { get; set; }

        //额外属性,用于外层代码使用
        public object extra { get; set; }

        public BasicCore()
        {
            mvcSession = MvcSession.GetInstance();
        }

        public virtual void Init()
        {
        }

        /// <summary>
        /// The as cast leaves selfDB null, with no error, when the model is not a D.
        /// </summary>
        public void setModel(IModel model)
        {
            selfDB = model as D;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public void Dispose(object o = null)
        {
            // Later calls do nothing; only the first clears selfDB and runs onDispose. The
            // argument is not read.
            if (isDispose)
            {
                return;
            }
            isDispose = true;
            selfDB = default(D);
            onDispose();
        }

        public virtual void onDispose()
        {
        }
    }

}
