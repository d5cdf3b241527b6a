/*
 * Formats game text from table data: it scans the EquipQualityTinct table for a quality's color
 * and name, wraps text in [color=...] tags, formats attribute values as percents or floored
 * numbers by the attribute's unit, and builds broadcast messages. SetBroadCast fills a broadcast
 * template's {strN} placeholders, using SetBroadCastStr to turn item lists into comma-joined
 * colored names through GetStrByQuality. Every method is static and keeps no state between calls.
 * Table lookups scan rows in order, take the first match, and return null when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using game.proto;
using game.tab;

namespace game
{
    public class ColorQualityUtils
    {
        /// <summary>
        /// Returns the color_value of the first row whose type equals the quality; for example,
        /// quality 3 gives the color of the first row with type 3.
        /// </summary>
        public static string GetColorByQuality(int Quality)
        {
            var table = TableManager.GetTable<EquipQualityTinctBean>("EquipQualityTinct");
            foreach (var item in table.Values.ToArray())
            {
                if (item.type == Quality)
                {
                    return item.color_value;
                }
            }
            return null;
        }
        /// <summary>
        /// Same first-match scan as GetColorByQuality, but returns the row's name.
        /// </summary>
        public static string GetQualityNameByQuality(int quality)
        {
            {

                var table = TableManager.GetTable<EquipQualityTinctBean>("EquipQualityTinct");
                foreach (var item in table.Values.ToArray())
                {
                    if (item.type == quality)
                    {
                        return item.name;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Returns the whole matching row, so a caller can read both color and name from one scan.
        /// </summary>
        public static EquipQualityTinctBean GetQualityDataQuality(int Quality)
        {
            var table = TableManager.GetTable<EquipQualityTinctBean>("EquipQualityTinct");
            foreach (var item in table.Values.ToArray())
            {
                if (item.type == Quality)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// If quality 2 maps to color c and name n, the result is "[color=c]n[/color]"; a null
        /// lookup joins as an empty string.
        /// </summary>
        public static string GetEquipQualityNameByQuality(int quality)
        {
            return "[color=" + GetColorByQuality(quality) + "]" + GetQualityNameByQuality(quality) + "[/color]";
        }
        public static string GetStrByQuality(int quality, string context)
        {
            return "[color=" + GetColorByQuality(quality) + "]" + context + "[/color]";
        }
        /// <summary>
        /// Takes the color directly, so no table lookup happens.
        /// </summary>
        public static string GetStrByColor(string color, string context)
        {
            return "[color=" + color + "]" + context + "[/color]";
        }

        /// <summary>
        /// The result is "[color=c]" followed by the name, a hyphen and the quality name, e.g.
        /// "[color=c]Sword-n".
        /// </summary>
        public static string GetEquipNameByQuality(int quality, string name)
        {
            return "[color=" + GetColorByQuality(quality) + "]" + name + "-" + GetQualityNameByQuality(quality);
        }
        /// <summary>
        /// A "%" unit means the value is a fraction: 0.125 renders as "name：12.5%" (one decimal).
        /// Any other unit is floored, so 7.9 renders as "name：7".
        /// </summary>
        public static string GetStrByAttr(int id, double value)
        {
            AttrBean data = TableManager.GetAttrData(id);
            if (string.Equals(data.unit, "%"))
            {
                return string.Format("{0}：{1:F1}%", data.name, value * 100);
            }
            else
            {
                return string.Format("{0}：{1}", data.name, Math.Floor(value));
            }
        }
        /// <summary>
        /// Turns value into a percent of max, rounded up, then returns the color of the first row
        /// whose inclusive attrPercentMin..attrPercentMax range holds it. For example, value 37 and
        /// max 50 give 74, which picks the row covering 74.
        /// </summary>
        public static string GetStrByAddAttr(double value, double max)
        {
            var table = TableManager.GetTable<EquipQualityTinctBean>("EquipQualityTinct");
            double data = Math.Ceiling(value / max * 100);
            foreach (var item in table.Values.ToArray())
            {
                int end = item.attrPercentMax;
                if (item.attrPercentMin <= data && data <= end)
                {
                    return item.color_value;
                }
            }
            return null;
        }
        /// <summary>
        /// The maximum comes from the equipment's good_attribute_type entries. The loop does not
        /// stop early, so the last entry for attrid decides it. The color then comes from the same
        /// percent-range scan as the other overload.
        /// </summary>
        public static string GetStrByAddAttr(int equipId, int attrid, double value)
        {
            var EquipColor = TableManager.GetTable<EquipQualityTinctBean>("EquipQualityTinct");
            var data = TableManager.GetEquipData(equipId);


            double max = 0;
            for (int i = 0; i < data.good_attribute_type.Count; i++)
            {
                var item = data.good_attribute_type[i];
                if (attrid == item.attribute)
                {
                    max = item.attr_max;
                }
            }

            // Example: value 3 and max 8 give 37.5, which rounds up to 38.
            double sd = Math.Ceiling(value / max * 100);
            foreach (var item in EquipColor.Values.ToArray())
            {
                int end = item.attrPercentMax;
                if (item.attrPercentMin <= sd && sd <= end)
                {
                    return item.color_value;
                }
            }
            return null;
        }
        /// <summary>
        /// Uses the first entry for the attribute, formats its attr_max with GetStrByAttrNum and
        /// wraps it in full-width parentheses with a label. Returns null if the equipment has no
        /// entry for the attribute.
        /// </summary>
        public static string GetAddStrMax(int equipId, int attrId)
        {
            var data = TableManager.GetEquipData(equipId);
            for (int i = 0; i < data.good_attribute_type.Count; i++)
            {
                var type = data.good_attribute_type[i];
                if (attrId == type.attribute)
                {
                    return "（上限：" + GetStrByAttrNum(attrId, type.attr_max) + "）";
                }
            }
            return null;
        }
        /// <summary>
        /// Same unit rule as GetStrByAttr, without the name prefix: with a "%" unit 0.05 gives
        /// "5.0%"; otherwise 12.7 gives "12".
        /// </summary>
        public static string GetStrByAttrNum(int id, double value)
        {
            AttrBean data = TableManager.GetAttrData(id);
            if (string.Equals(data.unit, "%"))
            {
                return string.Format("{0:F1}%", value * 100);
            }
            else
            {
                return string.Format("{0}", Math.Floor(value));
            }
        }
        /// <summary>
        /// id is a wings skill id. Its attr_id selects the attribute whose unit decides the format,
        /// and "???" is returned when that attribute data is null.
        /// </summary>
        public static string GetStrByAttrNum2(int id, double value)
        {
            AttrBean data = TableManager.GetAttrData(TableManager.GetWingsSkillData(id).attr_id);
            if (data == null)
                return "???";
            if (string.Equals(data.unit, "%"))
            {
                return string.Format("{0:F1}%", value * 100);
            }
            else
            {
                return string.Format("{0}", Math.Floor(value));
            }
        }
        /// <summary>
        /// A percent is shown only for skillType 1 with a non-empty info_val1, or skillType 2 with
        /// a non-empty info_val2. So 0.25 gives "25.0%" there and "0.25" otherwise, including any
        /// other skillType.
        /// </summary>
        public static string GetHeroSkillStrByAttrNum(int id, double value, int skillType)
        {
            PassiveSkillsBean data = TableManager.GetPassiveSkillsData(id);
            if (skillType == 1)
            {
                if (!string.IsNullOrEmpty(data.info_val1))
                {
                    return string.Format("{0:F1}%", value * 100);
                }
            }
            else if (skillType == 2)
            {
                if (!string.IsNullOrEmpty(data.info_val2))
                {
                    return string.Format("{0:F1}%", value * 100);
                }
            }
            return string.Format("{0}", value);
        }
        /// <summary>
        /// Only type 1 broadcasts get text; any other type returns an empty string. The template
        /// comes from the broadcast row's context, and each branch inserts paramsStr[0] as {str0}.
        /// Template ids outside 1 to 4 come back unfilled.
        /// </summary>
        public static string SetBroadCast(BroadCastResponse data)
        {
            string str = "";
            BroadCastBean broadCastBean = TableManager.GetBroadCastData(data.id);
            if (data.type == 1)
            {
                str = broadCastBean.context;
                if (broadCastBean.id == 1)
                {
                    // For id 1, paramsStr[1] is a world map id. The map's name fills {str1}, the
                    // name of the army for its BOSS_id fills {str2}, and the item list in
                    // paramsStr[2] fills {str3}.
                    var mapData = TableManager.GetWorldMapData(Convert.ToInt32(data.paramsStr[1]));
                    var bossData = TableManager.GetNpcArmyData(mapData.BOSS_id);
                    string str1 = mapData.name;
                    string str2 = SetBroadCastStr(data.paramsStr[2]);
                    str = str.Replace("{str0}", data.paramsStr[0]);
                    str = str.Replace("{str1}", str1);
                    str = str.Replace("{str2}", bossData.name);
                    str = str.Replace("{str3}", str2);
                }
                else if (broadCastBean.id == 4)
                {
                    string str1 = SetBroadCastStr(data.paramsStr[1]);
                    str = str.Replace("{str0}", data.paramsStr[0]);
                    str = str.Replace("{str1}", str1);
                }
                else if (broadCastBean.id == 2)
                {
                    string str1 = SetBroadCastStr(data.paramsStr[1]);
                    str = str.Replace("{str0}", data.paramsStr[0]);
                    str = str.Replace("{str1}", str1);
                }
                else if (broadCastBean.id == 3)
                {
                    string str1 = SetBroadCastStr(data.paramsStr[1]);
                    // paramsStr[1] is both the item list and, through its first comma field, a
                    // gold fight id; "1001,3#1002,4" gives id 1001, whose title fills {str2}.
                    var goldData = TableManager.GetGoldFightData(Convert.ToInt32(data.paramsStr[1].Split(',')[0]));
                    str = str.Replace("{str0}", data.paramsStr[0]);
                    str = str.Replace("{str1}", str1);
                    str = str.Replace("{str2}", goldData.title);
                }
            }
            return str;
        }
        /// <summary>
        /// The bounds are strict, so exactly 10000 and exactly 100000000 print as plain digits.
        /// 123456 becomes "12.3万" because "0.0" rounds 12.3456 to one decimal; values above
        /// 100000000 are divided by 100000000 and get "亿".
        /// </summary>
        public static string SetNumUnits(long num)
        {
            string str = "";
            double NewNum;
            if (num > 10000 && num < 100000000)
            {
                NewNum = ((double)num / 10000);
                str = NewNum.ToString("0.0") + "万";
            }
            else if (num > 100000000)
            {
                NewNum = ((double)num / 100000000);
                str = NewNum.ToString("0.0") + "亿";
            }
            else
            {
                str = num.ToString();
            }
            return str;
        }
        /// <summary>
        /// Counts chars, not displayed glyphs. With num 3, "abcdef" becomes "abc···", while text of
        /// length 3 or less is returned unchanged.
        /// </summary>
        public static string SetTextByNum(int num, string context)
        {
            List<char> charList = context.ToList();
            string str = "";
            if (charList.Count <= num)
            {
                return context;
            }

            for (int i = 0; i < num; i++)
            {
                str += charList[i].ToString();
            }
            str += "···";
            return str;
        }
        /// <summary>
        /// Entries are separated by '#' and shaped "itemId,quality"; empty segments from doubled or
        /// trailing '#' are skipped. Items of type 4 take their quality from the item table and
        /// ignore the second field; all others use the second field.
        /// </summary>
        public static string SetBroadCastStr(string data)
        {
            string[] strings = data.Split('#');
            string str = "";
            List<string> stringList = new List<string>();
            for (int i = 0; i < strings.Length; i++)
            {
                if (strings[i] != "")
                {
                    string[] index = strings[i].Split(',');
                    XQItemBean xQItemData = TableManager.GetXQItemData(Convert.ToInt32(index[0]));
                    int quality;
                    if (xQItemData.type == 4)
                    {
                        quality = xQItemData.quality;
                    }
                    else
                    {
                        quality = Convert.ToInt32(index[1]);
                    }
                    string str1 = GetStrByQuality(quality, xQItemData.name);
                    stringList.Add(str1);

                }
            }

            // A comma goes before every entry but the first, so the list has no trailing
            // separator.
            for (int i = 0; i < stringList.Count; i++)
            {
                if (i > 0)
                {
                    str += ",";
                }
                str += stringList[i];
            }
            return str;
        }
    }
}
