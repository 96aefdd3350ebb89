/*
 * Holds the data for one position in a free chart: column and row indexes, a cell IID and an
 * untyped Data value. FreeChartData keeps a list of these and rebuilds each one from text. Data
 * goes through the base class's SerializeObject and DeserializeObject instead of a typed write.
 */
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
    /// The FreeChartDisplayData
    /// </summary>
    [JsonObject]
    public class FreeChartDisplayData : DataTransferObject2
    {
		#region DataTransferObject2 Members
        //Version flag of this class
        private const byte VER = 0;

        [JsonProperty]
        public Int32 ColumnIndex { get; set; }
        [JsonProperty]
        public Int32 RowIndex { get; set; }
        [JsonProperty]
        public String CellIID { get; set; }
        /// <summary>
        /// Data is typed as Object, so both the XML and JSON round trips depend on the serializers
        /// handling whatever runtime type is stored in it.
        /// </summary>
        [JsonProperty]
        public Object Data { get; set; }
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
                if (IsEqual(childEleName, "ColumnIndex"))
                {
                    // Convert.ToInt32 throws on empty or non-numeric text, so a malformed index
                    // stops the load.
                    this.ColumnIndex = Convert.ToInt32(childEle.Value);
                }
                else if (IsEqual(childEleName, "RowIndex"))
                {
                    this.RowIndex = Convert.ToInt32(childEle.Value);
                }
                else if (IsEqual(childEleName, "CellIID"))
                {
                    this.CellIID = childEle.Value;
                }
                else if (IsEqual(childEleName, "Data"))
                {
                    // DeserializeObject reports a type through the ref argument, but this local is
                    // dropped after the call and only the returned object is kept.
                    SupportedTypes dataType = new SupportedTypes();
                    this.Data = DeserializeObject(childEle, ref dataType);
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

            WriteInteger(node, "ColumnIndex", this.ColumnIndex);
            WriteInteger(node, "RowIndex", this.RowIndex);
            WriteString(node, "CellIID", this.CellIID);
            // Data is written through SerializeObject and not WriteString, matching the
            // DeserializeObject call in OnXmlDeserialize.
            SerializeObject(node, "Data", this.Data);
        }

        #endregion

    }
}
