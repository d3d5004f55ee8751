/*
 * Outer shape of a share-creation reply; only the ocs object is bound, and other top-level keys
 * are ignored.
 */
using Newtonsoft.Json;

namespace ZenveLia
{
    public class OcsResponse
    {
        [JsonProperty("ocs")]
        public Ocs Ocs { get; set; }
    }
}
