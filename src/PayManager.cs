/*
 * Runs the payment flow. Pay logs an analytics event and asks the server for an order. The
 * server's order reply is turned into an SdkParam and passed to the current platform's Pay. The
 * recharge result updates the player's recharge total and broadcasts a pay-result notification.
 * Both server listeners are registered only in OnLoginSuccess, so replies that arrive before login
 * are not handled here.
 */
using game;
using game.constant;
using game.proto;
using UnityEngine;

public class PayManager : GameModuleBase
{
	static PayManager _instance;
	public static PayManager instance {
		get => _instance;
		private set => _instance = value;	}
	public override void InitModule(params object[] args)
	{
		base.InitModule(args);
		instance = this;
	}

    public override void OnLoginSuccess()
    {
        base.OnLoginSuccess();
        Session.GetInstance().netWebScoket.AddCmdListener(CmdConst.S_SendOrderId, OnGetedPayOrder);
        Session.GetInstance().netWebScoket.AddCmdListener(CmdConst.S_RechargeResult, OnPayResult);
    }

    public override void OnLogout()
	{
		base.OnLogout();
	}

	public virtual string Pay(int id)
	{
        AnalysisManager.instance.Send("CHONGZHI", "充值配置id", id);
		GetPayOrder(id);
		return null;
	}

	protected virtual void GetPayOrder(int id)
	{
        game.protocol.SocketRequests.SendOrderId(1, id, 1, 1);
	}

	protected virtual void OnGetedPayOrder(object obj)
	{
		SendOrderIdResponse sendorderidresponse = obj as SendOrderIdResponse;
		SdkParam param = new SdkParam();
		param.productConfigId = sendorderidresponse.payId;
		param.CpOrder = sendorderidresponse.oid;
		param.Init();
		SdkManager.CurPlatform.Pay(param);
	}

	protected virtual void OnPayResult(object arg)
	{
		Debug.Log("充值返回");
		RechargeResultResponse response = (RechargeResultResponse)arg;
		DB.MainDB.playerInfoStruct.rechargeSum = response.rechargeSum;
		// Pay id 10000 with a count of at least one also opens the token activation view.
		if (response.payId == 10000 && response.count >= 1)
		{
			com.fentavan.mvc.Mvc.Open(TokenActivateView.Name, null);
		}
		com.fentavan.mvc.Mvc.Send(NC.OnPayResult, true);
	}

	public virtual bool HasProduct(int id)
	{
		return false;
	}
}
