/*
 * Declares ViewConfig, an empty class used as ViewBean's BasicBean config type.
 */
using com.fentavan.mvc.view;

namespace com.fentavan.mvc.bean {
    public class ViewConfig
    {
    }
}
