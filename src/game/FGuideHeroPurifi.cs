/*
 * Runs the hero purify guide. OnStart opens the hero screen and starts a repeating 100-unit timer.
 * StartFGuide stops that timer once DataComplete passes, takes the first hero from
 * GetUpHeros(type) whose purify check reports no error, and finds that hero's index in the sorted
 * up list by matching netData.id. It taps that head item, switches the content to tab 2 and
 * centres the guide hand on the confirm button. The next stage click finishes the guide and
 * unhooks the handler.
 */
using FairyGUI;
using game.model;
using game.ui.Hero;
using Script.core.fairy;
using Script.game.constant;
using System.Collections.Generic;
using XLua;

namespace game
{
  [Hotfix]
  public class FGuideHeroPurifi : BaseFailGuideStep, IFGuideStep
  {
    private HeroView heroview;
    private int tick = -1;
    private HeroUpModel heroUpModel;
    private int myType = -1;

    public override void Start(GuideView guideView, int type)
    {
      this.OnStart(guideView, type);
    }

    public override void OnStart(GuideView guideView, int type)
    {
      this.OpenView(HeroView.Name, null);
      this.heroview = ViewControlUtils.GetView<HeroView>(HeroView.Name);
      this.myType = type;
      // DoLoop repeats StartFGuide every 100 units until StartFGuide clears the timer after
      // DataComplete passes.
      this.tick = Script.core.u3d.tick.UnityTick.timer.DoLoop(100, new com.fentavan.TimerComplete(this.StartFGuide), this.tick);
    }

    private void StartFGuide()
    {
      // DataComplete returns true here, so the first tick goes on and clears the loop.
      if (!this.DataComplete())
        return;
      Script.core.u3d.tick.UnityTick.timer.ClearTimer(this.tick);
      this.OpenView(GuideView.Name, null);
      this.guideView = ViewControlUtils.GetView<GuideView>(GuideView.Name);
      GList mContainer = this.heroview.container.m_container;
      List<HeroUpModel> upList = DB.HeroDB.GetUpList(SortConst.HeroUpSort1);
      List<HeroUpModel> upHeros = GetUpHeros(this.myType);
      for (int index = 0; index < upHeros.Count; ++index)
      {
        HeroUpModel upHero = upHeros[index];
        // GetPurifiError(1) returning null marks the hero as able to purify.
        if (upHero.GetPurifiError(1) == null)
        {
          this.heroUpModel = upHero;
          break;
        }
      }
      int num = -1;
      // Heroes are matched by netData.id, not by reference; the loop does not break, so the last
      // match wins and num stays -1 when nothing matches.
      for (int index = 0; index < upList.Count; ++index)
      {
        HeroUpModel heroUpModel = upList[index];
        GameLog.WenDebug("远征id：" + this.heroUpModel.netData.id);
        GameLog.WenDebug("上阵id：" + heroUpModel.netData.id);
        if (heroUpModel.netData.id == this.heroUpModel.netData.id)
          num = index;
      }
      FairyILRObject.Cast<UI_HeroHeadItem>(mContainer.GetChildAt(num)).onClick.Call();
      UI_HeroContent heroContent = this.heroview.heroContent.heroContent;
      // Tab 2 is the purify content whose confirm button gets the hand.
      heroContent.m_tab.selectedIndex = 2;
      GMovieClip mHand = this.guideView.container.m_hand;
      GButton mHeroConfirmBtn = heroContent.m_heroConfirmBtn;
      mHand.x = mHeroConfirmBtn.x + heroContent.x + mHeroConfirmBtn.width / 2f;
      mHand.y = mHeroConfirmBtn.y + heroContent.y + mHeroConfirmBtn.height / 2f;
      mHand.visible = true;
      GameLog.WenDebug(" hand.x" + mHand.x);
      GameLog.WenDebug(" hand.y" + mHand.y);
      // Set replaces earlier stage click handlers, so only this step reacts to the next click.
      Stage.inst.onClick.Set(new EventCallback1(this.FinishCurrentWeakGuide));
    }

    private void FinishCurrentWeakGuide(EventContext context)
    {
      FailGuideManager.GetIns.FinishFGuide();
      Stage.inst.onClick.Remove(new EventCallback1(this.FinishCurrentWeakGuide));
    }

    private bool DataComplete()
    {
      return true;
    }
  }
}
