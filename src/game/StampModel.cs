/*
 * Builds a display model for one stamp attribute. The constructor grades the raw value into a
 * letter rank and picks a name from the type. It then looks up the attribute config by tid and
 * composes valueStr from the attribute name, the rounded value and the unit. When the config is
 * missing, valueStr holds a missing-config message, and attrName, unit, value and maxValue keep
 * their defaults.
 */
using System;
using System.Collections.Generic;
using XLua;
using game.tab;

namespace game
{
    [Hotfix]
    public class StampModel
    {
        public StampModel(int tid, double value, double maxValue, int type, List<int> local)
        {
            this.tid = tid;
            valueOrigin = value;
            // The thresholds are exclusive lower bounds spaced 32 apart. For example, 208.0 is not
            // above 208 but is above 176, so it grades "S". Zero, negative and NaN values fall
            // through to an empty grade.
            if (valueOrigin > 240.0)
            {
                point = "SSS";
            }
            else if (valueOrigin > 208.0)
            {
                point = "SS";
            }
            else if (valueOrigin > 176.0)
            {
                point = "S";
            }
            else if (valueOrigin > 144.0)
            {
                point = "A";
            }
            else if (valueOrigin > 112.0)
            {
                point = "B";
            }
            else if (valueOrigin > 80.0)
            {
                point = "C";
            }
            else if (valueOrigin > 48.0)
            {
                point = "D";
            }
            else if (valueOrigin > 0.0)
            {
                point = "E";
            }
            else
            {
                point = "";
            }
            this.type = type;
            // Only type 1 selects the first label, and any other type gets the second.
            name = ((type == 1) ? "自阵" : "群阵");
            this.local = local;
            XQAttrBean xqattrData = TableManager.GetXQAttrData(tid);
            if (xqattrData == null)
            {
                valueStr = "配置缺失";
                return;
            }
            if (value == 0.0)
            {
                valueStr = "无";
            }
            attrName = xqattrData.name;
            // A null unit becomes an empty string, so the Equals call below cannot hit a null.
            unit = ((xqattrData.unit == null) ? "" : xqattrData.unit);
            valueStr = attrName;
            if (unit.Equals("%"))
            {
                // Percent values are taken as fractions and rounded up to one decimal place. For
                // example, 0.12345 becomes 123.45, then ceiling 124, then 12.4, shown as "12.4%".
                // The multiply is done in decimal, and the cast to decimal throws for NaN or
                // out-of-range input.
                this.value = (double)Math.Ceiling((decimal)value * 1000) / 10.0;
                valueStr = valueStr + " " + this.value + "%";
            }
            else
            {
                // Other units round up to a whole number, so 12.1 becomes 13 and is shown as an
                // integer.
                this.value = Math.Ceiling(value);
                valueStr = valueStr + " " + (int)this.value;
            }
            this.maxValue = maxValue;
        }

        public int tid;
        public string name;
        public string attrName;
        public string unit;
        public string point;
        public int type;
        public double value;
        /// <summary>
        /// This keeps the unrounded input that the grade above was computed from.
        /// </summary>
        public double valueOrigin;
        public double maxValue;
        public string valueStr;
        public List<int> local;
    }
}
