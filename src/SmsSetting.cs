/*
 * Shared settings for every Sms call. The key and sender are plain static fields that must be set
 * before any request, while the base URL is fixed.
 */
namespace ZenveLia
{
    public static class SmsSetting
    {
        public static string _Apikey;
        public static string _Sender;
        public static readonly string _BaseUrl = "https://api2.ippanel.com";

    }
}
