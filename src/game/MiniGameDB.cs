/*
 * Declares an empty model deriving from BaseModel, with no state or behaviour.
 */
using com.fentavan.mvc.model;

namespace game
{
    public class MiniGameDB: BaseModel
    {

    }
}
