/*
 * Builds the display form of one hero attribute from the XQAttr table and a raw value. The raw
 * value is kept in valueOrigin, a rounded-up integer goes into value, and text goes into valueStr.
 * LoseValue formats the raw value minus an amount with the same rounding, so it depends on the
 * constructor having set unit and valueOrigin.
 */
using game;
using game.tab;
using SRF;
using System;
using UnityEngine;

namespace game
{
    public class HeroAttrModel
    {
        /// <summary>
        /// 属性ID
        /// </summary>
        public int tid;
        /// <summary>
        /// 名称
        /// </summary>
        public string name = "";
        /// <summary>
        /// 实际数值
        /// </summary>
        public double valueOrigin;
        /// <summary>
        /// 数值
        /// </summary>
        public int value;
        /// <summary>
        /// 展示文字
        /// </summary>
        public string valueStr = "";

        /// <summary>
        /// 最大值
        /// </summary>
        public double maxValue = 0;

        /// <summary>
        /// 图标
        /// </summary>
        public string icon = "";

        /// <summary>
        /// 单位
        /// </summary>
        public string unit = "";

        public HeroAttrModel(int tid, double value, double maxValue)
        {
            XQAttrBean data = TableManager.GetXQAttrData(tid);

            name = data == null ? "???" : data.name;
            icon = data == null ? "" : UICommonUtils.GetNewAttrIconUrl(data.icon);
            this.tid = tid;

            // With no table row the name shows as question marks and the icon stays empty; value,
            // unit and maxValue keep their defaults.
            if (data == null)
            {
                valueStr = "配置缺失";
                return;
            }

            // A zero value still gets a number appended below, so it shows as 0 or 0%.
            if (value == 0)
            {
                valueStr = "";
            }
            unit = data.unit == null ? "" : data.unit;
            valueOrigin = value;
            if (unit.Equals("%"))
            {
                // The decimal cast is applied before scaling and ceiling, so 0.123 becomes 12.3
                // and rounds up to 13.
                this.value = (int)Math.Ceiling((decimal)value * 100);
                // The text rounds up to a whole percent through thousandths: 0.123 gives 123,
                // which is 12 with remainder 3, so 13%. Only the first decimal of the percent
                // counts, so 0.1201 gives 120 and shows 12% while value above is 13.
                int totalValue = (int)(value * 1000);
                int showValue = totalValue / 10;
                if (totalValue % 10 > 0)
                {
                    showValue += 1;
                }
                valueStr += showValue+"%";
            }
            else
            {
                this.value = (int)Math.Ceiling(value);
                // N0 adds group separators for the current culture, e.g. 12345 shows as 12,345.
                valueStr += this.value.ToString("N0");
            }
            this.maxValue = maxValue;
        }

        public string LoseValue(double loseValue)
        {
            // Subtracts from the unrounded valueOrigin, not from the rounded value, e.g. 0.5 minus
            // 0.25 gives 250 thousandths and shows 25%.
            double showValue = valueOrigin - loseValue;

            if (unit.Equals("%"))
            {
                int totalValue = (int)(showValue * 1000);
                int value = totalValue / 10;

                if (totalValue % 10 > 0)
                {
                    value += 1;
                }
                return value + "%";
            }
            else
            {
                // Unlike the constructor, this adds no group separators, so 100 minus 30.2 rounds
                // up to 70 and 12345 shows as 12345.
                return ((int)Math.Ceiling(showValue)).ToString();
            }
        }
    }
}
