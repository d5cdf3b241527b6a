/*
 * Default platform adapter whose login, payment, sharing and ad hooks all do nothing until a
 * subclass overrides them. The constructor creates the PlatformModel, so GetPlatformModel never
 * returns null. Init must run before anything that uses name or the bridge.
 */
using game.sdk;
using System;

namespace com.fentavan.platform
{
    public class BasePlatform : IPlatform
    {
        protected string name;

        protected IPlatformBridge platformBridge;

        protected PlatformModel platformModel;

        public BasePlatform()
        {
            platformModel = new PlatformModel();
        }

        public string getName() { return name; }

        public PlatformModel GetPlatformModel() { return platformModel; }

        /// <summary>
        /// Name and bridge are stored before the bridge gets this instance and before OnInit runs,
        /// so an override of OnInit can rely on both. A null bridge throws at setPlatform, before
        /// OnInit.
        /// </summary>
        public virtual void Init(string name, IPlatformBridge platformBridge)
        {
            this.name = name;
            this.platformBridge = platformBridge;
            platformBridge.setPlatform(this);
            OnInit();
        }

        public virtual void OnInit() { }

        public virtual void Login() { }

        public virtual void Logout() { }

        public virtual void Exit() { }

        public virtual void Pay(PaymentBean bean) { }

        public virtual void Share() { }

        public virtual void ReportUserInfo() { }

        public virtual void ShowVideoAd(string adId, Object param = null) { }

        public virtual void ShowBannerAd(string adId, int adIntervals, string style, Object param = null) { }
    }
}
