/*
 * Runs the main city screen. Init builds the UI once, sets up chat list rendering and attaches a
 * cloud particle effect under the main city object. OnOpen subscribes to MVC notices and the
 * S_MainPageIcon socket command, opens the menu, down and up views, and requests the main page
 * icon list. It also tags each moduleNClickArea child with its Functionopen row. When the icon
 * reply arrives, InitPlayerDeviceBtns stores it, shows or hides each module's tip and mask, and
 * refreshes red points; module clicks are ignored until that reply exists. OnClose removes the
 * listeners OnOpen added.
 */
#region Using Declarations
using game.fairy;
using System;
using System.Collections.Generic;
using System.Linq;
using Script.core.u3d.tick;
using Script.game.constant;
using UIWidgets.l10n;
using UnityEngine;
using com.fentavan.mvc;
using com.fentavan.manager;
using com.fentavan.net.socket;
using game.constant;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.Common;
using game.ui.World;
#endregion

namespace game
{
	public class WorldView : FairyBaseView<UI_WorldView, object, WorldModule>
	{
		public readonly static string Name = typeof (WorldView).FullName;
		private List<IconStruct> iconStructs;
		private List<int> serverIdList = new List<int>();
		private FunctionopenBean[] cfgs;
		/// <summary>
		/// Null until the first S_MainPageIcon reply. OnClickModuleArea returns early while it is
		/// null, and IsOpenModule reads its list.
		/// </summary>
		private MainPageIconResponse response;
		/// <summary>
		/// ClickArea children found by SetWorldView, each holding its FunctionopenBean in data;
		/// InitPlayerDeviceBtns walks this list.
		/// </summary>
		private List<FairyGUI.GObject> modules = new List<FairyGUI.GObject>();
		/// <summary>
		/// Assigned the DB.ChatDB.chatList reference itself, so the chat list renders whatever that
		/// shared list holds when numItems is set.
		/// </summary>
		private List<PushChatMessageResponse> messageList = new List<PushChatMessageResponse>();
		public int tick = -1;
		private int tickId = -1;
		private GameObject cloudGO;
		private ParticleSystemRenderer cloudEffect;

		#region Init

		public WorldView() : base()
		{
			resPath = "ui/World";
			isCloseDestroy = false;
			lv = MvcConst.View_Lv_1;
		}

		public override void Init()
		{
			WorldBinder.BindAll();
			InitContainer(UI_WorldView.CreateInstance());
			InitBtns();
			container.m_chatBox.m_messageList.itemRenderer = MessageRender;
			container.m_chatBox.m_messageList.SetVirtual();
			container.m_chatBox.m_messageList.onClick.Add(OpenChatView);
			cloudGO = ResourcesManager.CreateGameObject("effect/beijing-31001.prefab", null, false);
			// The effect is parented under the main city's display object. The y value is negated
			// because FairyGUI's y axis points down and Unity's points up, so (200, 250) is placed
			// at (200, -250).
			cloudGO.transform.parent = container.m_mainCity.displayObject.gameObject.transform;
			Vector3 vector = new Vector3(200,250,0);
			vector.y = -vector.y;
			cloudGO.transform.position = vector;
			cloudEffect = cloudGO.transform.GetComponentInChildren<ParticleSystemRenderer>();
		}
		#endregion

		#region ReceiveMessage
		private void Receive_Message(System.Object data)
		{
			// Re-reads the shared chat list, resets the row count and scrolls to the bottom so the
			// newest message is visible.
			messageList = DB.ChatDB.chatList;
			container.m_chatBox.m_messageList.numItems = messageList.Count;
			container.m_chatBox.m_messageList.scrollPane.ScrollBottom();
		}

		private void MessageRender(int index, FairyGUI.GObject item)
		{
			PushChatMessageResponse m = messageList[index];
			UI_LittleChatItem chatItem = FairyILRObject.Cast<UI_LittleChatItem>(item);
			// Types 1 to 3 are player channels and use controller page 0 with a channel label;
			// every other type is treated as a system message on page 1.
			if (m.type == 1 || m.type == 2 || m.type == 3)
			{
				chatItem.m_isSystem.selectedIndex = 0;
				if (m.type == 1)
				{
					chatItem.m_typeName.text = "世界";
				}
				else if (m.type == 2)
				{
					chatItem.m_typeName.text = "公会";
				}
				else if (m.type == 3)
				{
					chatItem.m_typeName.text = "私聊";
				}

				// The local player's own messages get a fixed label instead of the sender name.
				if (m.playerId == DB.MainDB.playerInfoStruct.id)
					chatItem.m_name.text = "你";
				else
					chatItem.m_name.text = m.name;
				chatItem.m_content.text = m.message;
				// Width is fixed at 383; height is the name plus the bubble background, so rows in
				// the virtual list can differ in height.
				chatItem.SetSize(383,chatItem.m_name.height + chatItem.m_bg.height);
			}
			else
			{
				chatItem.m_isSystem.selectedIndex = 1;
				chatItem.m_typeName.text = "系统";
				chatItem.m_content2.text = m.message;
				chatItem.SetSize(383,chatItem.m_content2.height);
			}
		}
		#endregion
		
		#region 红点检测
		private void Task_RedPoint(System.Object data)
		{
			bool b = (bool) data;
			// A module's red dot is only updated while its moduleNMask is hidden; masked modules
			// keep their current dot state.
			if (!container.GetChild("module11Mask").visible)
			{
				container.m_taskRed.visible = b;
			}
		}
		
		private void Nobility_Red_Change(System.Object data)
		{
			// A null notice is ignored; any non-null value must be a bool or the cast throws.
			if (data != null)
			{
				bool canUp = (bool) data;
				if (!container.GetChild("module7Mask").visible)
				{
					container.m_nobilityRed.visible = canUp;
				}
			}
		}
		#endregion

		public override void OnOpen(object param)
		{
			#region MVC监听
			OnMvc(NC.Mail_RedPoint, this.Mail_RedPoint);
			OnMvc(NC.MainIcon_Change,MainIcon_Change);
			OnMvc(NC.Pray_RedPoint,Pray_RedPoint);
			OnMvc(NC.Worship_Red, Worship_Red);
			OnMvc(NC.Nobility_Red_Change, Nobility_Red_Change);
			OnMvc(NC.Task_RedPoint, this.Task_RedPoint);
			OnMvc(NC.Receive_Message, Receive_Message);
			
			//主界面图标数据--提示信息
			netWebSocket.AddCmdListener(CmdConst.S_MainPageIcon, InitPlayerDeviceBtns); 
			#endregion


 			Mvc.Open(MenuComboBoxView.Name, null);
			Mvc.Open(DownView.Name, null);
			Mvc.Open(UpView.Name, null);

			// Sent after the S_MainPageIcon listener is added, so the reply is handled by
			// InitPlayerDeviceBtns.
			SocketRequests.MainPageIcon();
 		
			messageList = DB.ChatDB.chatList;
			// Fills modules before the icon reply can arrive, so InitPlayerDeviceBtns has click
			// areas to update.
			SetWorldView();
			DataCheck();
		}
		
		#region Red
		/// <summary>
		/// 检测所有红点
		/// </summary>
		private void InitRed()
		{
			DB.MailDB.InitMailRedPoint();
			DB.MainDB.SetPrayRedPoint();
			DB.MainDB.SetNobilityRedPoint();
			DB.TaskDB.SetTaskRedPoint();
			// The worship red point is only computed once worship info has been loaded.
			if (DB.RankDB.worshipInfo != null)
			{
				DB.RankDB.SetWorshipRed();
			}
		}

		private void Worship_Red(System.Object data)
		{
			bool show = (bool) data;
			if (!container.GetChild("module6Mask").visible)
			{
			}
		}

		private void Mail_RedPoint(System.Object data)
		{
			if (!container.GetChild("module12Mask").visible)
			{
				// Shown when the per-player PlayerPrefs key "mailItem"+id reads 0. GetInt returns
				// 0 for a missing key, so a player with no stored value sees the dot.
				container.m_mailRed.visible = PlayerPrefs.GetInt("mailItem" + DB.MainDB.playerInfoStruct.id) == 0 ? true : false;
			}
		}

		private void Pray_RedPoint(System.Object data)
		{
			bool IsShow = (bool) data;
			// Binds m_prayRed to the PrayRoot path in RedPointManager each time this notice
			// arrives.
			RedPointManager.BindingGameObject(RedPointPaths.PrayRoot, container.m_prayRed);
		}
		
		private void MainIcon_Change(System.Object data)
		{
			// serverIdList is rebuilt only for non-null data and a non-empty icon list; otherwise
			// the previous ids stay. UpdataBtns runs either way.
			if (data != null)
			{
				if (DB.MainDB.MainIconList.Count>0)
				{
					serverIdList.Clear();
					for (int i = 0; i < DB.MainDB.MainIconList.Count; i++)
					{
						serverIdList.Add(DB.MainDB.MainIconList[i].id);
					}
				}
			}
			GameLog.EltaviaInfo1("主城图标刷新");
			UpdataBtns();
		}
		#endregion

		#region InitBtns

		private void InitBtns()
		{
			container.m_wallClickArea.onClick.Add(OpenWallClickArea);
			container.m_questionnaire.onClick.Add(OpenQuestionnaire);
			container.m_chatBox.m_unfoldBtn.onClick.Add(OpenChatBox);
			container.m_chatBox.m_messageBtn.onClick.Add(OpenChatView);
		}

		private void OpenChatBox(FairyGUI.EventContext context)
		{
			// Toggles the chat box controller between pages 0 and 1, then reloads the row count
			// and scrolls to the newest message.
			if (container.m_chatBox.m_isUnfold.selectedIndex == 0)
			{
				container.m_chatBox.m_isUnfold.selectedIndex = 1;
			}
			else
			{
				container.m_chatBox.m_isUnfold.selectedIndex = 0;
			}
			container.m_chatBox.m_messageList.numItems = messageList.Count;
			container.m_chatBox.m_messageList.scrollPane.ScrollBottom();
		}

		private void OpenChatView(FairyGUI.EventContext context)
		{
			Mvc.Open(ChatView.Name);
		}

		private void OpenQuestionnaire(FairyGUI.EventContext context)
		{
		}

		private void OpenWallClickArea(FairyGUI.EventContext context)
		{
            DotManager.PlayerDot(DotConst.city_scnBtn);
			Mvc.Open(NewWorldMapView.Name);
		}
		/// <summary>
		/// Looks up the Functionopen row by id and sends one tracking event chosen by its openView;
		/// e.g. openView 8 sends "ZC_ZH". An unknown id or an unlisted openView sends nothing.
		/// </summary>
		public static void PlayerDot(int viewId)
		{
			var cfg = TableManager.GetFunctionopenData(viewId);
			if (cfg == null)
			{
				return;
			}

			if (cfg.openView == 7)
			{
				DotManager.PlayerDot(DotConst.pantheonBtn);
			}
			else if (cfg.openView == 8)
			{
				AnalysisManager.instance.Send($"ZC_ZH");
			}
			else if (cfg.openView == 11)
			{
				AnalysisManager.instance.Send($"ZC_PMH");
			}
			else if (cfg.openView == 9)
			{
				AnalysisManager.instance.Send($"ZC_DZ");
			}
			else if (cfg.openView == 12)
			{
				AnalysisManager.instance.Send($"ZC_RW");
			}
			else if (cfg.openView == 5)
			{
				AnalysisManager.instance.Send($"ZC_HC");
			}
        }

		public void SetWorldView()
		{
			modules.Clear();
			cfgs = TableManager.GetTable<FunctionopenBean>("Functionopen").Values.ToArray();
			for (int i = 0; i < cfgs.Length; i++)
			{
				var cfg = cfgs[i];
				// Click areas are matched by name, e.g. row id 7 maps to "module7ClickArea"; rows
				// with no such child are skipped.
				var ui = container.GetChild($"module{cfg.id}ClickArea");
				if (ui != null)
				{
					ui.data = cfg;
					modules.Add(ui);
					// onClick.Set replaces earlier handlers, so calling this on every OnOpen does
					// not stack callbacks.
					ui.onClick.Set(OnClickModuleArea);
				}
			}
		}

		private void OnClickModuleArea(FairyGUI.EventContext context)
		{
            var cfg = ((FairyGUI.GObject)context.sender).data as FunctionopenBean;
			if (cfg == null || response == null)
			{
				return;
			}

			GameLog.DalrovioDebug("是否可以打开"+IsOpenModule(cfg.id));
			// A closed module shows its ptxt hint in a message popup instead of opening.
			if (!PlayerDeviceView.IsOpenModule(cfg.id))
			{
				Mvc.Open(MessagePopupView.Name, cfg.ptxt);
			}
            else
			{
				// The MainInterface row keyed by openView supplies the view name to open. A
				// missing row shows an error popup containing the openView value.
				var mainInterfaceData = TableManager.GetMainInterfaceData(cfg.openView);
				if (mainInterfaceData == null)
				{
					Mvc.Open(MessagePopupView.Name, $"错误: {cfg.openView}");
					
					return;
				}
				
				GameLog.DalrovioDebug("点击打开："+mainInterfaceData.viewName);
				PlayerDot(cfg.id);
				Mvc.Open(mainInterfaceData.viewName);
			}
		}
		#endregion
		
		/// <summary>
		/// 检测是否可以开启下个界面
		/// </summary>
		private void DataCheck()
		{
			// Tells listeners the world view has finished setting up, then clears the timer held
			// in tick.
			Mvc.Send(NC.WorldView_Data_Finish);
			UnityTick.timer.ClearTimer(tick);
		}

		private void StartGuide()
		{
			GameLog.DalrovioDebug("开始引导");
		}

		private void UpdataBtns()
		{
			InitRed();
		}

		#region 根据玩家设备不同提供不同服务
		
        private void InitPlayerDeviceBtns(System.Object info)
		{
			response = (MainPageIconResponse) info;
			for (int i = 0; i < modules.Count; i++)
			{
				var cfg = (FunctionopenBean)modules[i].data;
				var tip = container.GetChild($"module{cfg.id}Tip");
				var mask = container.GetChild($"module{cfg.id}Mask");

				if (tip != null)
				{
					// Tip and mask are toggled together. The mask is only touched when a tip
					// exists, so each module with a tip needs a matching mask.
					if (!IsOpenModule(cfg.id))
					{
						tip.text = cfg.ptxt;
						tip.visible = true;
						mask.visible = true;
					}
					else
					{
						tip.visible = false;
						mask.visible = false;
					}
				}
			}
			DB.MainDB.MainIconList = response.list;
            iconStructs = response.list;
			// This view is itself subscribed to MainIcon_Change, so this notice also runs its
			// handler, which rebuilds serverIdList and calls UpdataBtns.
			Mvc.Send(NC.MainIcon_Change, true);
			serverIdList.Clear();
			for (int i = 0; i < DB.MainDB.MainIconList.Count; i++)
			{
				serverIdList.Add(DB.MainDB.MainIconList[i].id);
			}
            UpdataBtns();
        }

		private bool IsOpenModule(int functionTid)
		{
            var cfg = TableManager.GetFunctionopenData(functionTid);
			// Rows with lv 0 count as open regardless of the server list. Any other id is open
			// only if it appears in response.list, so response must already be set.
			if (cfg != null && cfg.lv == 0)
			{
				return true;
			}
			for (int i = 0; i < response.list.Count; i++)
			{
				if (response.list[i].id == functionTid)
				{
					return true;
				}
			}
			return false;
		}
		#endregion

		public override void OnClose()
		{
			Mvc.Close(MenuComboBoxView.Name, false);
			UnityTick.timer.ClearTimer(tick);
			#region MVC注销
			// Each Off matches an On in OnOpen. Because the view is not destroyed on close, this
			// keeps handlers from being registered twice when it reopens.
			Mvc.Off(NC.Mail_RedPoint, this.Mail_RedPoint);
			Mvc.Off(NC.MainIcon_Change,MainIcon_Change);
			Mvc.Off(NC.Pray_RedPoint,Pray_RedPoint);
			Mvc.Off(NC.Worship_Red, Worship_Red);
			Mvc.Off(NC.Nobility_Red_Change, Nobility_Red_Change);
			Mvc.Off(NC.Task_RedPoint, this.Task_RedPoint);
			Mvc.Off(NC.Receive_Message, Receive_Message);
			netWebSocket.RemoveCmdListener(CmdConst.S_MainPageIcon, InitPlayerDeviceBtns);
			#endregion
		}
	}
}
