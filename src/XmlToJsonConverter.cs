/*
 * Turns an XML string into JSON text with Newtonsoft's node serializer, so nested elements become
 * nested objects that JsonConvert can bind to classes such as OcsResponse; malformed XML throws
 * from LoadXml.
 */
using Newtonsoft.Json;
using System.Xml;

namespace ZenveLia
{
    internal class XmlToJsonConverter
    {
        public static string ConvertXmlToJson(string xmlString)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlString);
            return JsonConvert.SerializeXmlNode(xmlDoc);
        }
    }
}
