/*
 * Shows offline reward totals from a ShowRewardOfflineResponse passed to OnOpen. Experience and
 * war merit are printed directly, and equipment drops are summed per quality. Counts start at zero
 * for every key in the EquipQualityTinct table; then each item whose item-table type is 3 adds its
 * amount under the key in its backup field. Qualities 1 to 7 that exist in the table are each
 * written to a fixed label, coloured by SetStr with the table's color value. OnOpen also sets
 * DB.MainDB.isOpenOfflineRewardView.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.ui.TrusteeshipHelper;
using System.Collections.Generic;

using game.tab;
using game.proto;
using System.Linq;
namespace game
{
    public class TrusteeshipHelperView : FairyBaseView<UI_TrusteeshipHelperView, object, object>
    {
        public static readonly string Name = typeof(TrusteeshipHelperView).FullName;

        public TrusteeshipHelperView()
        {
            this.resPath = "ui/TrusteeshipHelper";
            this.layer = MvcConst.Windows_Layer;
            this.lv = MvcConst.View_Lv_3;
        }

        public override void Init()
        {
            TrusteeshipHelperBinder.BindAll();
            InitContainer(UI_TrusteeshipHelperView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
        }

        

        public override void OnOpen(object param)
        {
            // The flag is set as soon as the view opens, before the response is read.
            DB.MainDB.isOpenOfflineRewardView = true;
            this.container.m_closeBtn.onClick.Add(Close);
            this.container.m_confirmBtn.onClick.Add(Close);

            // param must be the offline reward response; its items field carries the totals and
            // the drop list.
            ShowRewardOfflineResponse args = (ShowRewardOfflineResponse)param;
            int exp = args.items.experience;
            int jjc = args.items.warMerit;
            container.m_experienceStatistics.text = "获得经验统计：" + exp;
            container.m_warMeritStatistics.text = "获得战功统计：" + jjc;

            //奖励掉落统计表
            Dictionary<int, int> equipmentStatistics = new Dictionary<int, int>();
            //获取品质颜色显示表
            Dictionary<int, EquipQualityTinctBean> equipQuality = TableManager.GetTable<EquipQualityTinctBean>("EquipQualityTinct");
            // Seeding every table key with zero means a quality with no drops still prints 0, and
            // the lookups by keys 1 to 7 below find an entry.
            foreach (var item in equipQuality.ToArray())
            {
                if (!equipmentStatistics.ContainsKey(item.Key))
                {
                    equipmentStatistics.Add(item.Key, 0);
                }
            }

            
            //对掉落奖励进行统计
            for (int i = 0; i < args.items.items.Count; i++)
            {
                //根据类型在表中的ID，对掉落的奖励统一分类
                if (TableManager.GetItemData(args.items.items[i].itemId).type == 3)
                {
                    // A backup key missing from the counts is added with its first amount, and
                    // later drops under the same key add to it. For example, amounts 2 and 3 under
                    // backup 4 give 5.
                    if (!equipmentStatistics.ContainsKey(args.items.items[i].backup))
                    {
                        equipmentStatistics.Add(args.items.items[i].backup, args.items.items[i].itemAmount);
                    }
                    else
                    {
                        equipmentStatistics[args.items.items[i].backup] += args.items.items[i].itemAmount;
                    }
                }
            }
            //对不同品质的装备掉落进行链接
            if (equipQuality.ContainsKey(1))
            {
                // Each label is filled only if its quality exists in the table. Because every
                // table key was seeded, equipmentStatistics then has that key too.
                container.m_ordinaryEquipNum.text = SetStr(equipQuality[1], equipmentStatistics[1]);
            }
            if (equipQuality.ContainsKey(2))
            {
                container.m_excellenceEquipNum.text = SetStr(equipQuality[2], equipmentStatistics[2]);
            }
            if (equipQuality.ContainsKey(3))
            {
                container.m_excellentEquipNum.text = SetStr(equipQuality[3], equipmentStatistics[3]);
            }
            if (equipQuality.ContainsKey(4))
            {
                container.m_perfectEquipNum.text = SetStr(equipQuality[4], equipmentStatistics[4]);
            }
            if (equipQuality.ContainsKey(5))
            {
                container.m_epicEquipNum.text = SetStr(equipQuality[5], equipmentStatistics[5]);
            }
            if (equipQuality.ContainsKey(6))
            {
                container.m_legendEquipNum.text = SetStr(equipQuality[6], equipmentStatistics[6]);
            }
            if (equipQuality.ContainsKey(7))
            {
                container.m_palaeoidEquipNum.text = SetStr(equipQuality[7], equipmentStatistics[7]);
            }
        }
        /// <summary>
        /// 设置字符串
        /// </summary>
        /// <param name="qulity">品质名称</param>
        /// <param name="num">统计信息</param>
        /// <returns></returns>
        private string SetStr(EquipQualityTinctBean qulity, int num)
        {
            // Wraps the quality name and a fixed suffix in a UBB color tag using the table's color
            // value, then appends the count outside the tag, so only the label is coloured.
            return $"[color={qulity.color_value}]{qulity.name}装备掉落：[/color]{num}";
        }
    }
}
