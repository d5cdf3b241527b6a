/*
 * Eagerly created singleton that holds the view loader; Mvc.Init sets it and InitView reads it.
 */
using com.fentavan.mvc;

namespace com.fentavan.mvc
{
    public class MvcSession
    {
        public IViewLoader viewLoader;
        private static MvcSession instance = new MvcSession();

        public static MvcSession GetInstance()
        {
            return instance;
        }
    }
}
