/*
 * Exposes one shared object instance through a public static field that any code may reassign.
 */
namespace com.fentavan
{
    public class ASF
    {
        public static object Value = new object();
    }
}
