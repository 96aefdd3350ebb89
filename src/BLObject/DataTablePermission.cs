/*
 * Extends the group permission entry with a group, a creator and a creation time kept both as raw
 * text and as a DateTime. Its XML handlers call the group-permission handlers first, so the
 * inherited id, flags, name and description are handled before this class reads or writes its four
 * values.
 */
using System;
using System.Xml.Linq;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <remarks>2015/1/21 4.0.9.1 ADD</remarks>
    public class DataTablePermission : DataTableGroupPermission
    {
        /// <summary>
        /// This level's version, written as its own VER entry next to the one the base class
        /// writes.
        /// </summary>
        private const byte VER = 0;

        /// <summary>
        ///用户组
        /// </summary>
        [JsonProperty]
        public String Group { get; set; }

        /// <summary>
        ///创建者
        /// </summary>
        [JsonProperty]
        public String Creator { get; set; }

        /// <summary>
        ///创建时间
        /// </summary>
        [JsonProperty]
        public String TimeCreated { get; set; }

        /// <summary>
        ///创建时间
        /// </summary>
        [JsonProperty]
        public DateTime TimeCreatedValue { get; set; }

        #region 重写序列化方法
        /// <summary>
        /// 重写XmlDeserialize
        /// </summary>
        /// <remarks>2015/1/21 4.0.9.1 ADD</remarks>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // The loop also sees the inherited elements but ignores them, because only the four
            // names below are matched here.
            foreach (XElement i in node.Elements())
            {
                string strItem = i.Name.ToString();
                if (IsEqual(strItem, "Group"))
                {
                    Group = i.Value;
                }
                else if (IsEqual(strItem, "Creator"))
                {
                    Creator = i.Value;
                }
                else if (IsEqual(strItem, "TimeCreated"))
                {
                    // TimeCreated is kept as unparsed text and is independent of TimeCreatedValue;
                    // nothing here keeps the two in step.
                    TimeCreated = i.Value;
                }
                else if (IsEqual(strItem, "TimeCreatedValue"))
                {
                    // DateTime.Parse uses the current culture and throws FormatException on text
                    // it cannot read, so the value written by WriteDateTime must be in a form the
                    // reading process accepts.
                    TimeCreatedValue = DateTime.Parse(i.Value);
                }
            }
        }

        /// <summary>
        /// 重写XmlSerialize
        /// </summary>
        /// <remarks>2015/1/21 4.0.9.1 ADD</remarks>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());

            WriteString(node, "Group", Group);
            WriteString(node, "Creator", Creator);
            WriteString(node, "TimeCreated", TimeCreated);
            WriteDateTime(node, "TimeCreatedValue", TimeCreatedValue);
        }
        #endregion
    }
}
