/*
 * Declares ProtocolUtil, an empty class with no members.
 */
namespace com.fentavan.game.utils {
    public class ProtocolUtil {
    }
}
