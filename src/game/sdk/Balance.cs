/*
 * Two data classes with no methods; the second starts all three of its string fields as empty
 * strings rather than null.
 */
using UnityEngine;
using game.tab;

namespace game.sdk
{
    public class Balance {
        public int id;//元宝id
        public string name;//名字
        public int number;//数量
    }
    
    
    
        public class LoginCheckBean
        {
            public string data = "";
            public string cmd = "";
            public string code = "";
        }
}
