/*
 * Popup for choosing one team's formation: a virtual list shows every formation in the table, and
 * the selected one is described by its slot list, with passive skill text, and by the formations
 * it counters. OnOpen takes a team id, loads that team and preselects its current formation.
 * Clicking a formation records a tracking dot and refreshes the detail lists, whose renderers read
 * the list's selected index. The use button sends the team's unchanged hero list with the chosen
 * formation id to the server and closes.
 */
using FairyGUI;
using game.tab;
using game.fairy;
using System.Collections.Generic;
using System.Linq;
using com.fentavan;
using com.fentavan.mvc;
using com.fentavan.manager;
using Script.game.constant;

namespace game
{
    public class BattleArraySelectPopupView : FairyBaseView<ui.BattleArraySelectPopup.UI_BattleArraySelectPopupView, BattleArrayDB, BattleArrayModule>
    {

        public static readonly string Name = typeof(BattleArraySelectPopupView).FullName;
        /// <summary>
        /// Loaded once in the constructor; list item i renders arrayCfgs[i], so list indices and
        /// array indices match.
        /// </summary>
        private FormationBean[] arrayCfgs;
        /// <summary>
        /// The team being edited, reloaded on every OnOpen.
        /// </summary>
        private model.BattleArrayModel battleArrayModel;
        public BattleArraySelectPopupView()
        {
            arrayCfgs = TableManagerExt.GetFormationBeanTable().Values.ToArray();
            resPath = "ui/BattleArraySelectPopup";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }
        public override void Init()
        {
            ui.BattleArraySelectPopup.BattleArraySelectPopupBinder.BindAll();
            InitContainer(ui.BattleArraySelectPopup.UI_BattleArraySelectPopupView.CreateInstance());
            showBgMask(0.8f,0,0,750,1334);
            
            container.m_allArrayList.itemRenderer = ArrayItemRenderer;
            // The virtual list reuses item objects, so ArrayItemRenderer rewrites each item's data
            // on every render.
            container.m_allArrayList.SetVirtual();
            container.m_allArrayList.onClickItem.Add(OnClickArrayItem);
            container.m_posList.itemRenderer = PosItemRenderer;
            container.m_restraintArrayList.itemRenderer = RestraintItemRenderer;

        }
        public override void OnOpen(object param)
        {
            // The parameter must be a boxed int team id.
            int uid = (int)param;
            battleArrayModel = DB.BattleArrayDB.GetBattleArrayModel(uid);
            OnClick(container.m_useBtn.onClick, OnClickUseBtn);
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            container.m_allArrayList.numItems = arrayCfgs.Length;
            // IndexOfArray returns -1 when the lineup's positionId is not in the table, and the
            // first formation is then selected instead.
            container.m_allArrayList.selectedIndex = UnityEngine.Mathf.Max(0, IndexOfArray(battleArrayModel.netData.positionId));
            // Fills the detail lists for the preselected formation on every open.
            RefreshInfo(arrayCfgs[container.m_allArrayList.selectedIndex]);
        }
        
        private void OnClickCloseBtn(EventContext context)
        {
            Close();
        }
        
        private void OnClickUseBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.Formation_usingBtn);
            FormationBean data = arrayCfgs[container.m_allArrayList.selectedIndex];
            // Only the formation changes; the team's current hero uid list is sent back as it is.
            protocol.SocketRequests.UpdatePosition(battleArrayModel.netData.id,data.id,battleArrayModel.netData.heroUpUidList);
            Close();
        }

        private void PosItemRenderer(int index, GObject item)
        {
            FormationBean data = arrayCfgs[container.m_allArrayList.selectedIndex];
            var obj = FairyILRObject.Cast<ui.BattleArraySelectPopup.UI_PosItem>(item);
            // A slot value of 0 marks a closed slot; any other value identifies an open slot.
            int num = data.position[index];
            // The skill index is clamped to the last entry, e.g. slot 4 with three skills uses
            // p_skills[2].
            int passiveSkillId = data.p_skills[UnityEngine.Mathf.Min(index, data.p_skills.Count - 1)];
            if (num == 0)
            {
                obj.m_isOpend.selectedIndex = 0;
                return;
            }
            obj.m_isOpend.selectedIndex = 1;
            // The label image is the slot's 1-based order among open slots, from GetPosNum.
            obj.m_num.url = $"ui://BattleArrayFormPopup/{GetPosNum(data.position, num)}";
            var formationModel = DB.BattleArrayDB.GetFormationModelBy(data.id);
            // Without a formation model for this id the skill level is unknown, so placeholder
            // text is shown.
            if (formationModel == null)
            {
                obj.m_desc.text = "???";
                return;
            }
            UICommonUtils.SetPassiveSkillsDesc(obj.m_desc, passiveSkillId, formationModel.netData.level);
        }
        
        private void RestraintItemRenderer(int index, GObject item)
        {
            FormationBean data = arrayCfgs[container.m_allArrayList.selectedIndex];
            var obj = FairyILRObject.Cast<ui.BattleArraySelectPopup.UI_ArrayItem>(item);
            // kill_f holds ids of the formations this one counters, each looked up in the table.
            FormationBean restraintArray = TableManager.GetFormationData(data.kill_f[index]);
            if (restraintArray == null)
            {
                obj.m_name.text = "???";
                obj.m_content.url = "";
                return;
            }
            obj.m_name.text = restraintArray.name;
            obj.m_content.url = "ui://Common/array" + restraintArray.picture;
        }

        /// <summary>
        /// Example: position [0, 3, 0, 5] with target 5 skips the zeros, counts 3 to reach 2, stops
        /// at 5 and returns 2; a missing target returns the number of non-zero entries plus one.
        /// </summary>
        private int GetPosNum(List<int> position, int target)
        {
            int posNum = 1;
            for (int i = 0; i < position.Count; i++)
            {
                int num = position[i];
                if (num == 0) continue;
                if (num == target)
                {
                    break;
                }
                posNum++;
            }
            return posNum;
        }

        private void OnClickArrayItem(EventContext context)
        {
            // Reads back the FormationBean that ArrayItemRenderer stored on the item.
            FormationBean info = (FormationBean)FairyILRObject.Cast<ui.BattleArraySelectPopup.UI_BattleArrayItem>(context.data).data;
            // Each of these ids records its own tracking dot; any other id records none.
            if (info.id == 3001)
            {
                DotManager.PlayerDot(DotConst.pentacleBtn);
            }
            else if (info.id == 3002)
            {
                DotManager.PlayerDot(DotConst.trapezoidBtn);
            }
            else if (info.id == 3003)
            {
                DotManager.PlayerDot(DotConst.Resource_SubnetBtn);
            }
            else if (info.id == 3004)
            {
                DotManager.PlayerDot(DotConst.wall_of_ironBtn);
            }
            else if (info.id == 3005)
            {
                DotManager.PlayerDot(DotConst.hammerBtn);
            }
            else if (info.id == 3006)
            {
                DotManager.PlayerDot(DotConst.balanceBtn);
            }
            else if (info.id == 3007)
            {
                DotManager.PlayerDot(DotConst.doublevaneBtn);
            }
            else if (info.id == 3008)
            {
                DotManager.PlayerDot(DotConst.coneBtn);
            }
            else if (info.id == 3009)
            {
                DotManager.PlayerDot(DotConst.rageBtn);
            }
            RefreshInfo(info);
        }

        private void ArrayItemRenderer(int index, GObject item)
        {
            FormationBean data = arrayCfgs[index];
            var obj = FairyILRObject.Cast<ui.BattleArraySelectPopup.UI_BattleArrayItem>(item);
            // Stored here so OnClickArrayItem can recover the formation from a clicked item.
            obj.data = data;
            obj.m_content.url = "ui://Common/array" + data.picture;
        }

        private void RefreshInfo(FormationBean data)
        {
            // The name and icon come from the argument, while both list counts come from the
            // list's selected entry; setting numItems re-runs the slot and counter renderers,
            // which also read that entry.
            FormationBean nowInfo = arrayCfgs[container.m_allArrayList.selectedIndex];
            container.m_nowArrayName.text = data.name;
            container.m_nowArrayIcon.url = "ui://Common/array" + data.picture;
            container.m_posList.numItems = nowInfo.position.Count;
            container.m_restraintArrayList.numItems = nowInfo.kill_f.Count;
        }

        /// <summary>
        /// Linear search by formation id; -1 when no entry matches.
        /// </summary>
        private int IndexOfArray(int tid)
        {
            for (int i = 0; i < arrayCfgs.Length; i++)
            {
                if (arrayCfgs[i].id == tid)
                {
                    return i;
                }
            }
            return -1;
        }
        
    }
}
