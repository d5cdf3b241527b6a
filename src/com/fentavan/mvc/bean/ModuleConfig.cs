/*
 * Declares ModuleConfig, an empty class used as ModuleBean's BasicBean config type.
 */
using com.fentavan.mvc.module;

namespace com.fentavan.mvc.bean {
    public class ModuleConfig
    {
    }
}
