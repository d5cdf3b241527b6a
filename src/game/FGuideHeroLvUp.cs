/*
 * Runs the hero level-up guide. After the hero screen opens and a 100-unit one-shot timer fires,
 * it collects the echo hero ids from DB.HeroDB and picks the first hero from GetUpHeros(type) that
 * is not among them and passes the one-level upgrade check. If that hero is not found in the
 * sorted up list, the guide ends at once. Otherwise it taps the hero's head item, switches to tab
 * 1 and centres the guide hand on the confirm button. The next stage click finishes the guide.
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
  public class FGuideHeroLvUp : BaseFailGuideStep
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
      GameLog.WenDebug("开始");
      this.OpenView(HeroView.Name, null);
      this.heroview = ViewControlUtils.GetView<HeroView>(HeroView.Name);
      this.myType = type;
      // One-shot timer: StartFGuide runs once after 100 units, and the returned id is kept so it
      // can be cleared.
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
      HeroEchoListResponse heroEchoListResponse = DB.HeroDB.heroEchoListResponse;
      // Ids of heroes listed in heroEchoListResponse; any hero whose netData.id is here is skipped
      // as a level-up target.
      List<string> stringList = new List<string>();
      for (int index = 0; index < heroEchoListResponse.ids.Count; ++index)
      {
        HeroEchoListStruct id = heroEchoListResponse.ids[index];
        stringList.Add(id.echoHeroId);
      }
      for (int index = 0; index < upHeros.Count; ++index)
      {
        HeroUpModel upHero = upHeros[index];
        // Both conditions must hold; GetUpLevelError(1) returning null means the level-up check
        // reports no problem.
        if (!stringList.Contains(upHero.netData.id) && upHero.GetUpLevelError(1) == null)
        {
          this.heroUpModel = upHero;
          break;
        }
      }
      int index1 = upList.IndexOf(this.heroUpModel);
      // IndexOf gives -1 when no hero qualified (heroUpModel stays null) or the chosen hero is not
      // in upList; the guide then finishes without showing the hand or hooking a click.
      if (index1 < 0)
      {
        FailGuideManager.GetIns.FinishFGuide();
        return;
      }
      FairyILRObject.Cast<UI_HeroHeadItem>(mContainer.GetChildAt(index1)).onClick.Call();
      UI_HeroContent heroContent = this.heroview.heroContent.heroContent;
      // Tab 1 holds the level-up content whose confirm button the hand points at.
      heroContent.m_tab.selectedIndex = 1;
      GMovieClip mHand = this.guideView.container.m_hand;
      GButton mHeroConfirmBtn = heroContent.m_heroConfirmBtn;
      // Centre of the confirm button in the guide's coordinates: a button at x=20 and width 60
      // inside content at x=100 gives 150.
      mHand.x = mHeroConfirmBtn.x + heroContent.x + mHeroConfirmBtn.width / 2f;
      mHand.y = mHeroConfirmBtn.y + heroContent.y + mHeroConfirmBtn.height / 2f;
      mHand.visible = true;
      GameLog.WenDebug(" hand.x" + mHand.x);
      GameLog.WenDebug(" hand.y" + mHand.y);
      // Set replaces other stage click handlers; FinishCurrentWeakGuide later removes this one.
      Stage.inst.onClick.Set(new EventCallback1(this.FinishCurrentWeakGuide));
    }

    private void FinishCurrentWeakGuide(EventContext context)
    {
      FailGuideManager.GetIns.FinishFGuide();
      Stage.inst.onClick.Remove(new EventCallback1(this.FinishCurrentWeakGuide));
    }

    private bool DataComplete()
    {
      return this.heroview.heroContent.nextAttrs != null;
    }
  }
}
