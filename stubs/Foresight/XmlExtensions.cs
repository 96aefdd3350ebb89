// Stand-in for the Foresight framework that the sources were written against: the call forms
// node.WriteString(name, value) and "Name".IsEqual(other) of the XML helpers.
using System.Xml.Linq;

namespace Foresight.ServiceModel
{
    public static class XmlExtensions
    {
        public static bool IsEqual(this string a, string b)
        {
            return DataTransferObject2.IsEqual(a, b);
        }

        public static void WriteString(this XElement node, string name, string value)
        {
            DataTransferObject2.WriteString(node, name, value);
        }

        public static void WriteInteger(this XElement node, string name, long value)
        {
            DataTransferObject2.WriteInteger(node, name, value);
        }

        public static void WriteFloat(this XElement node, string name, decimal value)
        {
            DataTransferObject2.WriteFloat(node, name, value);
        }
    }
}
