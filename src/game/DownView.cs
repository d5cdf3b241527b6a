/*
 * Builds the bottom tab bar of the main screen, whose five tabs (world, outside, journey, role,
 * bag) are driven by one selection controller whose index 0 to 4 maps to a level-1 view. Tab
 * clicks set currentIndex and open the matching view. A looping timer started in OnOpen polls the
 * open level-1 view and moves the tab selection to that view's stageIndex from the MainInterface
 * table. A tab change re-checks the open view and closes table views that belong to other tabs.
 * The bag tab's red point is computed from per-player PlayerPrefs flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan;
using com.fentavan.manager;
using com.fentavan.mvc;
using com.fentavan.mvc.view;
using FairyGUI;
using game.fairy;
using game.proto;
using game.tab;
using game.ui.Main;
using game.ui.World;
using UnityEngine;
using com.fentavan.net.socket;
using Script.core.u3d.tick;
using game.common;
using game.constant;

namespace game
{
public class DownView : FairyBaseView<UI_downView, MainDB, MainModule>
{
    public static readonly string Name = typeof(DownView).FullName;
    private List<GButton> btns;
    private WorldView view;
    /// <summary>
    /// Selected tab index, 0 to 4; every Open* handler sets it before opening its view, and
    /// SetStage overwrites it when polling finds a view opened elsewhere.
    /// </summary>
    public int currentIndex;
    private MainPageIconResponse response;
    /// <summary>
    /// Handle of the looping timer; starts at -1, is replaced by the DoLoop result in OnOpen and is
    /// cleared in OnClose.
    /// </summary>
    public int tick;
    private int fightCheckTick;
    private int bagTick;

    private List<GObject> modules;

    /// <summary>
    /// Name of the last level-1 view the selection was synced to; starts empty, so the first check
    /// with any open view enters the sync branch.
    /// </summary>
    private string currentOpenLV1ViewName;
    /// <summary>
    /// Rows of the MainInterface table, loaded in OnOpen, mapping a viewName to the tab stageIndex
    /// it belongs to; a stageIndex of -1 marks a view tied to no tab.
    /// </summary>
    private MainInterfaceBean[] mainInterfaces;

    public DownView()
    {
        btns = new List<GButton>();
        tick = -1;
        fightCheckTick = -1;
        bagTick = -1;
        modules = new List<GObject>();
        currentOpenLV1ViewName = "";
        resPath = "ui/Main";
        // The view object is kept when closed, so OnOpen can run again on the same instance.
        isCloseDestroy = false;
        this.layer = MvcConst.Main_Top_Layer;
        lv = MvcConst.View_Lv_0;
    }

    public override void Init()
    {
        MainBinder.BindAll();
        this.InitContainer(UI_downView.CreateInstance());
        this.OnMvc(NC.MainIcon_Change, MainIcon_Change);
        container.x = 0;
        // Fixed placement of the bar on the stage, at the left edge and 1199 units down.
        container.y = 1199;
    }

    private void MainIcon_Change(object data)
    {
        if (DB.MainDB.MainIconList.Count > 0)  
        {
            for (int i = 0; i < DB.MainDB.MainIconList.Count; i++)
            {
                if (DB.MainDB.MainIconList[i].id == 2)
                {
                    continue;
                }
                else
                {
                    if (DB.MainDB.MainIconList[i].id == 3)
                    {
                        continue;
                    }
                }
            }
        }
    }

    public override void OnClose()
    {
        // Stops the polling loop started in OnOpen, so CheckView no longer runs while the bar is
        // closed.
        UnityTick.timer.ClearTimer(tick);   //清楚计时器
    }

    public override void OnOpen(object param)
    {
        this.onCmd(CmdConst.S_MainPageIcon, MainPageIcon);
        this.OnMvc(NC.MainIcon_Change, MainIcon_Change);
        // The open parameter selects the starting tab; without one the world tab (0) is chosen.
        if (param != null)
        {
            this.currentIndex = Convert.ToInt32(param);
        }
        else
        {
            this.currentIndex = 0;
        }
        container.m_selectIndex.selectedIndex = this.currentIndex;
        container.m_selectIndex.onChanged.Add(OnChangedTab);
        container.m_wordTabBtn.onClick.Add(OpenWorld);
        container.m_outSideTabBtn.onClick.Add(OpenOutSide);
        container.m_journeyTabBtn.onClick.Add(OnClickJourneyTabBtn);
        container.m_roleTabBtn.onClick.Add(OpenRole);
        container.m_bagTabBtn.onClick.Add(OpenBag);
        view = (WorldView)Context.viewHanlder.GetView(WorldView.Name);
        mainInterfaces = TableManager.GetTable<MainInterfaceBean>("MainInterface").Values.ToArray();
        SetBtns();
        // Starts CheckView on a loop with an interval of 300, so a level-1 view opened from
        // outside the bar still moves the highlighted tab.
        tick = UnityTick.timer.DoLoop(300, CheckView, tick);
        // Runs once at open so the bag red point is correct before the first WorldBag_RedPoint
        // notification.
        Bag_RedPoint(null);
        this.OnMvc(NC.WorldBag_RedPoint, Bag_RedPoint);
        this.OnMvc(NC.Bag_Full, CheckBag);
        CheckBag(null);
    }

    private void OnChangedTab()
    {
        CheckViewByIndex();
    }

    /// <summary>
    /// Maps the controller's selected index to its tab handler; an index outside 0 to 4 opens
    /// nothing.
    /// </summary>
    private void OpenViewByLv1()
    {
        if (container.m_selectIndex.selectedIndex == 0)
        {
            OpenWorld();
        }
        else if (container.m_selectIndex.selectedIndex == 1)
        {
            OpenOutSide();
        }
        else if (container.m_selectIndex.selectedIndex == 2)
        {
            OpenJoureny();
        }
        else if (container.m_selectIndex.selectedIndex == 3)
        {
            OpenRole();
        }
        else if (container.m_selectIndex.selectedIndex == 4)
        {
            OpenBag();
        }
    }

    /// <summary>
    /// Runs on each tab change. With no level-1 view open it opens the selected tab's view.
    /// Otherwise it syncs to the open view, then closes each table view whose stageIndex is neither
    /// currentIndex nor -1, so views of other tabs do not stay open.
    /// </summary>
    private void CheckViewByIndex()
    {
        IView view = Context.viewHanlder.GetOpenLv1View();
        if (view == null)
        {
            OpenViewByLv1();
            return;
        }
        string viewName = view.viewBean.name;
        // A level-1 open view is re-checked even when its name matches the last synced name.
        if (currentOpenLV1ViewName != viewName || view.lv == 1)
        {
            for (int i = 0; i < this.mainInterfaces.Length; i++)
            {
                MainInterfaceBean bean = this.mainInterfaces[i];
                if (viewName == bean.viewName)
                {
                    // When the controller already matches currentIndex, the view is only recorded
                    // as synced; otherwise the selection jumps to the tab the table assigns to it.
                    if(container.m_selectIndex.selectedIndex == currentIndex)
                    {
                        currentOpenLV1ViewName = viewName;
                    }
                    else
                    {
                        SetStage(bean.stageIndex);
                    }
                }
            }
        }
        for (int i = 0; i < this.mainInterfaces.Length; i++)
        {
            MainInterfaceBean bean = this.mainInterfaces[i];
            if (bean.stageIndex != currentIndex && bean.stageIndex != -1)
            {
                ViewControlUtils.CloseViewByName(bean.viewName);
            }
        }
    }

    private void MainPageIcon(object data)
    {
        response = (MainPageIconResponse)data;
        for (int i = 0; i < response.list.Count; i++)
        {
            if (response.list[i].id == 2)
            {
                break;
            }
            if (response.list[i].id == 4)
            {
                break;
            }
        }
    }

    public void SetBtns()
    {
        btns.Add(container.m_wordTabBtn);   //世界
        btns.Add(container.m_outSideTabBtn);    //野外
        btns.Add(container.m_journeyTabBtn);    //远征
        btns.Add(container.m_roleTabBtn);   //神将
        btns.Add(container.m_bagTabBtn);    //背包
    }

    private void CheckBag(object data)
    {
    }

    private void Bag_RedPoint(object data)
    {
        // The red point shows when any of the five bag category flags stored for this player id
        // holds "0"; a key that was never written does not count.
        container.m_bagRedPoint.visible = PlayerPrefs.GetString("bagItem" + DB.MainDB.playerInfoStruct.id) == "0" 
            || PlayerPrefs.GetString("bagHero" + DB.MainDB.playerInfoStruct.id) == "0" 
            || PlayerPrefs.GetString("bagEquip" + DB.MainDB.playerInfoStruct.id) == "0"
            || PlayerPrefs.GetString("bagDebris" + DB.MainDB.playerInfoStruct.id) == "0"
            || PlayerPrefs.GetString("bagWing" + DB.MainDB.playerInfoStruct.id) == "0";
    }

    /// <summary>
    /// Timer callback. With no level-1 view open it reopens the selected tab's view. Otherwise,
    /// when the open view differs from the last synced one or is level 1, it selects that view's
    /// tab. For example, a view whose row has stageIndex 2 opening while tab 0 is selected moves
    /// both the controller and currentIndex to 2.
    /// </summary>
    private void CheckView()
    {
        IView view = Context.viewHanlder.GetOpenLv1View();
        if (view == null)
        {
            OpenViewByLv1();
            return;
        }
        string viewName = view.viewBean.name;
        if (currentOpenLV1ViewName != viewName || view.lv == 1)
        {
            for (int i = 0; i < this.mainInterfaces.Length; i++)
            {
                MainInterfaceBean bean = this.mainInterfaces[i];
                if (bean.viewName == viewName && bean.stageIndex != -1 && container.m_selectIndex.selectedIndex != bean.stageIndex)
                {
                    SetStage(bean.stageIndex);
                }
            }
            // Recorded after the loop, so an unchanged view with a non-level-1 type is skipped on
            // later ticks.
            currentOpenLV1ViewName = viewName;
        }
    }

    private void SetStage(int index)
    {
        // Keeps currentIndex and the controller in step, which the close loop in CheckViewByIndex
        // relies on.
        container.m_selectIndex.selectedIndex = this.currentIndex = index;
    }

    private void OnClickJourneyTabBtn()
    {
        OpenJoureny();
        AnalysisManager.instance.Send("YZ");
    }

    public void OpenWorld()
    {
        DotManager.PlayerDot(Script.game.constant.DotConst.cityBtn);
        AnalysisManager.instance.Send("Zc");
        this.currentIndex = 0;
        GameLog.WenDebug("名字:" + container.m_wordTabBtn.name);
        
        // The hero detail, foster, intimacy and talent views are closed when leaving for the
        // world, outside, journey and bag tabs; OpenRole does not close them.
        Mvc.Close(HeroDetailsView.Name, false);
        Mvc.Close(HeroFosterView.Name, false);
        Mvc.Close(HeroIntimacyView.Name, false);
        Mvc.Close(TalentView.Name, false);

        OpenView(WorldView.Name, currentIndex);
    }

    private void OpenOutSide()
    {
        DotManager.PlayerDot(Script.game.constant.DotConst.fieldBtn);
        this.currentIndex = 1;
        OpenView(PlayerDeviceView.Name, currentIndex);
        Mvc.Close(HeroDetailsView.Name, false);
        Mvc.Close(HeroFosterView.Name, false);
        Mvc.Close(HeroIntimacyView.Name, false);
        Mvc.Close(TalentView.Name, false);
    }

    public void OpenJoureny()
    {
        DotManager.PlayerDot(Script.game.constant.DotConst.expeditionBtn);
        this.currentIndex = 2;
        OpenView(JourneyView.Name, currentIndex);
        Mvc.Close(HeroDetailsView.Name, false);
        Mvc.Close(HeroFosterView.Name, false);
        Mvc.Close(HeroIntimacyView.Name, false);
        Mvc.Close(TalentView.Name, false);
    }

    public void OpenRole()
    {
        DotManager.PlayerDot(Script.game.constant.DotConst.godsBtn);
        this.currentIndex = 3;
        GameLog.WenDebug("名字:" + container.m_roleTabBtn.name);
        // Only the role tab leaves the hero detail views open.
        OpenView(NewHeroBagView.Name, currentIndex);
    }

    private void OpenBag()
    {
        DotManager.PlayerDot(Script.game.constant.DotConst.knapsackBtn);
        this.currentIndex = 4;
        OpenView(ItemBagView.Name, currentIndex);
        Mvc.Close(HeroDetailsView.Name, false);
        Mvc.Close(HeroFosterView.Name, false);
        Mvc.Close(HeroIntimacyView.Name, false);
        Mvc.Close(TalentView.Name, false);
    }

    /// <summary>
    /// Opens the view only if the view handler has no instance of it yet, then selects the tab even
    /// when the view was already present.
    /// </summary>
    public void OpenView(string viewname, int currentIndex)
    {
        if (Context.viewHanlder.GetView(viewname) == null)
        {
            Mvc.Open(viewname, null);
        }
        container.m_selectIndex.selectedIndex = currentIndex;
    }

    /// <summary>
    /// Checks whether functionTid appears among the ids of the last MainPageIcon response.
    /// </summary>
    private bool IsOpenModule(int functionTid)
    {
        for (int i = 0; i < response.list.Count; i++)
        {
            if (response.list[i].id == functionTid)
            {
                return true;
            }
        }
        return false;
    }
}
}
