/*
 * Shared settings for every Sms call. The key and sender are plain static fields that must be set
 * before any request; LoadIni sets them from sms.ini. The base URL comes from SMS_BASE_URL, with
 * the service's own address as the default.
 */
namespace ZenveLia
{
    public static class SmsSetting
    {
        public static string _Apikey;
        public static string _Sender;
        public static readonly string _BaseUrl = Environment.GetEnvironmentVariable("SMS_BASE_URL") ?? "https://api2.ippanel.com";

        /// <summary>
        /// Reads sms.ini beside the exe. It must have at least four lines: the fourth holds the key
        /// and the third a comma-separated sender list, e.g. "100,200" yields two choices with
        /// "100" as the default. Returns the senders, or null when the file is missing.
        /// </summary>
        public static string[]? LoadIni()
        {
            string SmsIni = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sms.ini");
            if (!File.Exists(SmsIni))
                return null;
            string[] data = File.ReadAllLines(SmsIni);
            _Apikey = data[3];
            string[] senders = data[2].Split(',');
            _Sender = senders[0];
            return senders;
        }
    }
}
