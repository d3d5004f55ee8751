/*
 * Middle layer of the share reply, exposing only its data element.
 */
using Newtonsoft.Json;

namespace ZenveLia
{
    public class Ocs
    {
        [JsonProperty("data")]
        public Data Data { get; set; }
    }
}
