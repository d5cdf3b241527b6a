/*
 * Data holder pairing a tip string with a resource path.
 */
namespace com.fentavan.mvc.bean {
    public class ResBean {
        public string tip;

        public string path;
    }
}
