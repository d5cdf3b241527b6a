/*
 * A FairyGUI filter panel for an equipment list, where suits, one main attribute and two
 * sub-attributes are picked, plus sort order and two toggles. OnOpen takes an Arg and InitData
 * copies its state onto the lists and buttons. Init must have run first, since it creates the
 * container. The m_showType controller drives the work: switching to index 0 reads list selections
 * back into _arg, and switching to 1 re-filters _arg.equipModels and refreshes per-suit counts.
 * OnCloseScreen stores sort and toggle state, sends _arg through Mvc.Send and closes. The handlers
 * share no state except _arg and the container's widgets.
 */
namespace game
{
    using System;
    using System.Collections.Generic;
    using com.fentavan.mvc;
    using FairyGUI;
    using game.fairy;
    using game.ui.EquipFitter;

    public class EquipFitterScreenView : FairyBaseView<UI_EquipFitterScreenView, object, object>
    {
        /// <summary>
        /// Filter state shared by every handler. It is assigned only in OnOpen from a non-null
        /// param, so handlers that read it depend on OnOpen having received an Arg.
        /// </summary>
        private Arg _arg;

        public static readonly string Name = typeof(EquipFitterScreenView).FullName;

        /// <summary>
        /// When set, this delegate runs after resPath, lv and layer are assigned, so it sees and
        /// can change those values. Unlike the method hotfixes, it does not skip the constructor
        /// body.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public EquipFitterScreenView()
        {
            this.resPath = "ui/EquipFitter";
            this.lv = com.fentavan.mvc.MvcConst.View_Lv_3;
            this.layer = com.fentavan.mvc.MvcConst.Windows_Layer;
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            hotfix?.Invoke(this);
        }

        /// <summary>
        /// Every static delegate field below works the same way: when it is non-null, its method
        /// invokes it with this and the method's arguments, then returns without running the C#
        /// body.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Init;

        public override void Init()
        {
            XLua.__XLua_Gen_Delegate0 hotfix = __Hotfix0_Init;
            if (hotfix != null)
            {
                hotfix.Invoke(this);
                return;
            }

            // Binding runs before CreateInstance, which builds the container whose typed members
            // (m_suitBtn, m_leftSuitList and so on) every handler below reaches through
            // this.container.
            EquipFitterBinder.BindAll();

            this.InitContainer(UI_EquipFitterScreenView.CreateInstance());
            // mask1 and the close button both lead to OnCloseScreen, which saves state and sends
            // _arg. mask2 only sets showType back to 0.
            this.container.m_mask1.onClick.Add(new EventCallback1(this.OnCloseScreen));
            this.container.m_mask2.onClick.Add(new EventCallback1(this.OnChangeShowType0));

            this.container.m_closeBtn.onClick.Add(new EventCallback1(this.OnCloseScreen));

            // Selections are read into _arg only when this controller changes to index 0, not when
            // list items are clicked.
            this.container.m_showType.onChanged.Add(new EventCallback1(this.OnChangeShowType));
            this.container.m_allBtn.onClick.Add(new EventCallback1(this.OnSelectAll));
            // Assigning numItems on this list later calls SuitIconListRenderer once for each
            // index.
            this.container.m_suitBtn.m_iconList.itemRenderer = new ListItemRenderer(this.SuitIconListRenderer);

            // Each group pairs an all button with its lists. The all button clears the lists'
            // selections, and clicking a list item unselects the all button.
            this.container.m_allSuitBtn.onClick.Add(new EventCallback1(this.OnClickAllSuitBtn));
            this.container.m_leftSuitList.onClickItem.Add(new EventCallback1(this.OnClickLeftSuitItem));
            this.container.m_middleSuitList.onClickItem.Add(new EventCallback1(this.OnClickMiddleSuitItem));
            this.container.m_rightSuitList.onClickItem.Add(new EventCallback1(this.OnClickRightSuitItem));

            this.container.m_allMainAttrBtn.onClick.Add(new EventCallback1(this.OnClickAllMainAttrBtn));
            this.container.m_leftMainAttrList.onClickItem.Add(new EventCallback1(this.OnClickLeftMainAttrItem));
            this.container.m_rightMainAttrList.onClickItem.Add(new EventCallback1(this.OnClickRightMainAttrItem));

            this.container.m_allAddAttrBtn1.onClick.Add(new EventCallback1(this.OnClickAllAddAttrBtn1));
            this.container.m_leftAddAttrList1.onClickItem.Add(new EventCallback1(this.OnClickLeftAddAttrItem1));
            this.container.m_rightAddAttrList1.onClickItem.Add(new EventCallback1(this.OnClickRightAddAttrItem1));

            this.container.m_allAddAttrBtn2.onClick.Add(new EventCallback1(this.OnClickAllAddAttrBtn2));
            this.container.m_leftAddAttrList2.onClickItem.Add(new EventCallback1(this.OnClickLeftAddAttrItem2));
            this.container.m_rightAddAttrList2.onClickItem.Add(new EventCallback1(this.OnClickRightAddAttrItem2));
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_OnSelectAll;

        private void OnSelectAll(EventContext context)
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_OnSelectAll;
            if (hotfix != null)
            {
                hotfix.Invoke(this, context);
                return;
            }

            // Clears the stored filter and the list selections, then lets InitData redraw from
            // it. InitData only sets buttons to selected and never clears them.
            this.container.m_leftSuitList.selectedIndex = this.container.m_middleSuitList.selectedIndex = this.container.m_rightSuitList.selectedIndex = -1;
            this.container.m_leftMainAttrList.selectedIndex = this.container.m_rightMainAttrList.selectedIndex = -1;
            this.container.m_leftAddAttrList1.selectedIndex = this.container.m_rightAddAttrList1.selectedIndex = -1;
            this.container.m_leftAddAttrList2.selectedIndex = this.container.m_rightAddAttrList2.selectedIndex = -1;
            // An empty suitIds and a zero attribute id are the no-filter values that InitData
            // tests. With all four cleared, InitData turns allBtn and each group's all button on.
            this._arg.suitIds.Clear();
            this._arg.mainAttrId = 0;
            this._arg.addAttrId1 = 0;
            this._arg.addAttrId2 = 0;

            this.InitData();
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_OnChangeShowType0;

        private void OnChangeShowType0(EventContext context)
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_OnChangeShowType0;
            if (hotfix != null)
            {
                hotfix.Invoke(this, context);
                return;
            }

            // 点击外部，退出
            this.container.m_showType.selectedIndex = 0;
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_OnClickAllSuitBtn;

        private void OnClickAllSuitBtn(EventContext context)
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_OnClickAllSuitBtn;
            if (hotfix != null)
            {
                hotfix.Invoke(this, context);
                return;
            }

            // Only the visible selections are cleared here. _arg.suitIds keeps its old ids until
            // showType changes to 0 and OnChangeShowType rebuilds it from the lists.
            this.container.m_leftSuitList.selectedIndex = this.container.m_middleSuitList.selectedIndex = this.container.m_rightSuitList.selectedIndex = -1;
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_OnClickLeftSuitItem;

        private void OnClickLeftSuitItem(EventContext context)
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_OnClickLeftSuitItem;
            if (hotfix != null)
            {
                hotfix.Invoke(this, context);
                return;
            }

            // The other two suit lists keep their selections, so suits from all three lists can be
            // picked together. Only the all button is turned off.
            this.container.m_allSuitBtn.selected = false;
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_OnClickMiddleSuitItem;

        private void OnClickMiddleSuitItem(EventContext context)
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_OnClickMiddleSuitItem;
            if (hotfix != null)
            {
                hotfix.Invoke(this, context);
                return;
            }

            // Behaves like the left suit handler: picks in the other suit lists stay.
            this.container.m_allSuitBtn.selected = false;
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_OnClickRightSuitItem;

        private void OnClickRightSuitItem(EventContext context)
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_OnClickRightSuitItem;
            if (hotfix != null)
            {
                hotfix.Invoke(this, context);
                return;
            }

            // Behaves like the left suit handler: picks in the other suit lists stay.
            this.container.m_allSuitBtn.selected = false;
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_OnClickAllMainAttrBtn;

        private void OnClickAllMainAttrBtn(EventContext context)
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_OnClickAllMainAttrBtn;
            if (hotfix != null)
            {
                hotfix.Invoke(this, context);
                return;
            }

            // Clears both main attribute lists. _arg.mainAttrId is rewritten only when showType
            // changes to 0.
            this.container.m_leftMainAttrList.selectedIndex = this.container.m_rightMainAttrList.selectedIndex = -1;
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_OnClickLeftMainAttrItem;

        private void OnClickLeftMainAttrItem(EventContext context)
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_OnClickLeftMainAttrItem;
            if (hotfix != null)
            {
                hotfix.Invoke(this, context);
                return;
            }

            this.container.m_allMainAttrBtn.selected = false;
            // Clearing the opposite list keeps at most one main attribute picked across the two
            // lists. OnChangeShowType relies on that when it reads a single id.
            this.container.m_rightMainAttrList.selectedIndex = -1;
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_OnClickRightMainAttrItem;

        private void OnClickRightMainAttrItem(EventContext context)
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_OnClickRightMainAttrItem;
            if (hotfix != null)
            {
                hotfix.Invoke(this, context);
                return;
            }

            this.container.m_allMainAttrBtn.selected = false;
            // Mirrors the left handler, so a pick on the right drops any pick on the left.
            this.container.m_leftMainAttrList.selectedIndex = -1;
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_OnClickAllAddAttrBtn1;

        private void OnClickAllAddAttrBtn1(EventContext context)
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_OnClickAllAddAttrBtn1;
            if (hotfix != null)
            {
                hotfix.Invoke(this, context);
                return;
            }

            // Clears both first sub-attribute lists. addAttrId1 changes only when showType changes
            // to 0.
            this.container.m_leftAddAttrList1.selectedIndex = this.container.m_rightAddAttrList1.selectedIndex = -1;
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_OnClickLeftAddAttrItem1;

        private void OnClickLeftAddAttrItem1(EventContext context)
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_OnClickLeftAddAttrItem1;
            if (hotfix != null)
            {
                hotfix.Invoke(this, context);
                return;
            }

            this.container.m_allAddAttrBtn1.selected = false;
            // Keeps at most one first sub-attribute picked across the left and right lists.
            this.container.m_rightAddAttrList1.selectedIndex = -1;
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_OnClickRightAddAttrItem1;

        private void OnClickRightAddAttrItem1(EventContext context)
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_OnClickRightAddAttrItem1;
            if (hotfix != null)
            {
                hotfix.Invoke(this, context);
                return;
            }

            this.container.m_allAddAttrBtn1.selected = false;
            // Mirrors the left handler for the first sub-attribute.
            this.container.m_leftAddAttrList1.selectedIndex = -1;
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_OnClickAllAddAttrBtn2;

        private void OnClickAllAddAttrBtn2(EventContext context)
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_OnClickAllAddAttrBtn2;
            if (hotfix != null)
            {
                hotfix.Invoke(this, context);
                return;
            }

            // Clears both second sub-attribute lists. addAttrId2 changes only when showType
            // changes to 0.
            this.container.m_leftAddAttrList2.selectedIndex = this.container.m_rightAddAttrList2.selectedIndex = -1;
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_OnClickLeftAddAttrItem2;

        private void OnClickLeftAddAttrItem2(EventContext context)
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_OnClickLeftAddAttrItem2;
            if (hotfix != null)
            {
                hotfix.Invoke(this, context);
                return;
            }

            this.container.m_allAddAttrBtn2.selected = false;
            // Keeps at most one second sub-attribute picked across the left and right lists.
            this.container.m_rightAddAttrList2.selectedIndex = -1;
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_OnClickRightAddAttrItem2;

        private void OnClickRightAddAttrItem2(EventContext context)
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_OnClickRightAddAttrItem2;
            if (hotfix != null)
            {
                hotfix.Invoke(this, context);
                return;
            }

            this.container.m_allAddAttrBtn2.selected = false;
            // Mirrors the left handler for the second sub-attribute.
            this.container.m_leftAddAttrList2.selectedIndex = -1;
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_OnCloseScreen;

        private void OnCloseScreen(EventContext context)
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_OnCloseScreen;
            if (hotfix != null)
            {
                hotfix.Invoke(this, context);
                return;
            }

            // The sort list's selected index becomes sortType. orderType is 1 when the sort button
            // inside that selected entry is selected, else 0. For example, entry 2 picked with its
            // button on gives sortType 2 and orderType 1.
            this._arg.sortType = this.container.m_sortList.selectedIndex;
            this._arg.orderType = FairyILRObject.Cast<UI_SortTypeBtn>(this.container.m_sortList.GetChildAt(this.container.m_sortList.selectedIndex)).m_sortBtn.selected ? 1 : 0;
            this._arg.isConcealWear = this.container.m_concealWearBtn.selected;
            this._arg.isShowDetail = this.container.m_showDetailBtn.selected;
            // The message is sent before Close, so listeners get _arg while this view is still
            // open. Suit and attribute ids in _arg are whatever OnChangeShowType last stored.
            Mvc.Send(NC.EquipFitter_CloseScreen, this._arg);
            this.Close();
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_OnOpen;

        public override void OnOpen(object param)
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_OnOpen;
            if (hotfix != null)
            {
                hotfix.Invoke(this, param);
                return;
            }

            // A null param leaves _arg and every widget as they were. Otherwise param is cast to
            // Arg and drawn at once.
            if (param != null)
            {
                this._arg = (Arg)param;
                this.InitData();
            }
        }

        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_InitData;

        private void InitData()
        {
            XLua.__XLua_Gen_Delegate0 hotfix = __Hotfix0_InitData;
            if (hotfix != null)
            {
                hotfix.Invoke(this);
                return;
            }

            // allBtn is on only when all four filters are empty. For example, no suits, mainAttrId
            // 0, addAttrId1 0 and addAttrId2 3 leaves it off.
            this.container.m_allBtn.selected = this._arg.suitIds.Count == 0 && this._arg.mainAttrId == 0 && this._arg.addAttrId1 == 0 && this._arg.addAttrId2 == 0;

            // sortType is used directly as a child index of the sort list. Only orderType 1 turns
            // on that entry's sort button; any other value turns it off.
            this.container.m_sortList.selectedIndex = this._arg.sortType;
            FairyILRObject.Cast<UI_SortTypeBtn>(this.container.m_sortList.GetChildAt(this._arg.sortType)).m_sortBtn.selected = this._arg.orderType == 1;
            this.container.m_concealWearBtn.selected = this._arg.isConcealWear;
            this.container.m_showDetailBtn.selected = this._arg.isShowDetail;

            // suitNames is rebuilt from button titles in list order (left, middle, right), not in
            // suitIds order. Ids with no matching button add no name.
            this._arg.suitNames.Clear();
            if (this._arg.suitIds.Count == 0)
            {
                this.container.m_suitBtn.m_isPick.selectedIndex = 0;
                this.container.m_allSuitBtn.selected = true;
            }
            else
            {
                this.container.m_suitBtn.m_isPick.selectedIndex = 1;
                this.container.m_allSuitBtn.selected = false;
                // Each suit button's name holds its suit id as text, which Convert.ToInt32 parses
                // for the lookup in suitIds.
                for (int i = 0; i < this.container.m_leftSuitList.numItems; i++)
                {
                    UI_ScreenSuitBtn btn = FairyILRObject.Cast<UI_ScreenSuitBtn>(this.container.m_leftSuitList.GetChildAt(i));
                    int suitId = Convert.ToInt32(btn.name);
                    if (this._arg.suitIds.Contains(suitId))
                    {
                        btn.selected = true;
                        this._arg.suitNames.Add(Convert.ToString(btn.title));
                    }
                }
                for (int i = 0; i < this.container.m_middleSuitList.numItems; i++)
                {
                    UI_ScreenSuitBtn btn = FairyILRObject.Cast<UI_ScreenSuitBtn>(this.container.m_middleSuitList.GetChildAt(i));
                    int suitId = Convert.ToInt32(btn.name);
                    if (this._arg.suitIds.Contains(suitId))
                    {
                        btn.selected = true;
                        this._arg.suitNames.Add(Convert.ToString(btn.title));
                    }
                }
                for (int i = 0; i < this.container.m_rightSuitList.numItems; i++)
                {
                    UI_ScreenSuitBtn btn = FairyILRObject.Cast<UI_ScreenSuitBtn>(this.container.m_rightSuitList.GetChildAt(i));
                    int suitId = Convert.ToInt32(btn.name);
                    if (this._arg.suitIds.Contains(suitId))
                    {
                        btn.selected = true;
                        this._arg.suitNames.Add(Convert.ToString(btn.title));
                    }
                }

                // Runs SuitIconListRenderer once per suit id. It must come after the checks above
                // because the renderer reads suitIds by index.
                this.container.m_suitBtn.m_iconList.numItems = this._arg.suitIds.Count;
            }

            // Zero means no main attribute filter: the summary button shows its unpicked state and
            // the all button is on.
            if (this._arg.mainAttrId == 0)
            {
                this.container.m_mainAttrBtn.m_isPick.selectedIndex = 0;
                this.container.m_allMainAttrBtn.selected = true;
            }
            else
            {
                this.container.m_mainAttrBtn.m_isPick.selectedIndex = 1;
                // The summary button's icon is chosen by GetAttrIcon, which treats a few ids
                // specially.
                this.container.m_mainAttrBtn.icon = this.GetAttrIcon(this._arg.mainAttrId);
                this.container.m_allMainAttrBtn.selected = false;
                // Both main attribute lists are scanned, since the picked id may sit in either
                // one.
                for (int i = 0; i < this.container.m_leftMainAttrList.numItems; i++)
                {
                    UI_ScreenAttrBtn btn = FairyILRObject.Cast<UI_ScreenAttrBtn>(this.container.m_leftMainAttrList.GetChildAt(i));
                    int attrId = Convert.ToInt32(btn.name);
                    if (this._arg.mainAttrId == attrId)
                    {
                        btn.selected = true;
                    }
                }
                for (int i = 0; i < this.container.m_rightMainAttrList.numItems; i++)
                {
                    UI_ScreenAttrBtn btn = FairyILRObject.Cast<UI_ScreenAttrBtn>(this.container.m_rightMainAttrList.GetChildAt(i));
                    int attrId = Convert.ToInt32(btn.name);
                    if (this._arg.mainAttrId == attrId)
                    {
                        btn.selected = true;
                    }
                }
                // This title is set only on the picked path. The unpicked path leaves the title as
                // it was.
                this.container.m_mainAttrBtn.m_titlePick.text = "主属性";
            }

            // The first sub-attribute slot repeats the main attribute logic with addAttrId1, its
            // own two lists and its own all button.
            if (this._arg.addAttrId1 == 0)
            {
                this.container.m_addAttrBtn1.m_isPick.selectedIndex = 0;
                this.container.m_allAddAttrBtn1.selected = true;
            }
            else
            {
                this.container.m_addAttrBtn1.m_isPick.selectedIndex = 1;
                this.container.m_addAttrBtn1.icon = this.GetAttrIcon(this._arg.addAttrId1);
                this.container.m_allAddAttrBtn1.selected = false;
                for (int i = 0; i < this.container.m_leftAddAttrList1.numItems; i++)
                {
                    UI_ScreenAttrBtn btn = FairyILRObject.Cast<UI_ScreenAttrBtn>(this.container.m_leftAddAttrList1.GetChildAt(i));
                    int attrId = Convert.ToInt32(btn.name);
                    if (this._arg.addAttrId1 == attrId)
                    {
                        btn.selected = true;
                    }
                }
                for (int i = 0; i < this.container.m_rightAddAttrList1.numItems; i++)
                {
                    UI_ScreenAttrBtn btn = FairyILRObject.Cast<UI_ScreenAttrBtn>(this.container.m_rightAddAttrList1.GetChildAt(i));
                    int attrId = Convert.ToInt32(btn.name);
                    if (this._arg.addAttrId1 == attrId)
                    {
                        btn.selected = true;
                    }
                }
                this.container.m_addAttrBtn1.m_titlePick.text = "副属性";
            }

            // The second sub-attribute slot repeats the same logic with addAttrId2 and its own
            // widgets.
            if (this._arg.addAttrId2 == 0)
            {
                this.container.m_addAttrBtn2.m_isPick.selectedIndex = 0;
                this.container.m_allAddAttrBtn2.selected = true;
            }
            else
            {
                this.container.m_addAttrBtn2.m_isPick.selectedIndex = 1;
                this.container.m_addAttrBtn2.icon = this.GetAttrIcon(this._arg.addAttrId2);
                this.container.m_allAddAttrBtn2.selected = false;
                for (int i = 0; i < this.container.m_leftAddAttrList2.numItems; i++)
                {
                    UI_ScreenAttrBtn btn = FairyILRObject.Cast<UI_ScreenAttrBtn>(this.container.m_leftAddAttrList2.GetChildAt(i));
                    int attrId = Convert.ToInt32(btn.name);
                    if (this._arg.addAttrId2 == attrId)
                    {
                        btn.selected = true;
                    }
                }
                for (int i = 0; i < this.container.m_rightAddAttrList2.numItems; i++)
                {
                    UI_ScreenAttrBtn btn = FairyILRObject.Cast<UI_ScreenAttrBtn>(this.container.m_rightAddAttrList2.GetChildAt(i));
                    int attrId = Convert.ToInt32(btn.name);
                    if (this._arg.addAttrId2 == attrId)
                    {
                        btn.selected = true;
                    }
                }
                this.container.m_addAttrBtn2.m_titlePick.text = "副属性";
            }
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_OnChangeShowType;

        private void OnChangeShowType(EventContext context)
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_OnChangeShowType;
            if (hotfix != null)
            {
                hotfix.Invoke(this, context);
                return;
            }

            // Index 0 rebuilds every filter in _arg from the widgets. Each group is first reset to
            // empty or 0, so a group whose all button is on ends as no filter.
            if (this.container.m_showType.selectedIndex == 0)
            {
                this._arg.suitIds.Clear();
                this._arg.suitNames.Clear();
                if (!this.container.m_allSuitBtn.selected)
                {
                    // A selectedIndex of -1 means nothing is picked in that list, so its buttons
                    // are skipped. Otherwise every selected button is gathered, allowing several
                    // per list. For example, suits 3 and 5 on the left and 9 on the right give
                    // suitIds [3, 5, 9].
                    if (this.container.m_leftSuitList.selectedIndex != -1)
                    {
                        for (int i = 0; i < this.container.m_leftSuitList.numItems; i++)
                        {
                            UI_ScreenSuitBtn btn = FairyILRObject.Cast<UI_ScreenSuitBtn>(this.container.m_leftSuitList.GetChildAt(i));
                            if (btn.selected)
                            {
                                this._arg.suitIds.Add(Convert.ToInt32(btn.name));
                                this._arg.suitNames.Add(Convert.ToString(btn.title));
                            }
                        }
                    }
                    if (this.container.m_middleSuitList.selectedIndex != -1)
                    {
                        for (int i = 0; i < this.container.m_middleSuitList.numItems; i++)
                        {
                            UI_ScreenSuitBtn btn = FairyILRObject.Cast<UI_ScreenSuitBtn>(this.container.m_middleSuitList.GetChildAt(i));
                            if (btn.selected)
                            {
                                this._arg.suitIds.Add(Convert.ToInt32(btn.name));
                                this._arg.suitNames.Add(Convert.ToString(btn.title));
                            }
                        }
                    }
                    if (this.container.m_rightSuitList.selectedIndex != -1)
                    {
                        for (int i = 0; i < this.container.m_rightSuitList.numItems; i++)
                        {
                            UI_ScreenSuitBtn btn = FairyILRObject.Cast<UI_ScreenSuitBtn>(this.container.m_rightSuitList.GetChildAt(i));
                            if (btn.selected)
                            {
                                this._arg.suitIds.Add(Convert.ToInt32(btn.name));
                                this._arg.suitNames.Add(Convert.ToString(btn.title));
                            }
                        }
                    }
                    // Redraws the summary icons from the new suitIds and marks the suit summary as
                    // picked.
                    this.container.m_suitBtn.m_iconList.numItems = this._arg.suitIds.Count;
                    this.container.m_suitBtn.m_isPick.selectedIndex = 1;
                }
                else
                {
                    // With the all button on, suitIds stays empty and the summary shows its
                    // unpicked state.
                    this.container.m_suitBtn.m_isPick.selectedIndex = 0;
                }

                this._arg.mainAttrId = 0;
                if (!this.container.m_allMainAttrBtn.selected)
                {
                    // The right list is read after the left, so the right id would win if both had
                    // a selection. The item handlers clear the opposite list, so normally only one
                    // of these blocks runs.
                    if (this.container.m_leftMainAttrList.selectedIndex != -1)
                    {
                        int i = this.container.m_leftMainAttrList.selectedIndex;
                        UI_ScreenAttrBtn btn = FairyILRObject.Cast<UI_ScreenAttrBtn>(this.container.m_leftMainAttrList.GetChildAt(i));
                        this._arg.mainAttrId = Convert.ToInt32(btn.name);
                    }
                    if (this.container.m_rightMainAttrList.selectedIndex != -1)
                    {
                        int i = this.container.m_rightMainAttrList.selectedIndex;
                        UI_ScreenAttrBtn btn = FairyILRObject.Cast<UI_ScreenAttrBtn>(this.container.m_rightMainAttrList.GetChildAt(i));
                        this._arg.mainAttrId = Convert.ToInt32(btn.name);
                    }
                    this.container.m_mainAttrBtn.m_isPick.selectedIndex = 1;
                    // The icon and title are refreshed from the id just read, matching what
                    // InitData draws for the same id.
                    this.container.m_mainAttrBtn.icon = this.GetAttrIcon(this._arg.mainAttrId);
                    this.container.m_mainAttrBtn.m_titlePick.text = "主属性";
                }
                else
                {
                    this.container.m_mainAttrBtn.m_isPick.selectedIndex = 0;
                }

                // Same steps as the main attribute, for the first sub-attribute lists and
                // addAttrId1.
                this._arg.addAttrId1 = 0;
                if (!this.container.m_allAddAttrBtn1.selected)
                {
                    if (this.container.m_leftAddAttrList1.selectedIndex != -1)
                    {
                        int i = this.container.m_leftAddAttrList1.selectedIndex;
                        UI_ScreenAttrBtn btn = FairyILRObject.Cast<UI_ScreenAttrBtn>(this.container.m_leftAddAttrList1.GetChildAt(i));
                        this._arg.addAttrId1 = Convert.ToInt32(btn.name);
                    }
                    if (this.container.m_rightAddAttrList1.selectedIndex != -1)
                    {
                        int i = this.container.m_rightAddAttrList1.selectedIndex;
                        UI_ScreenAttrBtn btn = FairyILRObject.Cast<UI_ScreenAttrBtn>(this.container.m_rightAddAttrList1.GetChildAt(i));
                        this._arg.addAttrId1 = Convert.ToInt32(btn.name);
                    }
                    this.container.m_addAttrBtn1.m_isPick.selectedIndex = 1;
                    this.container.m_addAttrBtn1.icon = this.GetAttrIcon(this._arg.addAttrId1);
                    this.container.m_addAttrBtn1.m_titlePick.text = "副属性";
                }
                else
                {
                    this.container.m_addAttrBtn1.m_isPick.selectedIndex = 0;
                }

                // Same steps as the main attribute, for the second sub-attribute lists and
                // addAttrId2.
                this._arg.addAttrId2 = 0;
                if (!this.container.m_allAddAttrBtn2.selected)
                {
                    if (this.container.m_leftAddAttrList2.selectedIndex != -1)
                    {
                        int i = this.container.m_leftAddAttrList2.selectedIndex;
                        UI_ScreenAttrBtn btn = FairyILRObject.Cast<UI_ScreenAttrBtn>(this.container.m_leftAddAttrList2.GetChildAt(i));
                        this._arg.addAttrId2 = Convert.ToInt32(btn.name);
                    }
                    if (this.container.m_rightAddAttrList2.selectedIndex != -1)
                    {
                        int i = this.container.m_rightAddAttrList2.selectedIndex;
                        UI_ScreenAttrBtn btn = FairyILRObject.Cast<UI_ScreenAttrBtn>(this.container.m_rightAddAttrList2.GetChildAt(i));
                        this._arg.addAttrId2 = Convert.ToInt32(btn.name);
                    }
                    this.container.m_addAttrBtn2.m_isPick.selectedIndex = 1;
                    this.container.m_addAttrBtn2.icon = this.GetAttrIcon(this._arg.addAttrId2);
                    this.container.m_addAttrBtn2.m_titlePick.text = "副属性";
                }
                else
                {
                    this.container.m_addAttrBtn2.m_isPick.selectedIndex = 0;
                }
            }
            else if (this.container.m_showType.selectedIndex == 1)
            {
                // 筛选
                if (this._arg != null)
                {
                    // equipModels is replaced by the FitterScreen result, called with an empty
                    // suit list and 0 for each attribute id. The counts below are taken from that
                    // stored result.
                    this._arg.equipModels = DB.NewEquipDB.FitterScreen(this._arg.equipModels, new List<int>(), 0, 0, 0);
                }
                if (this._arg == null)
                {
                    return;
                }
                // Each suit button's count label shows what GetEquipNumBySuit returns for its id
                // over the stored models. All three suit lists are refreshed the same way.
                for (int i = 0; i < this.container.m_leftSuitList.numItems; i++)
                {
                    UI_ScreenSuitBtn btn = FairyILRObject.Cast<UI_ScreenSuitBtn>(this.container.m_leftSuitList.GetChildAt(i));
                    int suitId = Convert.ToInt32(btn.name);
                    // A null _arg returns before these counts are taken.
                    int num = DB.NewEquipDB.GetEquipNumBySuit(this._arg.equipModels, suitId);
                    btn.m_suitNum.text = num.ToString();
                }
                for (int i = 0; i < this.container.m_middleSuitList.numItems; i++)
                {
                    UI_ScreenSuitBtn btn = FairyILRObject.Cast<UI_ScreenSuitBtn>(this.container.m_middleSuitList.GetChildAt(i));
                    int suitId = Convert.ToInt32(btn.name);
                    int num = DB.NewEquipDB.GetEquipNumBySuit(this._arg.equipModels, suitId);
                    btn.m_suitNum.text = num.ToString();
                }
                for (int i = 0; i < this.container.m_rightSuitList.numItems; i++)
                {
                    UI_ScreenSuitBtn btn = FairyILRObject.Cast<UI_ScreenSuitBtn>(this.container.m_rightSuitList.GetChildAt(i));
                    int suitId = Convert.ToInt32(btn.name);
                    int num = DB.NewEquipDB.GetEquipNumBySuit(this._arg.equipModels, suitId);
                    btn.m_suitNum.text = num.ToString();
                }
            }
        }

        private static XLua.__XLua_Gen_Delegate324 __Hotfix0_SuitIconListRenderer;

        private void SuitIconListRenderer(int index, GObject item)
        {
            XLua.__XLua_Gen_Delegate324 hotfix = __Hotfix0_SuitIconListRenderer;
            if (hotfix != null)
            {
                hotfix.Invoke(this, index, item);
                return;
            }

            UI_SuitIcon icon = FairyILRObject.Cast<UI_SuitIcon>(item);
            // At most five icons are shown before an ellipsis. With 6 or fewer suits every index
            // gets its icon. With more, indexes 0 to 4 get icons, index 5 is blank and sets "...",
            // and later indexes stay blank. For example, 8 suits draw icons at 0 to 4, "..." at 5,
            // and nothing at 6 and 7.
            if (this._arg.suitIds.Count <= 6 || (this._arg.suitIds.Count > 6 && index < 5))
            {
                icon.m_suitIcon.url = UICommonUtils.GetEquipSuitUrl(this._arg.suitIds[index]);
                // The ellipsis label is shared by every item, so the outcome depends on index 5
                // being rendered after indexes 0 to 4, which clear it here.
                this.container.m_suitBtn.m_ellipsis.text = "";
            }
            else if (this._arg.suitIds.Count > 6 && index == 5)
            {
                icon.m_suitIcon.url = "";
                this.container.m_suitBtn.m_ellipsis.text = "...";
            }
            else
            {
                icon.m_suitIcon.url = "";
            }
        }

        private static XLua.__XLua_Gen_Delegate131 __Hotfix0_GetAttrIcon;

        private string GetAttrIcon(int attrId)
        {
            XLua.__XLua_Gen_Delegate131 hotfix = __Hotfix0_GetAttrIcon;
            if (hotfix != null)
            {
                return hotfix.Invoke(this, attrId);
            }

            // Ids 101, 111 and 121 take the icon name from their GetXQAttrData row with "bfb"
            // appended and look that up. Every other id goes straight to the url helper.
            switch (attrId)
            {
                case 101:
                case 111:
                case 121:
                    return UICommonUtils.GetNewAttrIconUrlLight(TableManager.GetXQAttrData(attrId).icon + "bfb");
                default:
                    return UICommonUtils.GetNewAttrIconUrlLight(attrId);
            }
        }

        /// <summary>
        /// Filter and sort state passed in through OnOpen and sent out on close. A zero attribute
        /// id or an empty suitIds means no filter for that group.
        /// </summary>
        public class Arg
        {
            public int showType; // 筛选类型
            /// <summary>
            /// Child index into m_sortList, read and written as-is.
            /// </summary>
            public int sortType;
            /// <summary>
            /// 1 when the selected sort entry's button is on, otherwise 0.
            /// </summary>
            public int orderType;
            public bool isConcealWear;
            public bool isShowDetail;
            public List<int> suitIds;
            public List<string> suitNames;
            public int mainAttrId;
            public string mainAttrName;
            public int addAttrId1;
            public string addAttrName;
            public int addAttrId2;
            public string addAttrName2;
            /// <summary>
            /// Replaced by the FitterScreen result each time showType changes to 1.
            /// </summary>
            public List<NewEquipModel> equipModels;

            private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

            public Arg()
            {
                // Both lists start empty, so InitData and the handlers can call Count, Clear,
                // Contains and Add without null checks.
                this.suitIds = new List<int>();
                this.suitNames = new List<string>();
                XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
                hotfix?.Invoke(this);
            }
        }
    }
}
