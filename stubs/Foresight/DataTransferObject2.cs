// Stand-in for the Foresight framework that the sources were written against: the XML base of the
// data objects, with only the members the sources call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace Foresight.ServiceModel
{
    /// <summary>
    /// The kind of value an element written by SerializeObject holds.
    /// </summary>
    public enum SupportedTypes
    {
        Null,
        String,
        Boolean,
        Char,
        SByte,
        Byte,
        Int16,
        UInt16,
        Int32,
        UInt32,
        Int64,
        UInt64,
        Single,
        Double,
        Decimal,
        DateTime,
        Bytes,
        DataTransferObject
    }

    /// <summary>
    /// Base of the data objects: XML persistence through OnXmlSerialize / OnXmlDeserialize.
    /// </summary>
    public abstract class DataTransferObject2
    {
        private static readonly Dictionary<string, Type> KnownTypes = new Dictionary<string, Type>();

        public XDocument ToXml()
        {
            XElement root = new XElement("root");
            OnXmlSerialize(root);
            return new XDocument(root);
        }

        public void FillFromXml(XElement node)
        {
            OnXmlDeserialize(node);
        }

        protected virtual void OnXmlSerialize(XElement node)
        {
        }

        protected virtual void OnXmlDeserialize(XElement node)
        {
        }

        public static bool IsEqual(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        public static void WriteString(XElement node, string name, string value)
        {
            if (value != null)
                node.Add(new XElement(name, value));
        }

        public static void WriteInteger(XElement node, string name, long value)
        {
            node.Add(new XElement(name, value.ToString(CultureInfo.InvariantCulture)));
        }

        public static void WriteFloat(XElement node, string name, decimal value)
        {
            node.Add(new XElement(name, value.ToString(CultureInfo.InvariantCulture)));
        }

        public static void WriteFloat(XElement node, string name, double value)
        {
            node.Add(new XElement(name, value.ToString("R", CultureInfo.InvariantCulture)));
        }

        public static void WriteDateTime(XElement node, string name, DateTime value)
        {
            node.Add(new XElement(name, value.ToString("o", CultureInfo.InvariantCulture)));
        }

        public static DateTime ReadDateTime(XElement node)
        {
            return DateTime.Parse(node.Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        public static void WriteBytes(XElement node, string name, byte[] value)
        {
            if (value != null)
                node.Add(new XElement(name, Convert.ToBase64String(value)));
        }

        public static byte[] ReadBytes(XElement node)
        {
            return Convert.FromBase64String(node.Value);
        }

        public static void RegisterKnownTypes(Type[] types)
        {
            lock (KnownTypes)
                foreach (Type type in types)
                    KnownTypes[TypeName(type)] = type;
        }

        /// <summary>
        /// Writes any supported value as an element that keeps its kind, and returns that element.
        /// </summary>
        public static XElement SerializeObject(XElement node, string name, object value)
        {
            XElement element = new XElement(name);
            node.Add(element);
            SupportedTypes kind = KindOf(value);
            element.SetAttributeValue("type", kind);
            switch (kind)
            {
                case SupportedTypes.Null:
                    break;
                case SupportedTypes.DataTransferObject:
                    element.SetAttributeValue("class", TypeName(value.GetType()));
                    ((DataTransferObject2)value).OnXmlSerialize(element);
                    break;
                case SupportedTypes.DateTime:
                    element.Value = ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
                    break;
                case SupportedTypes.Bytes:
                    element.Value = Convert.ToBase64String((byte[])value);
                    break;
                default:
                    element.Value = Convert.ToString(value, CultureInfo.InvariantCulture);
                    break;
            }
            return element;
        }

        /// <summary>
        /// Reads back an element written by SerializeObject; its kind is returned through type.
        /// </summary>
        public static object DeserializeObject(XElement node, ref SupportedTypes type)
        {
            type = (SupportedTypes)Enum.Parse(typeof(SupportedTypes), (string)node.Attribute("type"));
            switch (type)
            {
                case SupportedTypes.Null:
                    return null;
                case SupportedTypes.DateTime:
                    return ReadDateTime(node);
                case SupportedTypes.Bytes:
                    return ReadBytes(node);
                case SupportedTypes.DataTransferObject:
                    string className = (string)node.Attribute("class");
                    Type objectType;
                    lock (KnownTypes)
                        if (!KnownTypes.TryGetValue(className, out objectType))
                            objectType = Type.GetType(className, true);
                    DataTransferObject2 value = (DataTransferObject2)Activator.CreateInstance(objectType);
                    value.FillFromXml(node);
                    return value;
                default:
                    return Convert.ChangeType(node.Value, Type.GetType("System." + type), CultureInfo.InvariantCulture);
            }
        }

        private static SupportedTypes KindOf(object value)
        {
            if (value == null) return SupportedTypes.Null;
            if (value is DataTransferObject2) return SupportedTypes.DataTransferObject;
            if (value is byte[]) return SupportedTypes.Bytes;
            Type type = value.GetType();
            SupportedTypes kind;
            if ((type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime))
                && Enum.TryParse(type.Name, out kind))
                return kind;
            throw new NotSupportedException("SerializeObject does not support " + value.GetType().FullName);
        }

        private static string TypeName(Type type)
        {
            return type.FullName + ", " + type.Assembly.GetName().Name;
        }
    }
}
