/*
 * Fills a hero information popup from one of three kinds of request, chosen by Arg.type in OnOpen.
 * Type 0 needs an item that is an illustrated-book entry of hero subtype, and reads the hero and a
 * starting-attribute row from that item's two effect parameters. Type 1 treats tid as a hero id
 * and shows only the ranges. Type 2 shows the caller's own aptitude and attribute values. Each
 * branch picks a growth row by quality through GetHeroGroupBean to print min~max ranges, then a
 * shared tail sets the camp, damage and job icons. Init must run before OnOpen, because it creates
 * the container and binds the close button.
 */
using FairyGUI;
using game.ui.Common;
using game.ui.HeroInfoPopup;
using System.Linq;
using com.fentavan.mvc;
using game.fairy;
using Newtonsoft.Json;

using game.tab;
namespace game
{
    public class HeroPreView : FairyBaseView<UI_HeroInfoPopupView, HeroDB, HeroModule>
    {
        public static readonly string Name = typeof(HeroPreView).FullName;
        /// <summary>
        /// Request passed to OnOpen: type selects the branch (0, 1 or 2), and tid is an item id for
        /// type 0 but a hero id for types 1 and 2. aptitude, strength, spirit and stamina are read
        /// only by type 2.
        /// </summary>
        public class Arg {
            public int tid = 0;
            public int type = 0;
            public int aptitude = 0;
            public int strength = 0;
            public int spirit = 0;
            public int stamina = 0;            
        }

        public HeroPreView()
        {
            resPath = "ui/HeroInfoPopup";
            layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            HeroInfoPopupBinder.BindAll();
            InitContainer(UI_HeroInfoPopupView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            // The close button sits inside the m_window frame, so the window is cast to
            // UI_PopupFrame to reach it.
            OnClick(((UI_PopupFrame)container.m_window).m_closeBtn.onClick, CloseView);
        }

        private void CloseView(EventContext context)
        {
            Close();
        }

        public override void OnOpen(object param)
        {
            Arg arg = (Arg)param;
            int tid = arg.tid;
            // The item row is read before branching because the type 0 condition checks its type
            // and sub_type; the other branches do not use it.
            ItemBean itemBean = TableManager.GetItemData(tid);
            // Both reward slots are hidden for every request type, whichever branch runs next.
            this.container.m_rewardItem.visible = false;
            this.container.m_rewardItemRed.visible = false;
            HeroBean heroBean = null;
            // If type is 0 but the item fails the book check, no branch runs and heroBean stays
            // null, so the text fields are left as they were and only the fallback icons below are
            // set.
            if (itemBean.type == (int) ItemType.illustratedBook && itemBean.sub_type == (int) HeroBookType.Hero &&
                arg.type == 0)
            {
                // effect_param1 is used as the hero id here and again for the job name and avatar;
                // effect_param2 keys the starting-attribute row.
                heroBean = TableManager.GetHeroData(itemBean.effect_param1);
                FirstgameBean firstgameBean = TableManager.GetFirstgameData(itemBean.effect_param2);

                // The hero's color is passed as the quality when looking up the growth row.
                var groupData = GetHeroGroupBean(heroBean.color);

                this.container.m_name.text = heroBean.name;
                this.container.m_job.SetVar("name", DB.HeroDB.GetJobName(itemBean.effect_param1))
                    .FlushVars();
                UICommonUtils.SetHeroAvatar(this.container.m_avatar, itemBean.effect_param1);

                // An attrMin of zero is taken to mean no range, so only the bare values are shown.
                // For example, attrMin 10, attrMax 20 and strength 15 give a strength label ending
                // in 15(10~20).
                if (groupData.attrMin!=0)
                {
                    this.container.m_attr1.text =
                        $"力量：{firstgameBean.strength}({groupData.attrMin}~{groupData.attrMax})";
                    this.container.m_attr2.text =
                        $"精神：{firstgameBean.spirit}({groupData.attrMin}~{groupData.attrMax})";
                    this.container.m_attr3.text =
                        $"体质：{firstgameBean.stamina}({groupData.attrMin}~{groupData.attrMax})";
                }
                else
                {
                    this.container.m_attr1.text = $"力量：{firstgameBean.strength}";
                    this.container.m_attr2.text = $"精神：{firstgameBean.spirit}";
                    this.container.m_attr3.text = $"体质：{firstgameBean.stamina}";
                }

           
                this.container.m_skillDesc.text = DB.HeroDB.GetSkillTip(heroBean.skillId);
                this.container.m_story.text = heroBean.story;
                // The aptitude label is built in two steps: the value first, then the quality
                // range appended.
                this.container.m_aptitude.text = $"资质：{firstgameBean.quality}";
                var rangeStr = $"({groupData.qualityMin}~{groupData.qualityMax})";
                this.container.m_aptitude.text += rangeStr;
            }
            else if (arg.type == 1)
            {
                heroBean = TableManager.GetHeroData(tid);
                var groupData = GetHeroGroupBean(heroBean.color);
                this.container.m_name.text = heroBean.name;
                this.container.m_job.SetVar("name", DB.HeroDB.GetJobName(tid)).FlushVars();
                // Type 1 has no concrete aptitude, so the label is only the prefix; the range is
                // appended at the end of the branch.
                this.container.m_aptitude.text = "资质：";
                UICommonUtils.SetHeroAvatar(this.container.m_avatar, tid);
                if (groupData.attrMin!=0)
                {
                    this.container.m_attr1.text = $"力量：({groupData.attrMin}~{groupData.attrMax})";
                    this.container.m_attr2.text = $"精神：({groupData.attrMin}~{groupData.attrMax})";
                    this.container.m_attr3.text = $"体质：({groupData.attrMin}~{groupData.attrMax})";
                }
                else
                {
                    this.container.m_attr1.text = $"力量：";
                    this.container.m_attr2.text = $"精神：";
                    this.container.m_attr3.text = $"体质：";
                }

                this.container.m_skillDesc.text = DB.HeroDB.GetSkillTip(heroBean.skillId);
                this.container.m_story.text = heroBean.story;
                var rangeStr = $"({groupData.qualityMin}~{groupData.qualityMax})";
                this.container.m_aptitude.text += rangeStr;
            }
            else if (arg.type == 2)
            {
                heroBean = TableManager.GetHeroData(arg.tid);
                // Type 2 derives the quality from the caller's aptitude through
                // DB.HeroDB.GetHeroQuality instead of from the hero's color, so the printed ranges
                // follow that aptitude.
                var groupData = GetHeroGroupBean(DB.HeroDB.GetHeroQuality(arg.aptitude));
                this.container.m_name.text = heroBean.name;
                this.container.m_job.SetVar("name", DB.HeroDB.GetJobName(tid)).FlushVars();
                this.container.m_aptitude.text = $"资质：{arg.aptitude}";
                // The avatar call also receives the aptitude, unlike the other two branches.
                UICommonUtils.SetHeroAvatar(this.container.m_avatar, tid, arg.aptitude);
                if (groupData.attrMin!=0)
                {
                    this.container.m_attr1.text = $"力量：{arg.strength}({groupData.attrMin}~{groupData.attrMax})";
                    this.container.m_attr2.text = $"精神：{arg.spirit}({groupData.attrMin}~{groupData.attrMax})";
                    this.container.m_attr3.text = $"体质：{arg.stamina}({groupData.attrMin}~{groupData.attrMax})";
                }
                else
                {
                    this.container.m_attr1.text = $"力量：{arg.strength}";
                    this.container.m_attr2.text = $"精神：{arg.spirit}";
                    this.container.m_attr3.text = $"体质：{arg.stamina}";
                }

                this.container.m_skillDesc.text = DB.HeroDB.GetSkillTip(heroBean.skillId);
                this.container.m_story.text = heroBean.story;
                var rangeStr = $"({groupData.qualityMin}~{groupData.qualityMax})";
                this.container.m_aptitude.text += rangeStr;
            }

            // A non-null heroBean means one of the three branches ran.
            if (heroBean != null)
            {
                this.container.m_campType.url = UICommonUtils.GetCampIconUrl(heroBean.camp);
                this.container.m_damageType.url = UICommonUtils.GetDamageUrl(heroBean.damageType);
                this.container.m_jobType.url = UICommonUtils.GetWhiteJobIconUrl(heroBean.job);
            }
            else
            {
                // When no branch matched, -1 is passed as the camp, damage and job key.
                this.container.m_campType.url = UICommonUtils.GetCampIconUrl(-1);
                this.container.m_damageType.url = UICommonUtils.GetDamageUrl(-1);
                this.container.m_jobType.url = UICommonUtils.GetWhiteJobIconUrl(-1);
            }

        }
        
        /// <summary>
        /// Linear scan of the HeroGrowUp table. It returns the first row whose quality equals the
        /// argument, in the dictionary's enumeration order, and returns null when no row matches.
        /// </summary>
        private HeroGrowUpBean GetHeroGroupBean(int quality)
        {
            var dataDic = TableManager.GetTable<HeroGrowUpBean>("HeroGrowUp");
            var keyList = dataDic.Keys.ToList();
            for (int i = 0; i < keyList.Count; i++)
            {
                var bean = dataDic[keyList[i]];
                if (bean.quality == quality)
                {
                    return bean;
                }
            }

            return null;
        }

    }
}
