/*
 * Runs a guide step that opens the hero screen and, after a 100-unit timer delay, picks the first
 * hero from GetUpHeros(type) whose equipment can be advanced, then the first of that hero's
 * equipment with no advance error. It taps that hero's head item in the hero list, switches the
 * hero content to tab 0 and centres the guide hand on the matching equipment slot. The next click
 * anywhere on the stage finishes the guide through FailGuideManager and unhooks the handler.
 */
using FairyGUI;
using game.model;
using game.proto;
using game.ui.Hero;
using Script.core.fairy;
using Script.game.constant;
using System.Collections.Generic;
using XLua;

namespace game
{
  [Hotfix]
  public class FGuideHeroEquipAdvance : BaseFailGuideStep, IFGuideStep
  {
    private HeroView heroview;
    /// <summary>
    /// Timer id from DoOnce; -1 until OnStart schedules StartFGuide, and cleared once StartFGuide
    /// runs.
    /// </summary>
    private int tick = -1;
    private HeroUpModel heroUpModel;
    /// <summary>
    /// Step type handed to OnStart; it picks the candidate heroes through GetUpHeros.
    /// </summary>
    private int myType = -1;
    private EquipModel equipModel;

    public override void Start(GuideView guideView, int type)
    {
      this.OnStart(guideView, type);
    }

    public override void OnStart(GuideView guideView, int type)
    {
      GameLog.WenDebug("开始");
      this.OpenView(HeroView.Name, null);
      this.heroview = ViewControlUtils.GetView<HeroView>(HeroView.Name);
      this.myType = type;
      this.tick = Script.core.u3d.tick.UnityTick.timer.DoOnce(100, new com.fentavan.TimerComplete(this.StartFGuide), this.tick);
    }

    private void StartFGuide()
    {
      GameLog.WenDebug("运行");
      Script.core.u3d.tick.UnityTick.timer.ClearTimer(this.tick);
      this.OpenView(GuideView.Name, null);
      this.guideView = ViewControlUtils.GetView<GuideView>(GuideView.Name);
      GList mContainer = this.heroview.container.m_container;
      List<HeroUpModel> upList = DB.HeroDB.GetUpList(SortConst.HeroUpSort1);
      List<HeroUpModel> upHeros = GetUpHeros(this.myType);
      for (int index = 0; index < upHeros.Count; ++index)
      {
        HeroUpModel heroUpModel = upHeros[index];
        if (heroUpModel.CanAdvanceHeroEquips())
        {
          this.heroUpModel = heroUpModel;
          break;
        }
      }
      List<EquipModel> heroEquips = DB.EquipDB.GetEquipsByHeroUID(this.heroUpModel, null);
      for (int index = 0; index < heroEquips.Count; ++index)
      {
        EquipModel equipModel = heroEquips[index];
        if (equipModel.GetNormalAdvanceError() == null)
        {
          this.equipModel = equipModel;
          break;
        }
      }
      // The child index is the hero's position in upList (sorted by HeroUpSort1), so the list's
      // children must follow that same order; onClick.Call selects the hero as a user tap would.
      FairyILRObject.Cast<UI_HeroHeadItem>(mContainer.GetChildAt(upList.IndexOf(this.heroUpModel))).onClick.Call();
      UI_HeroContent heroContent = this.heroview.heroContent.heroContent;
      heroContent.m_tab.selectedIndex = 0;
      GMovieClip mHand = this.guideView.container.m_hand;
      GameLog.WenDebug("部位：" + this.equipModel.equipConfig.pos);
      GButton child = heroContent.GetChild("equipSlots" + this.equipModel.equipConfig.pos).asButton;
      // Slot x is local to heroContent, so the content offset is added and half the width centres
      // the hand: a slot at x=40 and width 80 inside content at x=100 puts the hand at 180.
      mHand.x = child.x + heroContent.x + child.width / 2f;
      mHand.y = child.y + heroContent.y + child.height / 2f;
      mHand.visible = true;
      GameLog.WenDebug(" hand.x" + mHand.x);
      GameLog.WenDebug(" hand.y" + mHand.y);
      // Set replaces any handlers already on the stage click, so only this step reacts to the next
      // click.
      Stage.inst.onClick.Set(new EventCallback1(this.FinishCurrentWeakGuide));
    }

    private void FinishCurrentWeakGuide(EventContext context)
    {
      FailGuideManager.GetIns.FinishFGuide();
      // A new delegate for the same method and instance compares equal, so Remove detaches the
      // handler added by Set.
      Stage.inst.onClick.Remove(new EventCallback1(this.FinishCurrentWeakGuide));
    }

    private bool DataComplete()
    {
      return this.heroview.heroContent.nextAttrs != null;
    }
  }
}
