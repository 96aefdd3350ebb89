/*
 * Holds one permission entry made of an id, two flags and a redundant name and description, and
 * maps them to and from XML. Each flag is stored as "1" or "0". The base transfer object's
 * handlers run before this class's in both directions, and derived permission classes call these
 * two methods before adding their own values.
 */
using System;
using System.Xml.Linq;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <remarks>2015/1/21 4.0.9.1 ADD</remarks>
    public class DataTableGroupPermission : DataTransferObject2
    {
        /// <summary>
        /// Version number written as this level's VER entry; the reader below does not consult it.
        /// </summary>
        private const byte VER = 0;

        /// <summary>
        ///用户ID
        /// </summary>
        [JsonProperty]
        public String IID { get; set; }

        /// <summary>
        ///是否可访问，1可访问，0禁用
        /// </summary>
        [JsonProperty]
        public Boolean Accessible { get; set; }

        /// <summary>
        ///是否可用，1可用，0禁用
        /// </summary>
        [JsonProperty]
        public Boolean Enabled { get; set; }

        /// <summary>
        ///名称，冗余
        /// </summary>
        [JsonProperty]
        public String Name { get; set; }

        /// <summary>
        ///描述，冗余
        /// </summary>
        [JsonProperty]
        public String Description { get; set; }

        #region 重写序列化方法
        /// <summary>
        /// 重写XmlDeserialize
        /// </summary>
        /// <remarks>2015/1/21 4.0.9.1 ADD</remarks>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Names are matched one by one, so a missing element leaves its property at its
            // current value and unknown elements are ignored.
            foreach (XElement i in node.Elements())
            {
                string strItem = i.Name.ToString();
                if (IsEqual(strItem, "IID"))
                {
                    IID = i.Value;
                }
                else if (IsEqual(strItem, "Accessible"))
                {
                    // Only the exact text "1" gives true; "0", "true", an empty value or any other
                    // text gives false.
                    Accessible = i.Value == "1";
                }
                else if (IsEqual(strItem, "Enabled"))
                {
                    // Same rule as Accessible: anything other than "1" reads as false.
                    Enabled = i.Value == "1";
                }
                else if (IsEqual(strItem, "Name"))
                {
                    Name = i.Value;
                }
                else if (IsEqual(strItem, "Description"))
                {
                    Description = i.Value;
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

            WriteString(node, "IID", IID);
            // Flags are written as "1" or "0" so they match the reader's comparison with "1".
            WriteString(node, "Accessible", Accessible ? "1" : "0");
            WriteString(node, "Enabled", Enabled ? "1" : "0");
            WriteString(node, "Name", Name);
            WriteString(node, "Description", Description);
        }
        #endregion
    }
}
