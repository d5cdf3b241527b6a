/*
 * Keeps the IPlatform passed to setPlatform so subclasses can call back into it.
 */
namespace com.fentavan.platform
{
    public class BasePlatformBridge
    {
        protected IPlatform platform;

        public void setPlatform(IPlatform platform)
        {
            this.platform = platform;
        }
    }
}
