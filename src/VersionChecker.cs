/*
 * Asks the common server whether this app build must be replaced. The reply can also override the
 * resource URL. Missing updates report true, a forced update opens the update view, and a failed
 * request reports false.
 */
using System;
using UnityEngine;
using DG.Tweening;
using LitJson;
using XLua;

/// <summary>
/// 远程版本信息，用于强制更新
/// </summary>
[Hotfix]
public class RemoteVersionInfo
{
	public int update;//1--流程0不流程
	public string updateUrl;
	public string resUrl;
}

[Hotfix]
public class VersionChecker : MonoBehaviour
{
	Action<bool> checkFinishAction;
	string apiRoot;
	RemoteVersionInfo info;

	private void Start()
	{
	}
	public void StartCheck(Action<bool> callback)
	{
		Debug.Log("开始检查强制版本更新");
		checkFinishAction = callback;

		apiRoot = Main.ProjectConfig.CommonServerUrl + "version/";

		// Produces, for example, apiRoot + "checkapp?platform=…&version=…&guid=…" from the project
		// config and the stored guid.
		string url = string.Format("{0}{1}?platform={2}&version={3}&guid={4}", apiRoot
			, "checkapp"
			, Main.ProjectConfig.PublishPlatform
            , Main.ProjectConfig.AppVersionName
			, Main.instance.guid.data
            );

		XDebugger.Log(XLogType.Network,url);

		XWeb.Get(url,(str)=>
		{
			if(str !=null)
				OnGetRemoteVersionSuccess(str);
			else
			{
				Debug.LogError("网络错误:-->获取更新信息失败,101");
				checkFinishAction?.Invoke(false);
			}
		
		});
	}

	void OnGetRemoteVersionSuccess(string str)
	{
		XDebugger.Log(XLogType.Network,str);

		info = XJson.FormJson<RemoteVersionInfo>(str);

		if (info != null )
		{
			if(!string.IsNullOrEmpty(info.resUrl))
			{
				// Set before the callback runs, so any code started from that callback sees the
				// new resource URL.
				Main.ProjectConfig.ResourcesUrl = info.resUrl;
			}
		}
		else
		{
			// An unparsable reply opens the update view with no URL and never invokes
			// checkFinishAction.
			ShowServerError();
			return;
		}
		// Only a value of 1 forces an app update. Any other value lets startup continue.
		if (info.update == 1)
		{
			ShowNeedForceUpdateApp();
		}
		else
		{
			checkFinishAction?.Invoke(true);
		}
	}

	void ShowServerError()
	{
		ForceUpdateView.Show(null);
	}

	void ShowNeedForceUpdateApp()
	{
		ForceUpdateView.Show(info.updateUrl);
	}
}
