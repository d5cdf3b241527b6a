/*
 * Top-layer notice popup that shows a fixed block of age-rating, payment and play-time rules for
 * minors. The text is set once in Init, and OnOpen is empty, so this view does not run the
 * GameConfig.isScreenTime check that other register popups make.
 */
using FairyGUI;
using game;
using game.constant;
using game.fairy;
using game.ui.Register;
using com.fentavan.manager;
namespace Script.game.module.register
{
    public class NonageHintView : FairyBaseView<UI_NonageHintView, object, object>
    {
	    public static readonly string Name = typeof(NonageHintView).FullName;

	    public NonageHintView()
	    {
		    resPath = "ui/Register";
			this.layer = com.fentavan.mvc.MvcConst.Top_Layer;
			this.lv = com.fentavan.mvc.MvcConst.View_Lv_3;


        }


        public override void Init()
        {
            RegisterBinder.BindAll();
            InitContainer(UI_NonageHintView.CreateInstance());

            showBgMask(0.8f, 0, 0, 750, 1334);

            // The close button is the only control wired here, so it is the only way to leave the
            // view.
            container.m_closeBtn.onClick.Add(Close);

			// This is assigned in Init rather than OnOpen, so the same text is shown on every open
			// of this container.
			container.m_content.m_noticeText.text = "（1）本游戏是一款挂机养成卡牌类游戏，适用于年满12周岁及以上的用户，建议未成年人在家长监护下使用游戏产品。\n\n（2）本游戏基于架空的魔幻史诗背景和幻想世界观，剧情简单且积极向上，没有基于历史和现实事件的改编，不会与现实生活相混淆。\n\n（3）游戏中有用户实名认证系统，认证为未成年人的用户将接受以下管理：\n游戏中部分玩法和道具需要付费。\n    未满8周岁的用户不能付费 ;\n    8周岁以上未满16周岁的未成年人用户，单次充值金额不得超过50元人民币，每月充值金额累计不得超过200元人民币；\n    16周岁以上的未成人用户，单次充值金额不得超过100元人民币，每月充值金额累计不得超过400元人民币。\n    未成年人用户仅可在周五、周六、周日和法定节假日每日20时至21时登录游戏，其他时间不得进行游戏。\n\n（4）本游戏以魔幻冒险为主题，基于完全架空的故事背景及人物设定，游戏的冒险闯关玩法需要一定策略性，有助于锻炼玩家的思维能力。";
		}

        public override void OnOpen(object param)
        {
        }
    }
}
