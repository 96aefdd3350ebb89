using System;
using Foresight.ServiceModel;
using System.Security.Cryptography;
using Foresight.Data;
using System.Xml.Linq;
using Newtonsoft.Json;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// The FilterDataTypeStructure
    /// </summary>
    [JsonObject]
    public class FilterDataTypeStructure : DataTransferObject2
    {
		#region DataTransferObject2 Members
        //Version flag of this class
        private const byte VER = 0;


        /// <summary>
        /// The callback when loading data from xml
        /// </summary>
        /// <param name="node">The xml node</param>
        protected override void OnXmlDeserialize(XElement node)
        {
            //always call base
            base.OnXmlDeserialize(node);

            foreach (XElement childEle in node.Elements())
            {
                string childEleName = childEle.Name.ToString();
                // Element names here must match the ones written in OnXmlSerialize, or the field
                // is silently left unset on load.
                if (IsEqual(childEleName, "DisplayText"))
                {
                    this.DisplayText = childEle.Value;
                }
				else if (IsEqual(childEleName, "Value"))
				{
					// Convert.ToInt32 throws on text that is not an integer, so a bad Value
					// element fails the whole load; the cast itself does not check that the number
					// is a defined DBDataType member.
					int value = Convert.ToInt32(childEle.Value);
					this.Value = (DBDataType)value;
				}
            }
        }

        /// <summary>
        /// The callback when write data to xml
        /// </summary>
        /// <param name="node">The xml node</param>
        protected override void OnXmlSerialize(XElement node)
        {
            //always call base
            base.OnXmlSerialize(node);

            //write the version number
            WriteString(node, "VER", VER.ToString());

			WriteString(node, "DisplayText", this.DisplayText);
			// The enum is stored by its integer value, so renumbering DBDataType members changes
			// the meaning of saved XML.
			WriteInteger(node, "Value", (Int32)this.Value);
        }

        #endregion

        [JsonProperty]
        public String DisplayText { get; set; }

        [JsonProperty]
        public DBDataType Value { get; set; }
    }
}
