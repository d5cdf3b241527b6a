/*
 * Shows a chat window with world, club and private tabs, and draws messages from DB.ChatDB through
 * four virtual FairyGUI lists. Each list's renderer reads from a field list, and that field is
 * reassigned from the DB before numItems is set. Incoming pushes on NC.Receive_Message re-read the
 * matching DB list and refresh only that tab. Sending only calls SocketRequests.SendChatMessage; a
 * sent line appears when its push comes back. DB.ChatDB.privatePlayerInfo is the shared
 * private-chat target. It is set from the player card, the partner list or an incoming private
 * message, and read when sending.
 */
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.model;
using game.proto;
using game.protocol;
using game.ui.Chat;

namespace game
{
	public class ChatView:FairyBaseView<UI_ChatView, object, object>
	{
		//视图配置
		public static readonly string Name = typeof(ChatView).FullName;

		private UI_Content content;
		

		private List<PushChatMessageResponse> messageList = new List<PushChatMessageResponse>();
		private List<Arg> strList = new List<Arg>();

		private List<UI_LanguageItem> languageList = new List<UI_LanguageItem>();

		/// <summary>
		/// The renderers index these lists by position, so a list must be reassigned before its
		/// view's numItems is set. Otherwise rows would read stale or out-of-range entries.
		/// </summary>
		private List<PushChatMessageResponse> worldMessageList = new List<PushChatMessageResponse>();
		private List<PushChatMessageResponse> associationMessageList = new List<PushChatMessageResponse>();
		private List<PushChatMessageResponse> privateMessageList = new List<PushChatMessageResponse>();
		/// <summary>
		/// Set in InitData to the DB dictionary of conversations, keyed by player id.
		/// </summary>
		private Dictionary<string, PrivatePlayerModel> privatePlayerDic = new Dictionary<string, PrivatePlayerModel>();
		/// <summary>
		/// A snapshot of the conversation dictionary's values, in dictionary enumeration order. It
		/// must be rebuilt after any add or remove, because PrivatePlayerRender indexes it.
		/// </summary>
		private List<PrivatePlayerModel> playerList = new List<PrivatePlayerModel>();

		public ChatView()
		{
			this.resPath = "ui/Chat";
			this.lv = MvcConst.View_Lv_2;
			this.layer = MvcConst.Windows_Layer;
		}

		public override void Init()
		{
			ChatBinder.BindAll();
			this.InitContainer(UI_ChatView.CreateInstance());
			this.showBgMask(0.8f, 0, 0, 750, 1334);
			container.m_closeBtn.onClick.Add(Close);
			container.m_worldChatList.itemRenderer = WorldChatRender;
			// Virtual lists recycle item objects, so each renderer must set every visible field of
			// a row, not just the ones that differ.
			container.m_worldChatList.SetVirtual();
			container.m_clubChatList.itemRenderer = ClubChatRender;
			container.m_clubChatList.SetVirtual();
			container.m_privatePlayerList.itemRenderer = PrivatePlayerRender;
			container.m_privatePlayerList.SetVirtual();
			container.m_privateMessageList.itemRenderer = PrivateMessageRender;
			container.m_privateMessageList.SetVirtual();
			OnClick(container.m_sendBtn.onClick, OnClickSendBtn);
			OnClick(container.m_PlayerTips.m_sendChatBtn.onClick, OnClickSendChatBtn);
			OnClick(container.m_PlayerTips.m_closeBtn.onClick, CloseTips);
			OnClick(container.m_PlayerTips.m_bg.onClick, CloseTips);
			// Pushed chat messages arrive here after the DB has stored them. Receive_Message only
			// re-reads the DB lists.
			OnMvc(NC.Receive_Message, Receive_Message);

		}
		
		/// <summary>
		/// m_isTip index 0 hides the player card; OnClickNameText sets index 1 to show it.
		/// </summary>
		private void CloseTips(EventContext context)
		{
			container.m_isTip.selectedIndex = 0;
		}
		
		/// <summary>
		/// 发送私聊信息
		/// </summary>
		/// <param name="context"></param>
		private void OnClickSendChatBtn(EventContext context)
		{
			// The sender is m_sendChatBtn, whose data OnClickNameText set to the clicked message.
			PushChatMessageResponse contextStruct = (PushChatMessageResponse)((GObject)context.sender).data;
			
			container.m_playerNameBtn.text = contextStruct.name;
			// The player id kept on the header button lets DeletePrivateChat hide it when that
			// conversation is removed.
			container.m_playerNameBtn.data = contextStruct.playerId;
			container.m_playerNameBtn.visible = true;
			container.m_isTip.selectedIndex = 0;

			DB.ChatDB.privatePlayerInfo = contextStruct;
			// An empty conversation is created only when none exists, so existing history for this
			// player is kept.
			if (!DB.ChatDB.privateChatDic.ContainsKey(contextStruct.playerId))
			{
				DB.ChatDB.AddMessageByPrivate(contextStruct.playerId, contextStruct.name, contextStruct.headUrl);
			}
			
			playerList = DB.ChatDB.privateChatDic.Values.ToList();
			privateMessageList = DB.ChatDB.GetPrivateChatMessage(contextStruct.playerId);
			// Index 5 is the private tab, the same value OnClickSendBtn checks before sending a
			// private message.
			container.m_chatType.selectedIndex = 5;
			// A brand-new conversation has no messages, and then the message list is emptied.
			if (privateMessageList != null && privateMessageList.Count != 0)
			{
				container.m_privateMessageList.numItems = privateMessageList.Count;
				container.m_privateMessageList.scrollPane.ScrollBottom();
			}
			else
			{
				container.m_privateMessageList.numItems = 0;
			}
		}

		private void Receive_Message(object data)
		{
			if (data != null)
			{
				//清空输入框
				container.m_inputText.asTextInput.text = "";
				PushChatMessageResponse chatData = (PushChatMessageResponse)data;
				//添加到不同的分页
				//世界
				if (chatData.type == 1 )
				{
					// The DB list is taken by reference, and the count comes from its current
					// length.
					worldMessageList = DB.ChatDB.worldMessageList;
					container.m_worldChatList.numItems = worldMessageList.Count;
					container.m_worldChatList.scrollPane.ScrollBottom();
				}
				//工会
				else if (chatData.type == 2 )
				{
					associationMessageList = DB.ChatDB.associationMessageList;
					container.m_clubChatList.numItems = associationMessageList.Count;
					container.m_clubChatList.scrollPane.ScrollBottom();
				}else if (chatData.type == 3 )
				{
					// A private push carrying the local player's id is the echo of our own
					// message. It is filed under the current target, and only when a target
					// exists.
					if (chatData.playerId == DB.MainDB.playerInfoStruct.id)
					{
						if (DB.ChatDB.privatePlayerInfo != null)
						{
							DB.ChatDB.AddMessageByPrivate(DB.ChatDB.privatePlayerInfo.playerId,
								DB.ChatDB.privatePlayerInfo.name, DB.ChatDB.privatePlayerInfo.headUrl, chatData);
						}
					}
					else
					{
						// A message from someone else makes its sender the target, so the next
						// send from the private tab goes to them.
						DB.ChatDB.privatePlayerInfo = chatData;
					}

					// Looks up the target's conversation. When nothing is stored yet, it returns
					// and leaves both private lists as they were.
					privateMessageList = DB.ChatDB.GetPrivateChatMessage(DB.ChatDB.privatePlayerInfo.playerId);
					if (privateMessageList == null || privateMessageList.Count == 0)
					{
						return;
					}

					playerList = DB.ChatDB.privateChatDic.Values.ToList();
					container.m_privatePlayerList.numItems = playerList.Count;
					
					container.m_privateMessageList.numItems = privateMessageList.Count;
					container.m_privateMessageList.scrollPane.ScrollBottom();
				}
				
			}
		}

		
		private void OnClickSendBtn(EventContext context)
		{
			// Only tab indices 1 (world, type 1) and 5 (private, type 3) send; any other tab does
			// nothing on click.
			if (container.m_chatType.selectedIndex == 1)
			{
				// Only an exactly empty string is rejected; whitespace-only text is sent as it is.
				if (container.m_inputText.asTextInput.text == "")
				{
					Mvc.Open(MessagePopupView.Name,"输入为空。");
					return;
				}
				// World messages carry an empty target id.
				SocketRequests.SendChatMessage(1, "", container.m_inputText.asTextInput.text);
				
			}else if (container.m_chatType.selectedIndex == 5)
			{
				//私聊
				if (container.m_inputText.asTextInput.text == "")
				{
					Mvc.Open(MessagePopupView.Name,"输入为空。");
					return;
				}
				
				// privatePlayerInfo is set when a chat is opened from a player card or the partner
				// list, or by an incoming private message.
				SocketRequests.SendChatMessage(3, DB.ChatDB.privatePlayerInfo.playerId, container.m_inputText.asTextInput.text);
			}
		}

		/// <summary>
		/// Renders one private message. Controller index 0 is another player, 1 is the local
		/// player, and 2 is the type 4 layout that shows only the masked text.
		/// </summary>
		private void PrivateMessageRender(int index, GObject item)
		{
			PushChatMessageResponse itemStruct = privateMessageList[index];
			UI_LanguageItem UI_ChatText = FairyILRObject.Cast<UI_LanguageItem>(item);
			//匹配模式 隐藏名字
			if (itemStruct.type == 4)
			{
				UI_ChatText.m_isSelf.selectedIndex = 2;
				// GetMskWord is applied to the text in every branch here and in WorldChatRender,
				// but not in ClubChatRender.
				UI_ChatText.m_content2.text = UICommonUtils.GetMskWord(itemStruct.message);
			}
			else
			{
				//显示自身
				if (itemStruct.playerId != DB.MainDB.playerInfoStruct.id)
				{
					UI_ChatText.m_isSelf.selectedIndex = 0;
					UI_ChatText.m_name.text = itemStruct.name == null ? "" : itemStruct.name;
					UI_ChatText.m_content.text = UICommonUtils.GetMskWord(itemStruct.message);
				}
				else
				{
					UI_ChatText.m_isSelf.selectedIndex = 1;
					UI_ChatText.m_selfName.text = itemStruct.name == null ? "" : itemStruct.name;
					UI_ChatText.m_content1.text = UICommonUtils.GetMskWord(itemStruct.message); 
				}
				
				// Each row is 556 wide and as tall as its name label plus its bubble background,
				// so the virtual list gets rows of varying height. Type 4 rows keep their size.
				if (UI_ChatText.m_isSelf.selectedIndex == 0)
				{
					UI_ChatText.SetSize(556, UI_ChatText.m_name.height + UI_ChatText.m_bg.height);
				}
				else
				{
					UI_ChatText.SetSize(556, UI_ChatText.m_bg1.height + UI_ChatText.m_selfName.height); 
				}
				
			}
			//显示其他人只显示其他人

			if (UI_ChatText.m_isSelf.selectedIndex == 0)
			{
				// Only rows from other players store their message and open the player card on a
				// name click.
				UI_ChatText.m_name.data = itemStruct;
				UI_ChatText.m_name.onClick.Add(OnClickNameText);
			}
			
		}

		/// <summary>
		/// 私聊玩家列表渲染
		/// </summary>
		/// <param name="index"></param>
		/// <param name="item"></param>
		private void PrivatePlayerRender(int index, GObject item)
		{
			// Renders one conversation entry: name, head icon and a preview of its last message.
			PrivatePlayerModel tempStruct = playerList[index];
			UI_PrivatePlayer ui = FairyILRObject.Cast<UI_PrivatePlayer>(item);

			//名字
			ui.m_name.text = tempStruct.playerName;
			//头像
			ui.m_selfHeadIcon.url = tempStruct.headUrl;
			//聊天内容
			string chatContent = "";
			if (tempStruct.list != null)
			{
				// The preview is the last stored message; text over 10 characters is cut, so a
				// 14-character message shows its first 10 characters and "...".
				chatContent = tempStruct.list[tempStruct.list.Count - 1].message;
				if (chatContent.Length > 10)
				{
					chatContent = chatContent.Substring(0, 10);
					chatContent += "...";
				}
			}
			ui.m_content.text = chatContent;
			//私聊按钮
			ui.m_chatBtn.data = tempStruct.playerId;
			ui.m_chatBtn.onClick.Add(OpenPrivateChat);
			//删除按钮
			ui.m_closeBtn.data = tempStruct.playerId;
			ui.m_closeBtn.onClick.Add(DeletePrivateChat);
		}

		private void DeletePrivateChat(EventContext context)
		{
			// Removes the conversation from the DB, hides the header button if it named this
			// player, and redraws the partner list.
			string playerId = ((GObject)context.sender).data.ToString();
			DB.ChatDB.RemoveMessageByPrivate(playerId);

			if (container.m_playerNameBtn.data != null && container.m_playerNameBtn.data.ToString() == playerId)
			{
				container.m_playerNameBtn.visible = false;
			}
			
			playerList = DB.ChatDB.privateChatDic.Values.ToList();
			container.m_privatePlayerList.numItems = playerList.Count;
		}
		
		private void OpenPrivateChat(EventContext context)
		{
			// Switches the private tab to a listed partner. The target is rebuilt as a new message
			// object that holds only id, name and head URL.
			string playerId = ((GObject)context.sender).data.ToString();
			container.m_playerNameBtn.visible = true;
			if (DB.ChatDB.privateChatDic.ContainsKey(playerId))
			{
				var tempModel = DB.ChatDB.privateChatDic[playerId];
				container.m_playerNameBtn.text = tempModel.playerName;
				container.m_playerNameBtn.data = tempModel.playerId;
				DB.ChatDB.privatePlayerInfo = new PushChatMessageResponse { playerId = tempModel.playerId, name = tempModel.playerName, headUrl = tempModel.headUrl };

				container.m_chatType.selectedIndex = 5;

				privateMessageList = DB.ChatDB.GetPrivateChatMessage(playerId);
				// A null result empties the message list and shows no rows.
				if (privateMessageList != null)
				{
					container.m_privateMessageList.numItems = privateMessageList.Count;
					container.m_privateMessageList.scrollPane.ScrollBottom();
				}
				else
				{
					container.m_privateMessageList.numItems = 0;
				}
			}
			else
			{
				// Reached when the id is no longer in the dictionary; only a log line is written
				// and the view is left unchanged.
				GameLog.EltaviaInfo1("没有信息");
			}

		}

		/// <summary>
		/// Guild rows are sized like world rows. Unlike them, they have no type 4 case, no masking
		/// and no name click.
		/// </summary>
		private void ClubChatRender(int index, GObject item)
		{
			UI_LanguageItem UI_ChatText = FairyILRObject.Cast<UI_LanguageItem>(item);
			PushChatMessageResponse pushChatMessageResponse = associationMessageList[index];
			if (pushChatMessageResponse.playerId != DB.MainDB.playerInfoStruct.id)
			{
				UI_ChatText.m_isSelf.selectedIndex = 0;

				UI_ChatText.m_name.text = pushChatMessageResponse.name == null ? "" : pushChatMessageResponse.name;
				UI_ChatText.m_content.text = pushChatMessageResponse.message;
			}
			else
			{
				UI_ChatText.m_isSelf.selectedIndex = 1;
				UI_ChatText.m_selfName.text = pushChatMessageResponse.name == null ? "" : pushChatMessageResponse.name;
				UI_ChatText.m_content1.text = pushChatMessageResponse.message; 
			}
			if (UI_ChatText.m_isSelf.selectedIndex == 0)
			{
				UI_ChatText.SetSize(556, UI_ChatText.m_name.height + UI_ChatText.m_bg.height);
			}
			else
			{
				UI_ChatText.SetSize(556, UI_ChatText.m_bg1.height + UI_ChatText.m_selfName.height); 
			}
		}
		
		/// <summary>
		/// 渲染世界聊天
		/// </summary>
		/// <param name="index"></param>
		/// <param name="item"></param>
		private void WorldChatRender(int index, GObject item)
		{
			// Renders world chat with the same layout and sizing rules as PrivateMessageRender.
			UI_LanguageItem UI_ChatText = FairyILRObject.Cast<UI_LanguageItem>(item);
			PushChatMessageResponse itemStruct = worldMessageList[index];
			//匹配模式 隐藏名字
			if (itemStruct.type == 4)
			{
				UI_ChatText.m_isSelf.selectedIndex = 2;
				UI_ChatText.m_content2.text = UICommonUtils.GetMskWord(itemStruct.message);
			}
			else
			{
				//显示自身
				if (itemStruct.playerId != DB.MainDB.playerInfoStruct.id)
				{
					UI_ChatText.m_isSelf.selectedIndex = 0;
					UI_ChatText.m_name.text = itemStruct.name == null ? "" : itemStruct.name;
					UI_ChatText.m_content.text = UICommonUtils.GetMskWord(itemStruct.message);
				}
				else
				{
					UI_ChatText.m_isSelf.selectedIndex = 1;
					UI_ChatText.m_selfName.text = itemStruct.name == null ? "" : itemStruct.name;
					UI_ChatText.m_content1.text = UICommonUtils.GetMskWord(itemStruct.message); 
				}
				
				if (UI_ChatText.m_isSelf.selectedIndex == 0)
				{
					UI_ChatText.SetSize(556, UI_ChatText.m_name.height + UI_ChatText.m_bg.height);
				}
				else
				{
					UI_ChatText.SetSize(556, UI_ChatText.m_bg1.height + UI_ChatText.m_selfName.height); 
				}
				
			}
			//显示其他人只显示其他人

			if (UI_ChatText.m_isSelf.selectedIndex == 0)
			{
				UI_ChatText.m_name.data = itemStruct;
				UI_ChatText.m_name.onClick.Add(OnClickNameText);
			}
		}
		
		private void OnClickNameText(EventContext context)
		{
			// Shows the player card for a clicked name. The message goes onto the card's chat
			// button so OnClickSendChatBtn can start a private chat with that sender.
			PushChatMessageResponse itemStruct = (PushChatMessageResponse)((GObject)context.sender).data;
			container.m_isTip.selectedIndex = 1;
			container.m_PlayerTips.m_name.text = itemStruct.name;
			container.m_PlayerTips.m_headIcon.url = itemStruct.headUrl;
			container.m_PlayerTips.m_sendChatBtn.data = itemStruct;
		}

		public override void OnOpen(object param)
		{
			InitData();
		}

		private void InitData()
		{
			// Runs on every open. It takes DB references and redraws the world, club and partner
			// lists, but not the private message list.
			worldMessageList = DB.ChatDB.worldMessageList;
			associationMessageList = DB.ChatDB.associationMessageList;
			privatePlayerDic = DB.ChatDB.privateChatDic;
			
			container.m_worldChatList.numItems = worldMessageList.Count;
			container.m_worldChatList.scrollPane.ScrollBottom();
			container.m_clubChatList.numItems = associationMessageList.Count;
			container.m_clubChatList.scrollPane.ScrollBottom();

			playerList = privatePlayerDic.Values.ToList();
			container.m_privatePlayerList.numItems = playerList.Count;
		}
	}
	
}
