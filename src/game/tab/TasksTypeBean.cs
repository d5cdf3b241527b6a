/*
 * Flat data holder: two int fields and a string, with no behaviour.
 */
using SimpleJson;
namespace game.tab
{
    public class TasksTypeBean
    {
        public int id;
        public int condition;
        public string name;
    }
}
