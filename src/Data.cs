/*
 * Innermost share data; only url is mapped, which the share-link code extends into a download
 * link.
 */
using Newtonsoft.Json;

namespace ZenveLia
{
    public class Data
    {
        [JsonProperty("url")]
        public string Url { get; set; }
    }
}
