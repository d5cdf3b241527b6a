/*
 * Wraps one attribute looked up by ID in the XQAttr table. It keeps the name, icon and unit from
 * the table row alongside a value and maximum supplied by the caller, and formats the value
 * according to whether the unit is a percent sign.
 */
using game.tab;
using SRF;
using System;
using UnityEngine;

namespace game
{
    public class AttrModel
    {
        /// <summary>
        /// 属性ID
        /// </summary>
        public int tid;
        /// <summary>
        /// 名称
        /// </summary>
        public string name = null;
        /// <summary>
        /// 数值
        /// </summary>
        public double value;
        /// <summary>
        /// 默认加成数据
        /// </summary>
        public string valueStr = null;

        /// <summary>
        /// 最大值
        /// </summary>
        public double maxValue = 0;

        /// <summary>
        /// 单位
        /// </summary>
        public string unit = null;

        /// <summary>
        /// 图标
        /// </summary>
        public string icon = null;

        public AttrModel(int tid, double value, double maxValue)
        {
            XQAttrBean data = TableManager.GetXQAttrData(tid);
            // With no table row, only name and valueStr get the missing-config text; tid, value,
            // maxValue and unit keep their defaults, so GetFormatValue prints 0.
            if(data == null)
            {
                valueStr = "配置缺失";
                name = "配置缺失";
                return;
            }

            this.tid = tid;
            this.value = value;
            this.maxValue = maxValue;
            name = data.name;
            icon = data.icon;
            unit = data.unit;
            // Non-percent values are truncated toward zero, e.g. 12.9 becomes 12 and -3.7 becomes
            // -3; percent values keep their fraction.
            if(unit != "%")
            {
                this.value = (int)value;
            }
        }

        public string GetFormatValue()
        {
            return GetFormatValue(value);
        }

        public string GetFormatValue(double v)
        {
            // P1 multiplies by 100 and keeps one decimal, so 0.256 shows as about 25.6%, with the
            // sign placed by the current culture.
            return unit == "%" ? String.Format("{0:P1}",v) : v.ToString();
        }
    }
}
