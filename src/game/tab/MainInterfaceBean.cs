/*
 * MainInterfaceBean is a flat record of five ints and two strings, name and viewName, with no
 * behaviour.
 */
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// MainInterface.tab 表的Bean类
    /// </summary>
    public class MainInterfaceBean
    {
        public int id;
        public string name;
        public int lv;
        public int stageIndex;
        public int type;
        public int returnIndex;
        public string viewName;
    }
}
