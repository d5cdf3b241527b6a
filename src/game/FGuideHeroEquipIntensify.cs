/*
 * Runs the equipment-strengthening guide. OnStart opens the hero screen and sets a 100-unit
 * one-shot timer. StartFGuide then takes the first hero from GetUpHeros(type) whose equipment can
 * be intensified, and the first piece of its equipment whose intensify check with arguments (1,
 * false) reports no error. It selects that hero in the hero list, shows tab 0, and points the
 * guide hand at the centre of that equipment's slot. The guide ends through FailGuideManager on
 * the next stage click.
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
  public class FGuideHeroEquipIntensify : BaseFailGuideStep, IFGuideStep
  {
    private HeroView heroview;
    private int tick = -1;
    private HeroUpModel heroUpModel;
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
      // The current tick is passed in as the previous timer id; StartFGuide fires once after 100
      // units.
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
        if (heroUpModel.CanIntensifyHeroEquips())
        {
          this.heroUpModel = heroUpModel;
          break;
        }
      }
      // Equipment is looked up through the hero model chosen above, so this search depends on the
      // hero loop having found a match.
      List<EquipModel> heroEquips = DB.EquipDB.GetEquipsByHeroUID(this.heroUpModel, null);
      for (int index = 0; index < heroEquips.Count; ++index)
      {
        EquipModel equipModel = heroEquips[index];
        if (equipModel.GetNormalIntensifyError(1, false) == null)
        {
          this.equipModel = equipModel;
          break;
        }
      }
      // upList order decides which list child is tapped, so IndexOf on the sorted list must line
      // up with the GList children.
      FairyILRObject.Cast<UI_HeroHeadItem>(mContainer.GetChildAt(upList.IndexOf(this.heroUpModel))).onClick.Call();
      UI_HeroContent heroContent = this.heroview.heroContent.heroContent;
      heroContent.m_tab.selectedIndex = 0;
      GMovieClip mHand = this.guideView.container.m_hand;
      // Slot names are built as "equipSlots" plus the equipment's config position, so each
      // position needs a child with that name in heroContent.
      GButton child = heroContent.GetChild("equipSlots" + this.equipModel.equipConfig.pos).asButton;
      mHand.x = child.x + heroContent.x + child.width / 2f;
      mHand.y = child.y + heroContent.y + child.height / 2f;
      mHand.visible = true;
      GameLog.WenDebug(" hand.x" + mHand.x);
      GameLog.WenDebug(" hand.y" + mHand.y);
      // Set clears earlier stage click handlers before adding this one.
      Stage.inst.onClick.Set(new EventCallback1(this.FinishCurrentWeakGuide));
    }

    private void FinishCurrentWeakGuide(EventContext context)
    {
      FailGuideManager.GetIns.FinishFGuide();
      Stage.inst.onClick.Remove(new EventCallback1(this.FinishCurrentWeakGuide));
    }

    private bool DataComplete()
    {
      // The hero view is fetched again before nextAttrs is read, so the check uses the instance
      // that is registered now.
      this.heroview = ViewControlUtils.GetView<HeroView>(HeroView.Name);
      return this.heroview.heroContent.nextAttrs != null;
    }
  }
}
