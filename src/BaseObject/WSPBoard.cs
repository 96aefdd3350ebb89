/*
 * Carries one board's placement in a workspace between a data table, JSON and XML: attributes map
 * properties to table columns and JSON, and the two overrides write and read a flat XML node with
 * one child element per property. Serializing adds a VER element and then each property in a fixed
 * order, with booleans as "1"/"0" and the two nested objects stored as the text of their own XML.
 * Deserializing walks the children and assigns by element name. Setting UserIID also recomputes
 * Personal, so the order in which those two are assigned decides the final Personal value.
 */
using System;
using System.Runtime.Serialization.Json;
using System.Xml.Linq;
using Newtonsoft.Json;

using Foresight.Data;
using Foresight.ServiceModel;

using DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObjectAttribute]
    public class WSPBoard : DataTransferObject2
    {
        /// <summary>
        /// Written as the VER element on every serialize, but the read loop has no branch for that
        /// name, so the version is never checked.
        /// </summary>
        private const byte VER = 0;

     
        #region 属性
        /// <summary>
        /// The table column is BoardID while the XML element is BoardIID, so renaming one does not
        /// rename the other.
        /// </summary>
        [FIDatatableColumnMappingAttribute("BoardID")]
        [JsonPropertyAttribute]
        public string BoardIID { get; set; }

        [FIDatatableColumnMappingAttribute("BoardIndex")]
        [JsonPropertyAttribute]
        public int BoardIndex { get; set; }

        [FIDatatableColumnMappingAttribute("IID")]
        [JsonPropertyAttribute]
        public string IID { get; set; }

        [FIDatatableColumnMappingAttribute("Selected")]
        [JsonPropertyAttribute]
        public bool Selected { get; set; }

        [FIDatatableColumnMappingAttribute("WSPID")]
        [JsonPropertyAttribute]
        public string WSPIID { get; set; }

        private string _UserIID;
        [FIDatatableColumnMappingAttribute("UserIID")]
        public string UserIID
        {
            get
            {
                return _UserIID;
            }
            // Personal is derived here on every assignment, including the one made during XML
            // deserialization.
            set
            {
                _UserIID = value;
                // Personal becomes true only for a non-empty id that differs from Guid.Empty's
                // default string form; the comparison is ordinal, so any other spelling of the
                // empty Guid, such as one in braces, counts as personal.
                _Personal = !string.IsNullOrEmpty(_UserIID) && _UserIID != Guid.Empty.ToString();
            }
        }

        private bool _Personal;
        [JsonPropertyAttribute]
        public bool Personal
        {
            get
            {
                return _Personal;
            }
            // A direct set overrides the value derived from UserIID until UserIID is assigned
            // again.
            set
            {
                _Personal = value;
            }
        }
        [JsonPropertyAttribute]
        public BoardContainerPonseralData PersonalData { get; set; }


        [JsonPropertyAttribute]
        public BoardStructure Board { get; set; }

        #endregion

        #region 序列化与反序列化

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement xParam in node.Elements())
            {

                string strXmlName = xParam.Name.ToString();

                // Names not matched below, VER included, fall through and are ignored; a property
                // whose element is absent keeps its current value.
                if (IsEqual(strXmlName, "BoardIID"))
                {
                    BoardIID = xParam.Value;
                }
                else if (IsEqual(strXmlName, "BoardIndex"))
                {
                    // Convert.ToInt32 throws FormatException on empty or non-numeric text, so a
                    // bad BoardIndex ends the read part-way.
                    BoardIndex = Convert.ToInt32(xParam.Value);
                }
                else if (IsEqual(strXmlName, "IID"))
                {
                    IID = xParam.Value;
                }
                else if (IsEqual(strXmlName, "Selected"))
                {
                    // Only the exact text "1" reads as true; "0", "true" or an empty value all
                    // give false.
                    Selected = (xParam.Value == "1");
                }
                else if (IsEqual(strXmlName, "WSPIID"))
                {
                    WSPIID = xParam.Value;
                }
                else if (IsEqual(strXmlName, "UserIID"))
                {
                    // The setter recomputes Personal here, and a later Personal element then
                    // overrides it. Because OnXmlSerialize writes UserIID before Personal, a round
                    // trip keeps the stored flag.
                    UserIID = xParam.Value;
                }
                else if (IsEqual(strXmlName, "Personal"))
                {
                    Personal = (xParam.Value == "1");
                }
                else if (IsEqual(strXmlName, "PersonalData"))
                {
                    var item = new BoardContainerPonseralData();
                    // The element's text is itself serialized XML, as OnXmlSerialize writes it,
                    // and is parsed into a separate tree; text that is not a single XML element
                    // makes XElement.Parse throw.
                    item.FillFromXml(XElement.Parse(xParam.Value));
                    PersonalData = item;
                }
                else if (IsEqual(strXmlName, "Board"))
                {
                    var item = new BoardStructure();
                    item.FillFromXml(XElement.Parse(xParam.Value));
                    Board = item;
                }

            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            // base.OnXmlSerialize runs first, so anything the base writes comes before VER and the
            // property elements.
            WriteString(node, "VER", VER.ToString());
            //添加属性节点
            WriteString(node, "BoardIID", BoardIID);
            WriteInteger(node, "BoardIndex", BoardIndex);
            WriteString(node, "IID", IID);
            WriteString(node, "Selected", Selected ? "1" : "0");
            WriteString(node, "WSPIID", WSPIID);
            WriteString(node, "UserIID", UserIID);
            WriteString(node, "Personal", Personal ? "1" : "0");
            // A null PersonalData or Board writes no element, so reading back into a new object
            // leaves that property null.
            if (PersonalData != null)
            {
                WriteString(node, "PersonalData", PersonalData.ToXml().ToString());
            }
            if (Board != null)
            {
                WriteString(node, "Board", Board.ToXml().ToString());
            }

        }
        #endregion
    }
}
