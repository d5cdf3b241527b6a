/*
 * Holds an SDK login's user data and exchanges it with the game server. SendToServer posts the
 * type, user id and token to the login endpoint. GetResponse stores the returned login and server
 * data in the session, opens the server confirmation view and then requests the notice. GetNotice
 * opens the notice view when the reply carries both a title and text. The callback passed to
 * SendToServer gets false on a missing or failed login reply and true after success.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class SdkLoginResult {
	public string userId;
	public string accessToken;
	public string platformId;
	public int age;
	public string isRealName;
	public int type = 1;

	public bool isLoginSuccess;

	/// <summary>
	/// Kept from SendToServer until the login reply arrives; a second call before then replaces it.
	/// </summary>
	System.Action<bool> callback;

	public virtual void SendToServer(System.Action<bool> callback)
	{
		this.callback = callback;
		game.Http.Post(Main.ProjectConfig.ServerUrl + "login/login", GetResponse, new Dictionary<string, string>() { { "Content-Type", "application/json; charset=utf-8" } }, new Dictionary<string, object>() {
				{"type", type},
				{"uniqueId", userId},
				{ "token", accessToken},
			});
	}

	void GetResponse(string json)
	{
		var response = XJson.FormJson<Script.game.httpProtocol.HttpResponse<Script.game.httpProtocol.LoginHttpData>>(json);

		if (response == null)
		{
			UIFrameWindows.SimpleToastWindow.Show("sdk请求http失败");
			if (callback != null)
			{
				callback(false);
			}
			return;
		}
		if (response.code != 0)
		{
			UIFrameWindows.SimpleToastWindow.Show("error: " + response.error);
			if (callback != null)
			{
				callback(false);
			}
			return;
		}
		
		var data = response.data;
		game.Session.GetInstance().loginHttpData = data;
		game.Session.GetInstance().loginServerData = response.data.server;
		UIFrameWindows.SimpleToastWindow.Show("登录成功");

		com.fentavan.mvc.Mvc.Open(game.module.register.ServerAffirmView.Name, null);

		var header = new Dictionary<string, string>();
		header.Add("Content-Type", "application/json; charset=utf-8");
		var param = new Dictionary<string, object>();
		param.Add("gameId",game.GameConfig.gameId);
		game.Http.Post(game.GameConfig.Channel.Notice_Server, GetNotice, header, param);
		if (callback != null)
		{
			callback(true);
		}
	}

	void GetNotice(string obj)
	{
		/*公告*/
		game.GameLog.EltaviaInfo1(obj);
		var response= XJson.FormJson<Script.game.httpProtocol.ActivityNoticeResponse>(obj);
		if (response == null)
		{
			UIFrameWindows.SimpleToastWindow.Show("请求公告失败");
			return;
		}
		// The notice reply uses 200 for success, while the login reply uses 0.
		if (response.code!=200)
		{
			UIFrameWindows.SimpleToastWindow.Show(response.msg);
			return;
		}
		if (response .data !=null&&response .data.text!=null &&response .data .title !=null){
			game.DB.MainDB.noticeData=response .data;
			com.fentavan.mvc.Mvc.Open(game.NoticeView.Name, response .data );
		}
	}
}
