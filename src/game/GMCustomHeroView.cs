/*
 * Shows a GM debug panel that lists every Item table entry whose type is 4, lets the user filter
 * that list by name or id text, and copies a tapped row's id into both hero id inputs. Two buttons
 * read numeric text fields and send GM socket requests, one with custom hero stats and one with a
 * hero skill change plus comma-separated child skill counts. heroList is the shared state:
 * InitData fills it, Search replaces it, and the virtual list renders from it by index, so
 * numItems is reset after each change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using com.fentavan.mvc;
using game.fairy;
using game.protocol;
using game.ui;
using game.tab;
using game.ui.GM;

namespace game
{
    public class GMCustomHeroView : FairyBaseView<UI_CustomHeroView, Object,object>
    {
        public static readonly string Name = typeof(GMCustomHeroView).FullName;

        /// <summary>
        /// Backing data for the virtual list; HerosRender indexes into it, so its Count must match
        /// numItems.
        /// </summary>
        List<ItemBean> heroList = new List<ItemBean>();
            
        public GMCustomHeroView()
        {
            resPath = "ui/GM";
            layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_3;
        }

        public override void Init()
        {
            GMBinder.BindAll();
            InitContainer(UI_CustomHeroView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            container.m_closeBtn.onClick.Add(Close);
            // InitData runs before numItems is set because the count is read from heroList.
            InitData();
            container.m_heroList.itemRenderer = HerosRender;
            container.m_heroList.SetVirtual();
            container.m_heroList.numItems = heroList.Count;

            OnClick(container.m_searchBtn.onClick, Search);
            OnClick(container.m_heroGmBtn.onClick, CustomHero);
            OnClick(container.m_heroSkillBtn.onClick, CustomHeroSkill);
        }

        private void CustomHeroSkill(EventContext context)
        {
            int heroId = SetNum(container.m_hero_Id.asTextInput.text);
            int skillId = SetNum(container.m_skill_id.asTextInput.text); ;
            string childSkillStr =container.m_childSkillsText.asTextInput.text;
            List<String> childSkillList = new List<string>();
            if (childSkillStr != null && childSkillStr != "")
            {
                // Pieces are not trimmed, and each goes to Convert.ToInt32, so "3,1,2" gives
                // counts [3, 1, 2] while an empty piece, as in "1,,2", throws a FormatException.
                childSkillList = childSkillStr.Split(',').ToList();
            }
              
            List<int> counts = new List<int>();
            for (int i = 0; i < childSkillList.Count; i++)
            {
               int count = Convert.ToInt32(childSkillList[i]);
               counts.Add(count);
            }
           
             SocketRequests.GmChangeHeroSkill(heroId, skillId, counts);
        }

        private void CustomHero(EventContext context)
        {
            int heroid = SetNum(container.m_hero_id.asTextInput.text);

            var _heroData = TableManager.GetHeroData(heroid);
            // An id with no hero data, or with no firstGetReward, shows a popup and sends nothing.
            if (_heroData == null || _heroData.firstGetReward == null)
            {
                Mvc.Open(MessagePopupView.Name, "请输入正确的英雄id。");
                return;
            }

            int lv = SetNum(container.m_hero_dengji.asTextInput.text);
            int zizhi = SetNum(container.m_hero_zizhi.asTextInput.text);
            int liliang= SetNum(container.m_hero_liliang.asTextInput.text);
            int jingshen = SetNum(container.m_hero_jingshen.asTextInput.text);
            int tizhi = SetNum(container.m_hero_tizhi.asTextInput.text);
            int xisui = SetNum(container.m_hero_xisui.asTextInput.text);
            int juexing = SetNum(container.m_hero_juexing.asTextInput.text);
            int zhuansheng = SetNum(container.m_hero_zhuansheng.asTextInput.text);
            // The arguments are not in field order: lv comes after tizhi, and xisui is passed
            // last.
            SocketRequests.GmCustomHero(heroid, zizhi, liliang,jingshen, tizhi, lv,  juexing,  zhuansheng,  xisui);
        }

        /// <summary>
        /// Blank or null text becomes 0, so "12" gives 12 and "" gives 0; non-numeric text throws a
        /// FormatException and values beyond int range throw an OverflowException.
        /// </summary>
        int SetNum(string str)
        {
            if (str == null || str == "")
                return 0;
            else
            {
                return Convert.ToInt32(str);
            }
        }
        void InitData()
        {
            // Clearing first keeps repeated calls from adding duplicate entries.
            heroList.Clear();
            var values = TableManager.GetTable<ItemBean>("Item").Values.ToList();
            for (int i = 0;i<values.Count;i++)
            {
                ItemBean _itemBean = values[i];
                if (_itemBean.type==4)
                {
                    heroList.Add(_itemBean);
                }
            }
        }
        //根据名字或者id搜索道具
        void Search(EventContext context)
        {
            string content = container.m_searchText.asTextInput.text;
            if(content=="")
            {
                InitData();
            }
            else
            {
                // Reloading before filtering means each search starts from the whole type 4 list
                // and not from the previous result.
                InitData();
                List<ItemBean> list = new List<ItemBean>();
                for (int i=0;i< heroList.Count;i++)
                {
                    ItemBean bean = heroList[i];
                    // This is a case-sensitive substring match on the name or the decimal id, so
                    // "10" matches id 1001.
                    if (bean.name.IndexOf(content)!=-1||bean.id.ToString().IndexOf(content)!=-1)
                    {
                        list.Add(bean);
                    }
                }
                // The filter runs over the full list of type 4 items reloaded from the table, so
                // each search starts from the whole list rather than the previous result.
                heroList = list;
            }
            // Resetting numItems makes the virtual list render again from the new heroList.
            container.m_heroList.numItems = heroList.Count;
        }


        void HerosRender(int index, GObject item)
        {
            var _heroBean = heroList[index];
            var _item = FairyILRObject.Cast<UI_GmItem>(item);
            _item.m_itemName.text = "道具名字："+ColorQualityUtils.GetStrByQuality(_heroBean.quality, _heroBean.name);
            _item.m_itemNum.text = "数量：" + _heroBean.maxnum ;
            // The bean is stored on the row so that SetHeroText can read it back from the click
            // sender.
            _item.data = _heroBean;
            OnClick(_item.onClick, SetHeroText);
        }

        void SetHeroText(EventContext context)
        {
            // The sender is a row filled by HerosRender, whose data holds the ItemBean.
            var _heroBean = (ItemBean)((GObject)context.sender).data;
            container.m_hero_id.asTextInput.text = $"{ _heroBean.id}";
            container.m_hero_Id.asTextInput.text = $"{_heroBean.id}";
        }

        public override void OnOpen(object param)
        {
        }
    }
}
