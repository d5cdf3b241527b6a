/*
 * Holds the user and session data for a platform. Every string field starts as "" except account,
 * which defaults to null. The int fields type, sdkId and gender start at 0.
 */
namespace com.fentavan.platform
{
    public class PlatformModel
    {
        public int type = default;

        public string userId = "";

        public string account = default;

        public int sdkId = default;

        public string msg = "";

        public string age = "";

        public string nickName = "";

        public string avatarUrl = "";

        public string country = "";

        public string province = "";

        public string city = "";

        public string language = "";

        public int gender = default;

        public string token = "";

        public string code = "";

        public string device = "";

        public string encryptedData = "";

        public string iv = "";
    }
}
