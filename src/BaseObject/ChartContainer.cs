/*
 * Places one chart on a board. It links the chart and board IIDs, stores a caption and integer
 * position, size and stacking index, and marks whether the container belongs to one user. Setting
 * UserIID recomputes Personal, but Personal can also be set directly, so whichever is assigned
 * last decides its value. The optional PersonalData travels inside this object's XML as the text
 * of a single element; that text is its own XML turned into a string, and it is reparsed on read.
 */
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class ChartContainer : DataTransferObject2
    {
        private const byte VER = 0;

        #region Data Mapping

        /// <summary>
        /// The column mapping names this BoardID, while the XML element and the JSON name are
        /// BoardIID. A rename on either side must keep the other side's spelling in step.
        /// </summary>
        [Foresight.Data.FIDatatableColumnMapping("BoardID")]
        [JsonProperty]
        public string BoardIID { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("Caption")]
        [JsonProperty]
        public string Caption { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public string ChartIID { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("ContainerHeight")]
        [JsonProperty]
        public int ContainerHeight { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("ContainerLeft")]
        [JsonProperty]
        public int ContainerLeft { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("ContainerTop")]
        [JsonProperty]
        public int ContainerTop { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("ContainerWidth")]
        [JsonProperty]
        public int ContainerWidth { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("ContainerZIndex")]
        [JsonProperty]
        public int ContainerZIndex { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        private string _UserIID;
        [Foresight.Data.FIDatatableColumnMapping("UserIID")]
        public string UserIID
        {
            get { return _UserIID; }
            // Personal becomes true only for a non-empty value that differs from
            // Guid.Empty.ToString(). Null, empty or that exact string set it to false, and any
            // other GUID string sets it to true.
            set
            {
                _UserIID = value;
                this._Personal = !string.IsNullOrEmpty(this._UserIID)
                    && this._UserIID != Guid.Empty.ToString();
            }
        }

        private bool _Personal;
        [JsonProperty]
        public bool Personal
        {
            get { return _Personal; }
            set { _Personal = value; }
        }

        [JsonProperty]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.ChartContainerPonseralData PersonalData { get; set; }

        #endregion

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);

            // Elements are handled in document order, and serialization writes UserIID before
            // Personal. On a round trip, the stored Personal flag therefore overrides the one
            // derived from UserIID; if Personal is absent, the UserIID rule stands.
            foreach (var element in node.Elements())
            {
                string elementName = element.Name.ToString();
                if (IsEqual(elementName, "BoardIID"))
                {
                    this.BoardIID = element.Value;
                }
                else if (IsEqual(elementName, "Caption"))
                {
                    this.Caption = element.Value;
                }
                else if (IsEqual(elementName, "ChartIID"))
                {
                    this.ChartIID = element.Value;
                }
                else if (IsEqual(elementName, "ContainerHeight"))
                {
                    // Like the other four geometry fields, this parses with Convert.ToInt32, so
                    // "120" gives 120. Empty or non-numeric text throws FormatException, which
                    // ends the read.
                    this.ContainerHeight = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(elementName, "ContainerLeft"))
                {
                    this.ContainerLeft = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(elementName, "ContainerTop"))
                {
                    this.ContainerTop = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(elementName, "ContainerWidth"))
                {
                    this.ContainerWidth = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(elementName, "ContainerZIndex"))
                {
                    this.ContainerZIndex = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(elementName, "IID"))
                {
                    this.IID = element.Value;
                }
                else if (IsEqual(elementName, "UserIID"))
                {
                    this.UserIID = element.Value;
                }
                else if (IsEqual(elementName, "Personal"))
                {
                    // Only the exact text "1" gives true; "true", "0" or empty text all give
                    // false.
                    this.Personal = element.Value == "1";
                }
                else if (IsEqual(elementName, "PersonalData"))
                {
                    var personalData = new DORBERIA.ZALVITRA.Contracts.DataObjects.ChartContainerPonseralData();
                    // The element's text is itself XML, produced on write by ToXml().ToString().
                    // XElement.Parse throws XmlException if that text is empty or not well-formed,
                    // ending the whole read.
                    personalData.FillFromXml(XElement.Parse(element.Value));
                    this.PersonalData = personalData;
                }
            }
        }
        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "BoardIID", this.BoardIID);
            WriteString(node, "Caption", this.Caption);
            WriteString(node, "ChartIID", this.ChartIID);
            WriteInteger(node, "ContainerHeight", this.ContainerHeight);
            WriteInteger(node, "ContainerLeft", this.ContainerLeft);
            WriteInteger(node, "ContainerTop", this.ContainerTop);
            WriteInteger(node, "ContainerWidth", this.ContainerWidth);
            WriteInteger(node, "ContainerZIndex", this.ContainerZIndex);
            WriteString(node, "IID", this.IID);
            WriteString(node, "UserIID", this.UserIID);
            // Written as "1" or "0" to match the reader's exact comparison with "1".
            WriteString(node, "Personal", this.Personal ? "1" : "0");

            // A null PersonalData writes no element, so reading the result back leaves
            // PersonalData as it was rather than setting it to null.
            if (PersonalData != null)
            {
                WriteString(node, "PersonalData", PersonalData.ToXml().ToString());
            }
        }
    }
}
