/*
 * Lets the player pick filter conditions for automatic equipment tidying and stores them in
 * LocalDB between openings. OnOpen reads the stored choices into an EquipTidyModel. InitSelect
 * then pushes them onto four toggle lists (position, quality, level, intensify level) and four
 * condition buttons (suit, main attribute and two added attributes). Each condition button
 * switches controller m_type to its own picker page, and a pick writes the chosen id into that
 * button's data and sets m_type back to 0. OnClose saves the button data and the selected toggle
 * names as comma-joined strings, then sends NC.Equip_AutoTidy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using Game.Script.game.constant;

namespace game
{
    /// <summary>
    /// Filter popup built on FairyBaseView, with container holding the generated
    /// UI_EquipAutoSelectView. Init must run before OnOpen, because OnOpen and InitSelect read
    /// container's children.
    /// </summary>
    public class EquipAutoSelectView : FairyBaseView<ui.EquipAutoSelect.UI_EquipAutoSelectView, object, object>
    {
        public static readonly string Name = typeof(EquipAutoSelectView).FullName;
        /// <summary>
        /// Equipment handed in through the open parameter. It is used only to count pieces per suit
        /// for the numbers shown on the suit list buttons.
        /// </summary>
        List<NewEquipModel> equipList;
        /// <summary>
        /// Rebuilt from LocalDB on every OnOpen and read by InitSelect. The reset handlers zero its
        /// fields, but OnClose saves from the buttons' data, not from this model.
        /// </summary>
        EquipTidyModel equipTidyModel;

        /// <summary>
        /// Open parameter. Its isShowPart flag decides whether stored positions are restored and
        /// shown, and whether OnClose saves only the selected positions or all of them.
        /// </summary>
        EquipAutoSelectData data;

        /// <summary>
        /// Resource path, view level and layer are set here so they are in place before Init.
        /// </summary>
        public EquipAutoSelectView()
        {
            resPath = "ui/EquipAutoSelect";
            lv = MvcConst.View_Lv_3;
            layer = MvcConst.Top_Layer;
        }

        /// <summary>
        /// Binds the package's generated classes first, so that CreateInstance returns the typed
        /// component whose m_ fields are wired below. Every handler is attached once, here, for the
        /// life of the view.
        /// </summary>
        public override void Init()
        {
            ui.EquipAutoSelect.EquipAutoSelectBinder.BindAll();
            InitContainer(ui.EquipAutoSelect.UI_EquipAutoSelectView.CreateInstance());
            container.m_tzsxBtn.onClick.Add(OnClickTzsxBtn);
            container.m_zysxBtn.onClick.Add(OnClickZysxBtn);
            container.m_fzsxBtn1.onClick.Add(OnClickFzsxBtn1);
            container.m_fzsxBtn2.onClick.Add(OnClickFzszBtn2);

            container.m_allSuitBtn.onClick.Add(OnClickAllSuitBtn);
            container.m_allMainAttrBtn.onClick.Add(OnClickAllMainAttrBtn);
            container.m_allAddAttr1Btn.onClick.Add(OnClickAllAttrBtn1);
            container.m_allAddAttr2Btn.onClick.Add(OnClickAllAttrBtn2);

            container.m_suitLeftList.onClickItem.Add(OnClickLeftSuitListItem);
            container.m_suitCentreList.onClickItem.Add(OnClickCentreListItem);
            container.m_suitRightist.onClickItem.Add(OnClickRightSuitListItem);
            container.m_leftAttrList1.onClickItem.Add(OnClickLeftAttrList1);
            container.m_rightAttrList1.onClickItem.Add(OnClickRightAttrList1);
            container.m_leftAttrList2.onClickItem.Add(OnClickLeftAttrList2);
            container.m_rightAttrList2.onClickItem.Add(OnClickRightAttrList2);
            container.m_leftAttrList3.onClickItem.Add(OnClickLeftAttrList3);
            container.m_rightAttrList3.onClickItem.Add(OnClickRightAttrList3);

            container.m_posList.onClickItem.Add(OnClickPosItem);
            // Clicking m_mask closes the view, and closing is what runs OnClose and saves every
            // choice.
            container.m_mask.onClick.Add(Close);
            container.m_mask1.onClick.Add(OnClickMask1);
            container.m_allPosBtn.onClick.Add(OnClickAllPosBtn);
        }

        /// <summary>
        /// Keeps the select-all position toggle in step with the list: it stays checked only if
        /// every child is selected. For example, six positions with one unchecked leave it false.
        /// An empty list leaves it true.
        /// </summary>
        void OnClickPosItem(FairyGUI.EventContext context)
        {
            bool isAll = true;
            for (int i = 0; i < container.m_posList.numChildren; i++)
            {
                GButton b = container.m_posList.GetChildAt(i) as GButton;
                if (!b.selected)
                {
                    isAll = false;
                    break;
                }
            }
            container.m_allPosBtn.selected = isAll;
        }

        /// <summary>
        /// Selects every position. Clicking again does not clear them, because both the toggle and
        /// all items are forced to true.
        /// </summary>
        void OnClickAllPosBtn(FairyGUI.EventContext context)
        {
            container.m_allPosBtn.selected = true;
            for (int i = 0; i < container.m_posList.numChildren; i++)
            {
                GButton b = container.m_posList.GetChildAt(i) as GButton;
                b.selected = true;
            }
        }


        /// <summary>
        /// Closes any open picker page by returning m_type to 0 and clears the highlight on the
        /// four condition buttons. Their data is left as it is, so the chosen ids are still saved
        /// on close.
        /// </summary>
        void OnClickMask1(FairyGUI.EventContext context)
        {
            container.m_type.selectedIndex = 0;
            container.m_tzsxBtn.selected = false;
            container.m_zysxBtn.selected = false;
            container.m_fzsxBtn1.selected = false;
            container.m_fzsxBtn2.selected = false;
        }

        /// <summary>
        /// Each attribute list item's name holds an attribute id as a decimal string.
        /// Convert.ToInt32 throws FormatException if a name is not numeric. List 3 feeds
        /// m_fzsxBtn2, list 2 feeds m_fzsxBtn1 and list 1 feeds m_zysxBtn.
        /// </summary>
        void OnClickRightAttrList3(FairyGUI.EventContext context)
        {
            string name = container.m_rightAttrList3.GetChildAt(container.m_rightAttrList3.selectedIndex).name;
            SetAttr(container.m_fzsxBtn2, Convert.ToInt32(name));
            container.m_type.selectedIndex = 0;
        }

        void OnClickLeftAttrList3(FairyGUI.EventContext context)
        {
            string name = container.m_leftAttrList3.GetChildAt(container.m_leftAttrList3.selectedIndex).name;
            SetAttr(container.m_fzsxBtn2, Convert.ToInt32(name));
            container.m_type.selectedIndex = 0;
        }

        void OnClickRightAttrList2(FairyGUI.EventContext context)
        {
            string name = container.m_rightAttrList2.GetChildAt(container.m_rightAttrList2.selectedIndex).name;
            SetAttr(container.m_fzsxBtn1, Convert.ToInt32(name));
            container.m_type.selectedIndex = 0;
        }

        void OnClickLeftAttrList2(FairyGUI.EventContext context)
        {
            string name = container.m_leftAttrList2.GetChildAt(container.m_leftAttrList2.selectedIndex).name;
            SetAttr(container.m_fzsxBtn1, Convert.ToInt32(name));
            container.m_type.selectedIndex = 0;
        }

        void OnClickRightAttrList1(FairyGUI.EventContext context)
        {
            string name = container.m_rightAttrList1.GetChildAt(container.m_rightAttrList1.selectedIndex).name;
            SetAttr(container.m_zysxBtn, Convert.ToInt32(name));
            container.m_type.selectedIndex = 0;
        }

        void OnClickLeftAttrList1(FairyGUI.EventContext context)
        {
            string name = container.m_leftAttrList1.GetChildAt(container.m_leftAttrList1.selectedIndex).name;
            SetAttr(container.m_zysxBtn, Convert.ToInt32(name));
            container.m_type.selectedIndex = 0;
        }

        /// <summary>
        /// Stores the picked id in btn.data, which is what OnClose saves. The icon is blank for 0,
        /// otherwise it comes from GetAttrIcon, and m_isPick is 0 for none or 1 for picked. The
        /// title is the table name, with "（%）" appended for the three percentage types. For
        /// example, picking atkper gives the table name plus "（%）" and an icon URL built with the
        /// bfb suffix. If the table has no row for the id, the previous title text stays.
        /// </summary>
        void SetAttr(ui.EquipAutoSelect.UI_ConditionBtn btn, int attr)
        {
            btn.data = attr;
            btn.icon = attr == 0 ? "" : GetAttrIcon(attr);
            btn.m_isPick.selectedIndex = (attr == 0) ? 0 : 1;
            var attrData = TableManager.GetXQAttrData(attr);
            if (attrData != null)
            {
                btn.m_titlePick.text = attrData.name;
                // Must match the three cases in GetAttrIcon so that a percentage attribute gets
                // both the suffixed title and the percentage icon.
                switch (attr)
                {
                    case (int)ENUM_ATTRTYPE.hpper:
                    case (int)ENUM_ATTRTYPE.atkper:
                    case (int)ENUM_ATTRTYPE.defper:
                        btn.m_titlePick.text += "（%）";
                        break;
                }
            }
        }

        /// <summary>
        /// Suit list items are named with their suit id. The left, centre and right lists all feed
        /// the same SetSuit call.
        /// </summary>
        void OnClickRightSuitListItem(FairyGUI.EventContext context)
        {
            string suitId = container.m_suitRightist.GetChildAt(container.m_suitRightist.selectedIndex).name;
            SetSuit(Convert.ToInt32(suitId));
            container.m_type.selectedIndex = 0;
        }

        void OnClickCentreListItem(FairyGUI.EventContext context)
        {
            string suitId = container.m_suitCentreList.GetChildAt(container.m_suitCentreList.selectedIndex).name;
            SetSuit(Convert.ToInt32(suitId));
            container.m_type.selectedIndex = 0;
        }

        void OnClickLeftSuitListItem(FairyGUI.EventContext context)
        {
            string suitId = container.m_suitLeftList.GetChildAt(container.m_suitLeftList.selectedIndex).name;
            SetSuit(Convert.ToInt32(suitId));
            container.m_type.selectedIndex = 0;
        }

        /// <summary>
        /// Writes the suit id into m_tzsxBtn.data, which OnClose saves as the suit condition, and
        /// sets the icon and pick state. For 0 the title text is not cleared; only m_isPick drops
        /// to 0.
        /// </summary>
        void SetSuit(int suitId)
        {
            container.m_tzsxBtn.data = suitId;
            container.m_tzsxBtn.icon = suitId == 0 ? "" : UICommonUtils.GetEquipSuitUrl(suitId);
            container.m_tzsxBtn.m_isPick.selectedIndex = (suitId == 0) ? 0 : 1;
            container.m_type.selectedIndex = 0;
            if (suitId != 0)
            {
                var suitData = TableManager.GetXQEquipSuitData(suitId);
                if (suitData != null)
                {
                    container.m_tzsxBtn.m_titlePick.text = suitData.name;
                }
            }
        }

        /// <summary>
        /// Resets the second added-attribute condition to "any". It zeroes the button data (the
        /// value saved on close) and the model field, blanks the icon, removes the highlight, and
        /// sets both list 3 selections to -1 so no item stays highlighted.
        /// </summary>
        void OnClickAllAttrBtn2(FairyGUI.EventContext context)
        {
            container.m_type.selectedIndex = 0;
            container.m_fzsxBtn2.data = 0;
            equipTidyModel.addAttrId2 = 0;
            container.m_fzsxBtn2.icon = "";
            container.m_fzsxBtn2.selected = false;
            container.m_fzsxBtn2.m_isPick.selectedIndex = 0;
            container.m_leftAttrList3.selectedIndex = container.m_rightAttrList3.selectedIndex = -1;
        }

        /// <summary>
        /// Same reset for the first added-attribute condition, using attribute list 2.
        /// </summary>
        void OnClickAllAttrBtn1(FairyGUI.EventContext context)
        {
            container.m_type.selectedIndex = 0;
            container.m_fzsxBtn1.data = 0;
            equipTidyModel.addAttrId1 = 0;
            container.m_fzsxBtn1.icon = "";
            container.m_fzsxBtn1.selected = false;
            container.m_fzsxBtn1.m_isPick.selectedIndex = 0;
            container.m_leftAttrList2.selectedIndex = container.m_rightAttrList2.selectedIndex = -1;
        }

        /// <summary>
        /// Same reset for the main-attribute condition, using attribute list 1.
        /// </summary>
        void OnClickAllMainAttrBtn(FairyGUI.EventContext context)
        {
            container.m_type.selectedIndex = 0;
            container.m_zysxBtn.data = 0;
            equipTidyModel.mainAttrId = 0;
            container.m_zysxBtn.icon = "";
            container.m_zysxBtn.selected = false;
            container.m_zysxBtn.m_isPick.selectedIndex = 0;
            container.m_leftAttrList1.selectedIndex = container.m_rightAttrList1.selectedIndex = -1;
        }

        /// <summary>
        /// Same reset for the suit condition. All three suit lists are set to -1 because a suit id
        /// can appear in any of them.
        /// </summary>
        void OnClickAllSuitBtn(FairyGUI.EventContext context)
        {
            container.m_type.selectedIndex = 0;
            container.m_tzsxBtn.data = 0;
            equipTidyModel.suit = 0;
            container.m_tzsxBtn.icon = "";
            container.m_tzsxBtn.selected = false;
            container.m_tzsxBtn.m_isPick.selectedIndex = 0;
            container.m_suitLeftList.selectedIndex = container.m_suitCentreList.selectedIndex = container.m_suitRightist.selectedIndex = -1;
        }

        /// <summary>
        /// Opens picker page 4 and shows the current second added attribute there. An id of 0
        /// checks the "all" button and clears both lists. Otherwise each item is selected only if
        /// its id equals the stored one; for example, a stored 12 highlights just the item for 12,
        /// wherever it sits.
        /// </summary>
        void OnClickFzszBtn2(FairyGUI.EventContext context)
        {
            container.m_type.selectedIndex = 4;
            int attrId = Convert.ToInt32(container.m_fzsxBtn2.data);
            if (attrId == 0)
            {
                container.m_allAddAttr2Btn.selected = true;
                container.m_leftAttrList3.selectedIndex = -1;
                container.m_rightAttrList3.selectedIndex = -1;
            }
            else
            {
                container.m_allAddAttr2Btn.selected = false;
                // Loops over numItems and casts each child to GButton, so every list item is
                // expected to be a button.
                for (int i = 0; i < container.m_leftAttrList3.numItems; i++)
                {
                    var b = container.m_leftAttrList3.GetChildAt(i) as GButton;
                    int id = Convert.ToInt32(b.name);
                    b.selected = id == attrId;
                }

                for (int i = 0; i < container.m_rightAttrList3.numItems; i++)
                {
                    var b = container.m_rightAttrList3.GetChildAt(i) as GButton;
                    int id = Convert.ToInt32(b.data);
                    b.selected = id == attrId;
                }
            }
        }

        /// <summary>
        /// Opens picker page 3 and mirrors the first added-attribute choice onto attribute list 2
        /// in the same way.
        /// </summary>
        void OnClickFzsxBtn1(FairyGUI.EventContext context)
        {
            container.m_type.selectedIndex = 3;
            int attrId = Convert.ToInt32(container.m_fzsxBtn1.data);
            if (attrId == 0)
            {
                container.m_allAddAttr1Btn.selected = true;
                container.m_leftAttrList2.selectedIndex = -1;
                container.m_rightAttrList2.selectedIndex = -1;
            }
            else
            {
                container.m_allAddAttr1Btn.selected = false;
                for (int i = 0; i < container.m_leftAttrList2.numItems; i++)
                {
                    var b = container.m_leftAttrList2.GetChildAt(i) as GButton;
                    int id = Convert.ToInt32(b.name);
                    b.selected = id == attrId;
                }

                for (int i = 0; i < container.m_rightAttrList2.numItems; i++)
                {
                    var b = container.m_rightAttrList2.GetChildAt(i) as GButton;
                    int id = Convert.ToInt32(b.data);
                    b.selected = id == attrId;
                }
            }
        }

        /// <summary>
        /// Opens picker page 2 and mirrors the main-attribute choice onto attribute list 1.
        /// </summary>
        void OnClickZysxBtn(FairyGUI.EventContext context)
        {
            container.m_type.selectedIndex = 2;
            int attrId = Convert.ToInt32(container.m_zysxBtn.data);
            if (attrId == 0)
            {
                container.m_allMainAttrBtn.selected = true;
                container.m_leftAttrList1.selectedIndex = -1;
                container.m_rightAttrList1.selectedIndex = -1;
            }
            else
            {
                container.m_allMainAttrBtn.selected = false;
                for (int i = 0; i < container.m_leftAttrList1.numItems; i++)
                {
                    var b = container.m_leftAttrList1.GetChildAt(i) as GButton;
                    int id = Convert.ToInt32(b.name);
                    b.selected = id == attrId;
                }

                for (int i = 0; i < container.m_rightAttrList1.numItems; i++)
                {
                    var b = container.m_rightAttrList1.GetChildAt(i) as GButton;
                    int id = Convert.ToInt32(b.name);
                    b.selected = id == attrId;
                }
            }
        }

        /// <summary>
        /// Opens picker page 1 and mirrors the stored suit across all three suit lists. A suit id
        /// of 0 checks the all-suits button instead.
        /// </summary>
        void OnClickTzsxBtn(FairyGUI.EventContext context)
        {
            container.m_type.selectedIndex = 1;
            int suitId = Convert.ToInt32(container.m_tzsxBtn.data);
            if (suitId == 0)
            {
                container.m_allSuitBtn.selected = true;
                container.m_suitLeftList.selectedIndex = -1;
                container.m_suitCentreList.selectedIndex = -1;
                container.m_suitRightist.selectedIndex = -1;
            }
            else
            {
                container.m_allSuitBtn.selected = false;
                container.m_allSuitBtn.selected = false;
                for (int i = 0; i < container.m_suitLeftList.numItems; i++)
                {
                    var b = container.m_suitLeftList.GetChildAt(i) as GButton;
                    int id = Convert.ToInt32(b.name);
                    b.selected = id == suitId;
                }

                for (int i = 0; i < container.m_suitCentreList.numItems; i++)
                {
                    var b = container.m_suitCentreList.GetChildAt(i) as GButton;
                    int id = Convert.ToInt32(b.name);
                    b.selected = id == suitId;
                }

                for (int i = 0; i < container.m_suitRightist.numItems; i++)
                {
                    var b = container.m_suitRightist.GetChildAt(i) as GButton;
                    int id = Convert.ToInt32(b.name);
                    b.selected = id == suitId;
                }
            }
        }

        /// <summary>
        /// The parameter must be an EquipAutoSelectData, or the cast throws InvalidCastException.
        /// GetLocalTidyData has to run before InitSelect, because InitSelect reads the
        /// equipTidyModel it builds.
        /// </summary>
        public override void OnOpen(object param)
        {
            data = (EquipAutoSelectData)param;
            equipList = data.equipList;
            GetLocalTidyData();
            InitSelect();
        }

        /// <summary>
        /// Restores the saved choices into the UI. A toggle list is touched only when its stored
        /// list is non-null; a null list means nothing was stored, so the buttons keep their
        /// current state. Each button is selected exactly when its name is in the stored list, for
        /// example stored ["2","4"] checks only the buttons named 2 and 4.
        /// </summary>
        void InitSelect()
        {
            if (data.isShowPart && equipTidyModel.posList != null)
            {
                for (int i = 0; i < container.m_posList.numItems; i++)
                {
                    GButton btn = container.m_posList.GetChildAt(i) as GButton;
                    if (equipTidyModel.posList.Contains(btn.name))
                    {
                        btn.selected = true;
                    }
                    else
                    {
                        btn.selected = false;
                    }
                }
            }
            // Controller m_c1 goes to page 1 when positions are shown and page 0 when they are
            // not, matching the isShowPart check above.
            container.m_c1.selectedIndex = data.isShowPart ? 1 : 0;
            if (equipTidyModel.qualityList != null)
            {
                for (int i = 0; i < container.m_qualityList.numItems; i++)
                {
                    GButton btn = container.m_qualityList.GetChildAt(i) as GButton;
                    if (equipTidyModel.qualityList.Contains(btn.name))
                    {
                        btn.selected = true;
                    }
                    else
                    {
                        btn.selected = false;
                    }
                }
            }

            if (equipTidyModel.lvList != null)
            {
                for (int i = 0; i < container.m_lvList.numItems; i++)
                {
                    GButton btn = container.m_lvList.GetChildAt(i) as GButton;
                    if (equipTidyModel.lvList.Contains(btn.name))
                    {
                        btn.selected = true;
                    }
                    else
                    {
                        btn.selected = false;
                    }
                }
            }

            if (equipTidyModel.intensifyLvList != null)
            {
                for (int i = 0; i < container.m_intensifyLvList.numItems; i++)
                {
                    GButton btn = container.m_intensifyLvList.GetChildAt(i) as GButton;
                    if (equipTidyModel.intensifyLvList.Contains(btn.name))
                    {
                        btn.selected = true;
                    }
                    else
                    {
                        btn.selected = false;
                    }
                }
            }

            // The ids go into the condition buttons' data first, because the pickers and OnClose
            // read them from there.
            container.m_tzsxBtn.data = equipTidyModel.suit;
            container.m_zysxBtn.data = equipTidyModel.mainAttrId;
            container.m_fzsxBtn1.data = equipTidyModel.addAttrId1;
            container.m_fzsxBtn2.data = equipTidyModel.addAttrId2;
            container.m_tzsxBtn.icon = UICommonUtils.GetEquipSuitUrl(equipTidyModel.suit);
            container.m_zysxBtn.icon = GetAttrIcon(equipTidyModel.mainAttrId);
            container.m_fzsxBtn1.icon = GetAttrIcon(equipTidyModel.addAttrId1);
            container.m_fzsxBtn2.icon = GetAttrIcon(equipTidyModel.addAttrId2);

            // When all four conditions are 0, every icon computed just above is blanked. Otherwise
            // the suit title and the attribute titles are filled from the tables.
            if (equipTidyModel.suit == 0 && equipTidyModel.mainAttrId == 0 && equipTidyModel.addAttrId1 == 0 && equipTidyModel.addAttrId2 == 0)
            {
                container.m_tzsxBtn.icon = "";
                container.m_zysxBtn.icon = "";
                container.m_fzsxBtn1.icon = "";
                container.m_fzsxBtn2.icon = "";
            }
            else
            {
                var suitData = TableManager.GetXQEquipSuitData(equipTidyModel.suit);
                container.m_tzsxBtn.m_isPick.selectedIndex = equipTidyModel.suit == 0 ? 0 : 1;
                if (suitData != null)
                {
                    container.m_tzsxBtn.m_titlePick.text = suitData.name;
                }
                SetAttrBtn(container.m_zysxBtn, equipTidyModel.mainAttrId);
                SetAttrBtn(container.m_fzsxBtn1, equipTidyModel.addAttrId1);
                SetAttrBtn(container.m_fzsxBtn2, equipTidyModel.addAttrId2);
            }

            // Each suit button's name is its suit id. Its count label shows how many pieces in
            // equipList belong to that suit, as computed by NewEquipDB.GetEquipNumBySuit. This is
            // recomputed on every open, so the counts follow the equipment passed in.
            for (int i = 0; i < container.m_suitLeftList.numChildren; i++)
            {
                ui.EquipAutoSelect.UI_Btn01 btn1 = container.m_suitLeftList.GetChildAt(i) as ui.EquipAutoSelect.UI_Btn01;
                int suitId = Convert.ToInt32(btn1.name);
                int suitNum = DB.NewEquipDB.GetEquipNumBySuit(equipList, suitId);
                btn1.m_suitNum.text = suitNum.ToString();
            }

            for (int i = 0; i < container.m_suitCentreList.numChildren; i++)
            {
                ui.EquipAutoSelect.UI_Btn01 btn1 = container.m_suitCentreList.GetChildAt(i) as ui.EquipAutoSelect.UI_Btn01;
                int suitId = Convert.ToInt32(btn1.name);
                int suitNum = DB.NewEquipDB.GetEquipNumBySuit(equipList, suitId);
                btn1.m_suitNum.text = suitNum.ToString();
            }

            for (int i = 0; i < container.m_suitRightist.numChildren; i++)
            {
                ui.EquipAutoSelect.UI_Btn01 btn1 = container.m_suitRightist.GetChildAt(i) as ui.EquipAutoSelect.UI_Btn01;
                int suitId = Convert.ToInt32(btn1.name);
                int suitNum = DB.NewEquipDB.GetEquipNumBySuit(equipList, suitId);
                btn1.m_suitNum.text = suitNum.ToString();
            }
        }

        /// <summary>
        /// Sets only the pick state and the table name for a restored attribute; the caller has
        /// already set the icon.
        /// </summary>
        void SetAttrBtn(ui.EquipAutoSelect.UI_ConditionBtn btn, int attrId)
        {
            var attrData = TableManager.GetXQAttrData(attrId);
            btn.m_isPick.selectedIndex = attrId == 0 ? 0 : 1;
            if (attrData != null)
            {
                btn.m_titlePick.text = attrData.name;
            }
        }

        /// <summary>
        /// The three percentage types build their icon from the table's icon name with "bfb"
        /// appended. For example, an icon name X becomes the URL for "Xbfb". Every other id,
        /// including 0, is passed straight to GetNewAttrIconUrl.
        /// </summary>
        private string GetAttrIcon(int attrId)
        {
            switch (attrId)
            {
                case (int)ENUM_ATTRTYPE.hpper:
                case (int)ENUM_ATTRTYPE.atkper:
                case (int)ENUM_ATTRTYPE.defper:
                    return UICommonUtils.GetNewAttrIconUrl($"{TableManager.GetXQAttrData(attrId).icon}bfb");
            }
            return UICommonUtils.GetNewAttrIconUrl(attrId);
        }

        /// <summary>
        /// Reads the eight stored values and builds equipTidyModel from them. An empty stored
        /// string becomes a null list, which InitSelect treats as "leave as is". A non-empty one is
        /// split on commas, so "1,3,5" becomes ["1","3","5"]. The four condition ids are read as
        /// ints.
        /// </summary>
        void GetLocalTidyData()
        {
            string equipTidyPoss = LocalDB.GetInstance().GetString(BagTidyConst.equipTidyPos);
            List<string> posList = null;
            if(equipTidyPoss != "")
            {
                posList = equipTidyPoss.Split(',').ToList();
            }

            string equipTidyQualitys = LocalDB.GetInstance().GetString(BagTidyConst.equipTidyQualitys);
            List<string> qualityList = null;
            if (equipTidyQualitys != "")
            {
                qualityList = equipTidyQualitys.Split(',').ToList();
            }

            string equipTidyLvs = LocalDB.GetInstance().GetString(BagTidyConst.equipTidyLvs);
            List<string> lvList = null;
            if (equipTidyLvs != "")
            {
                lvList = equipTidyLvs.Split(',').ToList();
            }

            string equipTidyIntensifyLvs = LocalDB.GetInstance().GetString(BagTidyConst.equipTidyIntensifyLvs);
            List<string> intensifyLvList = null;
            if (equipTidyIntensifyLvs != "")
            {
                intensifyLvList = equipTidyIntensifyLvs.Split(',').ToList();
            }

            int suitId = LocalDB.GetInstance().GetInt(BagTidyConst.equipTidySuit);
            int mainAttrId = LocalDB.GetInstance().GetInt(BagTidyConst.equipTidyMainAttrId);
            int addAttr1Id = LocalDB.GetInstance().GetInt(BagTidyConst.equipTidyAddAttrId1);
            int addAttr2Id = LocalDB.GetInstance().GetInt(BagTidyConst.equipTidyAddAttrId2);
            equipTidyModel = new EquipTidyModel(posList, qualityList, lvList, intensifyLvList, suitId, mainAttrId, addAttr1Id, addAttr2Id);
        }

        /// <summary>
        /// Saves every choice back to LocalDB. The four condition ids are taken from the buttons'
        /// data, so whatever the pickers or reset handlers last wrote is what gets stored.
        /// </summary>
        public override void OnClose()
        {
            int suitId = Convert.ToInt32(container.m_tzsxBtn.data);
            int mainAttrId = Convert.ToInt32(container.m_zysxBtn.data);
            int addAttr1Id = Convert.ToInt32(container.m_fzsxBtn1.data);
            int addAttr2Id = Convert.ToInt32(container.m_fzsxBtn2.data);
            LocalDB.GetInstance().SetInt(BagTidyConst.equipTidySuit, suitId);
            LocalDB.GetInstance().SetInt(BagTidyConst.equipTidyMainAttrId, mainAttrId);
            LocalDB.GetInstance().SetInt(BagTidyConst.equipTidyAddAttrId1, addAttr1Id);
            LocalDB.GetInstance().SetInt(BagTidyConst.equipTidyAddAttrId2, addAttr2Id);

            // Lists are joined without a trailing comma: the first name is appended bare and later
            // ones get a leading comma. For example, selecting 1 and 3 gives "1,3". Selecting
            // nothing gives "", which GetLocalTidyData reads back as a null list.
            string posStr = "";
            // With the position page shown, only the selected positions are saved.
            if (data.isShowPart)
            {
                for (int i = 0; i < container.m_posList.numItems; i++)
                {
                    GButton btn = container.m_posList.GetChildAt(i) as GButton;
                    if (btn.selected)
                    {
                        if (posStr != "")
                        {
                            posStr += $",{btn.name}";
                        }
                        else
                        {
                            posStr += btn.name;
                        }
                    }
                }
            }
            else
            {
                // With the position page hidden, every position name is saved whether selected or
                // not. For example, six positions store all six names, so no position is filtered
                // out.
                for (int i = 0; i < container.m_posList.numItems; i++)
                {
                    GButton btn = container.m_posList.GetChildAt(i) as GButton;
                    if (posStr != "")
                    {
                        posStr += $",{btn.name}";
                    }
                    else
                    {
                        posStr += btn.name;
                    }
                }
            }

            LocalDB.GetInstance().SetString(BagTidyConst.equipTidyPos, posStr);

            string qualityStr = "";
            // The quality list is walked by numChildren, while the other lists use numItems.
            for (int i = 0; i < container.m_qualityList.numChildren; i++)
            {
                GButton btn = container.m_qualityList.GetChildAt(i) as GButton;
                if (btn.selected)
                {
                    if (qualityStr != "")
                    {
                        qualityStr += $",{btn.name}";
                    }
                    else
                    {
                        qualityStr += btn.name;
                    }
                }
            }

            LocalDB.GetInstance().SetString(BagTidyConst.equipTidyQualitys, qualityStr);

            string lvStr = "";
            for (int i = 0; i < container.m_lvList.numItems; i++)
            {
                GButton btn = container.m_lvList.GetChildAt(i) as GButton;
                if (btn.selected)
                {
                    if (lvStr != "")
                    {
                        lvStr += $",{btn.name}";
                    }
                    else
                    {
                        lvStr += btn.name;
                    }
                }
            }

            LocalDB.GetInstance().SetString(BagTidyConst.equipTidyLvs, lvStr);

            string intensifyLvStr = "";
            for (int i = 0; i < container.m_intensifyLvList.numItems; i++)
            {
                GButton btn = container.m_intensifyLvList.GetChildAt(i) as GButton;
                if (btn.selected)
                {
                    if (intensifyLvStr != "")
                    {
                        intensifyLvStr += $",{btn.name}";
                    }
                    else
                    {
                        intensifyLvStr += btn.name;
                    }
                }
            }

            LocalDB.GetInstance().SetString(BagTidyConst.equipTidyIntensifyLvs, intensifyLvStr);
            // Sent only after every key has been written, so the auto-tidy notification comes
            // after the new filter values are stored.
            Mvc.Send(NC.Equip_AutoTidy, null);
        }
    }
}
