/*
 * Base module built on BasicCore. Its two server flags start false, TakeServer and Init are empty
 * overridable hooks, and Closes is empty.
 */
using com.fentavan.mvc.core;
using com.fentavan.mvc.module;

namespace com.fentavan.mvc.module
{
	public class BasicModule<D> : BasicCore<D>, IModule where D : class
	{
		public BasicModule()
		{
			
		}

        public bool isTaskServer { get; set; }
        public bool isReconnectTaskServer { get; set; }

        public virtual void TakeServer()
        {
            
        }

        public virtual void Init()
        {
            
        }

        public void Closes()
        {
            
        }
    }
}
