/*
 * Lets the player choose a game server grouped by area. On open it fetches the area list over HTTP
 * once and caches it in the shared Session, then fills a left list of areas and a right list of
 * that area's servers. Picking an area swaps the server list, and picking a server stores it in
 * the Session, sends Select_Server and closes the view.
 */
using System.Collections.Generic;
using com.fentavan.mvc;
using game.fairy;
using LitJson;
using Script.game.httpProtocol;
using FairyGUI;
using game.ui.Register;
using UnityEngine;

namespace game.module.register
{
    public class ServerSelectView : FairyBaseView<UI_ServerSelectVIew, object, object>
    {
        public static readonly string Name = typeof(ServerSelectView).FullName;

        int selectedIndex = 0;

        private Session _session = Session.GetInstance();

        private List<AreaHttpData> areaList;

        List<ServerHttpData> serverList;
        /// <summary>
        /// Index of the area whose servers are shown when the view is built; reset to 0 after each
        /// fetch.
        /// </summary>
        private int selectAreaIndex = 0;
    
        public ServerSelectView()
        {
            resPath = "ui/Register";
            layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_3;
        }

        public override void Init()
        {
            InitContainer(UI_ServerSelectVIew.CreateInstance());
            showBgMaskCanClose(0.8f,0,0,750,1334);
            container.m_serverLeftList.itemRenderer = AreaServerRender;
            container.m_serviceAreaList.itemRenderer = ServiceRender;
        }

        public override void OnOpen(object param)
        {
            
            // The list is fetched only while the Session has none; later opens reuse the cached
            // areas.
            if (_session.areaList == null)
            {
                Http.Login(Main.ProjectConfig.ServerUrl + "server/server", _session.loginHttpData.token , GetResponse);
            }
            else
            {
                InitServerView();
            }
        }

        void GetResponse(string json)
        {
            GameLog.WenDebug("json:" + json);

                var response = JsonMapper.ToObject<HttpResponse<ServerListHttpData>>(json);
                if (response == null)
                {
                    Mvc.Open(MessagePopupView.Name, "请求http服务器列表失败");
                    return;
                }
                // Code 0 means success; any other code shows the server's error text in a popup
                // and leaves the cached list unset, so the next open fetches again.
                if (response.code == 0)
                {
                    _session.areaList = response.data.areas;
                    selectAreaIndex = 0;
                    InitServerView();
                    }
                else
                {
                    Mvc.Open(MessagePopupView.Name, response.error);
                }
        }
    

        void InitServerView()
        {
            areaList = _session.areaList;
            // Indexes into areaList, so it needs at least one area.
            serverList = areaList[selectAreaIndex].servers;
            container.m_serverLeftList.numItems = areaList.Count;
            container.m_serviceAreaList.numItems = serverList.Count;
        }

        /// <summary>
        /// 服务器区域 -程序
        /// </summary>
        void AreaServerRender(int index, GObject item)
        {
            UI_serverBtn btn = FairyILRObject.Cast<UI_serverBtn>(item);
            AreaHttpData data = areaList[index];
            if (index == 0)
            {
                // The first area button gets controller page 1.
                btn.m_c_isFirst.selectedIndex = 1;
            }
            btn.title = data.name;
            btn.data = data.servers;
            OnClick(btn.onClick, SelectAreaSever);
            if (index == 0)
            {
                // Selecting and clicking the first area on render loads its servers, so the right
                // list starts on area 0.
                btn.selected = true;
                btn.onClick.Call();
            }
        }

        void SelectAreaSever(EventContext context)
        {
            // Each area button carries its own server list in data, set in AreaServerRender.
            List<ServerHttpData> serversList =
                (List<ServerHttpData>) ((GObject) context.sender).data;
            serverList = serversList;
            container.m_serviceAreaList.numItems = serverList.Count;
        }

        void ServiceRender(int index, GObject item)
        {
            UI_severItem ui_item = FairyILRObject.Cast<UI_severItem>(item);
            var data = serverList[index];
            ui_item.m_newIcon.visible =  data.isNew == 1;
            ui_item.m_serverName.text = data.name;
            // Status 0, 1 and 2 each pick an icon; any other status leaves the icon as it was.
            if (data.status == 0)
            {
                ui_item.m_serverRedPoint.url = "ui://Register/icon_weihu";
            }
            else if (data.status == 1)
            {
                ui_item.m_serverRedPoint.url = "ui://Register/icon_huobao";
            }
            else if (data.status == 2)
            {
                ui_item.m_serverRedPoint.url = "ui://Register/icon_liuchang";
            }
            ui_item.data = data;
            ui_item.onClick.Add(ChangeServer);
        }

        void ChangeServer(EventContext context)
        {
            ServerHttpData data = (ServerHttpData) ((GObject) context.sender).data;
            // Only a non-null server is taken; otherwise the view stays open.
            if (data != null)
            {
                _session.loginServerData = data;
                Mvc.Send(NC.Select_Server, null);
                Close();
            }
        }
    }

   
}
