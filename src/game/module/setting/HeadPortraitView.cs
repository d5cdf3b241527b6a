/*
 * Lists hero head portraits for choosing the player's avatar: five built-in heads with ids 1 to 5,
 * plus every hero in MainDB.heroList, reordered so that usable heads come first. Each list cell
 * shows its head, and heads that are neither owned nor among ids 1 to 5 get a mask and a lock.
 * Clicking a head sends an AvatarSetting request with its id. The S_AvatarSetting reply updates
 * the stored avatar id, sends Head_Portrait_Close with a value that shows whether the id changed,
 * and closes the view.
 */
using System;
using System.Collections.Generic;
using com.fentavan.mvc;
using FairyGUI;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.Tips;
using Script;


namespace game.module.setting
{
    public class HeadPortraitView : FairyBaseView<UI_HeadPortraitView, object, object>
    {
        public HeadPortraitView()
        {
            resPath = "ui/Tips";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_3;
        }

        public static readonly string Name = typeof(HeadPortraitView).FullName;

        private List<XqHeroRoleBean> heroAllList = new List<XqHeroRoleBean>();
        private List<XqHeroRoleBean> isHaveHeadList = new List<XqHeroRoleBean>();
        private string heroId;
        private AvatarSettingResponse response;

        public override void Init()
        {
            TipsBinder.BindAll();
            InitContainer(UI_HeadPortraitView.CreateInstance());

            InitData();
            btnOnClick();

            onCmd(CmdConst.S_AvatarSetting, S_AvatarSetting);
        }

        private void InitData()
        {
            // Ids 1 to 5 are added as bare beans and always pass the usable check below, so they
            // can be picked without owning a matching hero.
            for (int i = 1; i <= 5; i++)
            {
                XqHeroRoleBean bean = new XqHeroRoleBean();
                bean.id = i;
                heroAllList.Add(bean);
            }
            heroAllList.AddRange(DB.MainDB.heroList);
            for (int i = 0; i < heroAllList.Count; i++)
            {
                if (DB.NewHeroDB.IsHaveHeroByTid(heroAllList[i].id) || (heroAllList[i].id >= 1 && heroAllList[i].id <= 5))
                {
                    isHaveHeadList.Add(heroAllList[i]);
                }
            }
            // Usable heads are first removed and then each is inserted at index 0, which reverses
            // their order: usable A, B, C end up as C, B, A, ahead of all locked heads.
            for (int j = 0; j < isHaveHeadList.Count; j++)
            {
                XqHeroRoleBean temp = isHaveHeadList[j];
                if (heroAllList.Contains(temp))
                {
                    heroAllList.Remove(temp);
                }
            }
            for (int k = 0; k < isHaveHeadList.Count; k++)
            {
                XqHeroRoleBean tempBean = isHaveHeadList[k];
                heroAllList.Insert(0, tempBean);
            }
            container.m_heroHeadList.itemRenderer = itemRender;
            container.m_heroHeadList.numItems = heroAllList.Count;
        }

        //处理返回协议
        private void S_AvatarSetting(object data)
        {
            response = (AvatarSettingResponse)data;
            if (DB.MainDB.playerInfoStruct.avatarId != response.avatarId)
            {
                DB.MainDB.playerInfoStruct.avatarId = response.avatarId;
                // Listeners receive true only when the avatar id actually changed; an unchanged id
                // sends null instead.
                Mvc.Send(NC.Head_Portrait_Close, true);
            }
            else
            {
                Mvc.Send(NC.Head_Portrait_Close, null);
            }
            Close();
        }

        private void btnOnClick()
        {
            container.m_returnBtn.onClick.Add(close);
        }

        private void close()
        {
            Close();
        }

        private void itemRender(int index, GObject item)
        {
            UI_heroHeadItem heroHeadItem = FairyILRObject.Cast<UI_heroHeadItem>(item);
            XqHeroRoleBean bean = heroAllList[index];
            UICommonUtils.SetNewHeroHeadImg(heroHeadItem.m_heroIcon, bean.id);
            // A head is locked when it is not owned and its id is above 5. Locked heads lose touch
            // input, so clicking them sends no request.
            heroHeadItem.m_userMask.visible = !DB.NewHeroDB.IsHaveHeroByTid(bean.id) && bean.id > 5;
            heroHeadItem.m_lockIcon.visible = !DB.NewHeroDB.IsHaveHeroByTid(bean.id) && bean.id > 5;
            if (heroHeadItem.m_userMask.visible && heroHeadItem.m_lockIcon.visible)
            {
                heroHeadItem.m_heroIcon.touchable = false;
            }
            heroHeadItem.m_heroIcon.data = bean.id;
            heroHeadItem.m_heroIcon.onClick.Add(changeHeadIcon);
        }

        private void changeHeadIcon(EventContext context)
        {
            // Reads back the head id that itemRender stored in the icon's data.
            SocketRequests.AvatarSetting(Convert.ToInt32(((GObject)context.sender).data));
        }

    }
}
