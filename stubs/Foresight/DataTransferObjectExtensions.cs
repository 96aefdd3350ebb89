// Stand-in for the Foresight framework that the sources were written against: the call forms
// this.WriteString(node, name, value) and this.ReadDateTime(node) of the XML helpers.
using System;
using System.Xml.Linq;
using Foresight.ServiceModel;

namespace Foresight.Data
{
    public static class DataTransferObjectExtensions
    {
        public static void WriteString(this DataTransferObject2 target, XElement node, string name, string value)
        {
            DataTransferObject2.WriteString(node, name, value);
        }

        public static void WriteInteger(this DataTransferObject2 target, XElement node, string name, long value)
        {
            DataTransferObject2.WriteInteger(node, name, value);
        }

        public static void WriteFloat(this DataTransferObject2 target, XElement node, string name, decimal value)
        {
            DataTransferObject2.WriteFloat(node, name, value);
        }

        public static void WriteDateTime(this DataTransferObject2 target, XElement node, string name, DateTime value)
        {
            DataTransferObject2.WriteDateTime(node, name, value);
        }

        public static DateTime ReadDateTime(this DataTransferObject2 target, XElement node)
        {
            return DataTransferObject2.ReadDateTime(node);
        }
    }
}
