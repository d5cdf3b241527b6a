/*
 * Contract shared by modules and views: identity, the session, Init, model injection through
 * setModel, and a free extra slot, plus disposal from IDispose.
 */
using com.fentavan.mvc.model;
using com.fentavan.lang;

namespace com.fentavan.mvc.core
{
	public interface IBasicCore:IDispose
	{
        /** mvc id */
        int id { get; set; }

        /** mvc name */
        string name { get; set; }

        /** 基本数据使用 */
        MvcSession mvcSession { get; set; }

        void Init();

		void setModel(IModel model);

        //额外属性,用于外层代码使用
        object extra { get; set; }
	}
}
