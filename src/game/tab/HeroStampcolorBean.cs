/*
 * HeroStampcolorBean has an int numb and an int ky_name followed by three string fields, which
 * stay null until assigned.
 */
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// heroStampcolor.tab 表的Bean类
    /// </summary>
    public class HeroStampcolorBean
    {
        public int numb;
        public int ky_name;
        public string name;
        public string color_value;
        public string color;
    }
}
