/*
 * Shows the reward tip after a hero is obtained from a box. Init builds the container, a closable
 * mask and a particle effect once. OnOpen fills the portrait, frame, level and stars from the
 * response and then composes a conversion message.
 */
using System.Collections.Generic;
using FairyGUI;
using game.fairy;
using game.proto;
using game.ui.Tips;
using com.fentavan.mvc;
namespace game
{
    public class GetNewHeroTips2View : FairyBaseView<UI_GetNewHeroTipsView, object, object>
    {
        public static readonly string Name = typeof(GetNewHeroTips2View).FullName;

        List<NewItemModel> itemList = new List<NewItemModel>();
        //开箱返回数据
        OpenBoxHeroResponse _response;

        public GetNewHeroTips2View()
        {
            resPath = "ui/Tips";
            layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_3;

        }


        public override void Init()
        {
            TipsBinder.BindAll();
            InitContainer(UI_GetNewHeroTipsView.CreateInstance());
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
            container.m_closeBtn.onClick.Add(Close);
            // The effect is created once per view instance and reused on every open; OnOpen only
            // restarts its transition.
            UnityEffect effect = new UnityEffect(true);
            effect.SetXY(150, 200);
            container.m_effect.AddChild(effect);
            effect.Load("effect/shengli23.prefab");
            effect.SetScale(1000, 1000);

        }
        public override void OnOpen(object param)
        {
            _response = (OpenBoxHeroResponse)param;
            // Plays the effect component's transition with -1, which in FairyGUI loops until it is
            // stopped.
            container.m_effect.m_t0.Play(-1);
            var cfg = TableManager.GetXqHeroRoleData(_response.heroInfoStruct.heroId);
            // Without a hero table row, the hero widgets are left untouched, but the conversion
            // message is still built.
            if (cfg != null)
            {
                container.m_frame.SetSprite( "atlas_fight", "color" + cfg.quality);
                container.m_heroIcon.SetSprite("atlas_hero_fight_paint", cfg.avatar);
                container.m_jobIcon.SetSprite("atlas_hero_job_icon", "job_" + cfg.camp + cfg.job);
                container.m_lvBg.SetSprite("atlas_fight", "levelbg" + cfg.quality);
                container.m_lv.text = _response.heroInfoStruct.heroLv.ToString();
                container.m_heroName.text = cfg.name;
                UICommonUtils.SetHeroStar(container.m_starList,cfg.quality,_response.heroInfoStruct.heroStar,_response.heroInfoStruct.awakenLv);
            }

                var itemCfg = TableManager.GetXQItemData(4002);
                // The text is cleared first and then appended clause by clause. For example, isNew
                // 0, intimacyDiff 5 and itemAmount 2 give the already-owned clause, then the
                // intimacy +5 clause, then the item +2 clause, in that order.
                container.m_conversionTipsText.text = "";
                if (_response.isNew == 0)
                {
                    container.m_conversionTipsText.text = "已拥有该英雄，";
                }

                if (_response.intimacyDiff > 0)
                {
                    container.m_conversionTipsText.text += $"溢出的英雄碎片已转化为该英雄的[color=#FF0033]亲密度[/color]+{_response.intimacyDiff}，";
                }

                if (_response.itemAmount > 0)
                {
                    container.m_conversionTipsText.text +=
                        string.Format("由于亲密度已满,已转化为[color=#00FF00]{0}[/color]+{1}" ,itemCfg.name , _response.itemAmount);
                }
        }

        public override void OnClose()
        {
            
        }
    }
}
