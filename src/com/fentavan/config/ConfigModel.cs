/*
 * Minimal IConfigModel record that exposes its private integer id through getId.
 */
namespace com.fentavan.config {
    public class ConfigModel : IConfigModel {

        int id;

        public int getId() {
            return id;
        }
    }
}
