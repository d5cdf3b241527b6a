/*
 * IPlatform and IPlatformBridge point at each other: Init hands the platform a bridge, and
 * setPlatform hands the bridge a platform. Requests such as Login, Pay and ShowVideoAd sit on
 * IPlatform, while matching completion calls such as LoginComplete(id, token) and
 * VideoAdComplete(result, adType) sit on the bridge.
 */
namespace com.fentavan.platform
{
	public interface IPlatform
	{
		PlatformModel GetPlatformModel();
		string getName();
		void Init(string name, IPlatformBridge platformBridge);
		void Login();
		void Logout();
		void Exit();
		void Pay(global::game.sdk.PaymentBean bean);
		void Share();
		void ReportUserInfo();
		void ShowVideoAd(string adId, object param = null);
		void ShowBannerAd(string adId, int adIntervals, string style, object param = null);
	}

	public interface IPlatformBridge
	{
		void setPlatform(IPlatform platform);
		void InitComplete();
		void LoginComplete(string id, string token);
		void PayComplete(string context);
		void ShareComplete();
		void VideoAdComplete(int result, int adType);
	}
}
