/*
 * Holds the settings of one workspace pivot, plus a list of per-language captions, and converts
 * them to and from XML. OnXmlSerialize writes a VER element and then one child per property, and
 * OnXmlDeserialize reads the children back by name. Integers and the two enums travel as decimal
 * text, and booleans as "1"/"0". Languages sits one level deeper: a Languages element whose
 * children each hold a WorkspacePivotLanguage's own XML as text, so each entry is parsed twice,
 * once with the outer document and again by XElement.Parse.
 */
using System;
using System.Collections.Generic;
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
    public class WorkspacePivot : DataTransferObject2
    {
        private const byte VER = 0;

     
        #region 属性
        [FIDatatableColumnMappingAttribute("IID")]
        [JsonPropertyAttribute]
        public string IID { get; set; }

        [FIDatatableColumnMappingAttribute("WorkspaceIID")]
        [JsonPropertyAttribute]
        public string WorkspaceIID { get; set; }

        [FIDatatableColumnMappingAttribute("Caption")]
        [JsonPropertyAttribute]
        public string Caption { get; set; }

        [FIDatatableColumnMappingAttribute("DefaultValue")]
        [JsonPropertyAttribute]
        public string DefaultValue { get; set; }

        [FIDatatableColumnMappingAttribute("Flags")]
        [JsonPropertyAttribute]
        public int Flags { get; set; }

        [FIDatatableColumnMappingAttribute("OrderIndex")]
        [JsonPropertyAttribute]
        public int OrderIndex { get; set; }

        /// <summary>
        /// Stored as its underlying integer in both directions, through the cast in
        /// OnXmlDeserialize and the Int32 conversion in OnXmlSerialize.
        /// </summary>
        [FIDatatableColumnMappingAttribute("ValueMode")]
        [JsonPropertyAttribute]
        public ChartPivotValueMode ValueMode { get; set; }

        [FIDatatableColumnMappingAttribute("InputType")]
        [JsonPropertyAttribute]
        public DBDataType InputType { get; set; }

        [FIDatatableColumnMappingAttribute("IsMutiSelect")]
        [JsonPropertyAttribute]
        public bool IsMutiSelect { get; set; }

        /// <summary>
        /// The spelling DataSoruceIID is shared by the column, the property and the XML element, so
        /// all three must change together.
        /// </summary>
        [FIDatatableColumnMappingAttribute("DataSoruceIID")]
        [JsonPropertyAttribute]
        public string DataSoruceIID { get; set; }

        /// <summary>
        /// The column is ISALL but the XML element is IsAll; both serialization methods use IsAll.
        /// </summary>
        [FIDatatableColumnMappingAttribute("ISALL")]
        [JsonPropertyAttribute]
        public bool IsAll { get; set; }

        [FIDatatableColumnMappingAttribute("ShowIDValue")]
        [JsonPropertyAttribute]
        public int ShowIDValue { get; set; }
        [FIDatatableColumnMappingAttribute("UseGlobalFilter")]
        [JsonPropertyAttribute]
        public int UseGlobalFilter { get; set; }

        /// <summary>
        /// Unlike the scalar properties, this has no column mapping. It travels in XML as a nested
        /// Languages element and stays null unless that element is read or the property is set
        /// directly.
        /// </summary>
        [JsonPropertyAttribute]
        public List<WorkspacePivotLanguage> Languages { get; set; }

        #endregion

        #region 序列化与反序列化

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement xParam in node.Elements())
            {

                string strXmlName = xParam.Name.ToString();

                // Any name not listed below, VER included, is skipped; absent elements leave their
                // properties unchanged.
                if (IsEqual(strXmlName, "IID"))
                {
                    IID = xParam.Value;
                }
                else if (IsEqual(strXmlName, "WorkspaceIID"))
                {
                    WorkspaceIID = xParam.Value;
                }
                else if (IsEqual(strXmlName, "Caption"))
                {
                    Caption = xParam.Value;
                }
                else if (IsEqual(strXmlName, "DefaultValue"))
                {
                    DefaultValue = xParam.Value;
                }
                else if (IsEqual(strXmlName, "Flags"))
                {
                    // Empty or non-numeric text makes Convert.ToInt32 throw FormatException, and a
                    // value beyond Int32 range throws OverflowException, ending the read part-way.
                    Flags = Convert.ToInt32(xParam.Value);
                }
                else if (IsEqual(strXmlName, "OrderIndex"))
                {
                    OrderIndex = Convert.ToInt32(xParam.Value);
                }
                else if (IsEqual(strXmlName, "ValueMode"))
                {
                    Int32 iTemp = Convert.ToInt32(xParam.Value);
                    // The cast does no range check, so a number with no named ChartPivotValueMode
                    // member still becomes an enum value holding that number.
                    ValueMode = (ChartPivotValueMode)iTemp;
                }
                else if (IsEqual(strXmlName, "InputType"))
                {
                    Int32 iTemp = Convert.ToInt32(xParam.Value);
                    // This is the same unchecked cast as for ValueMode: text "99" yields
                    // (DBDataType)99 even if no member has that value.
                    InputType = (DBDataType)iTemp;
                }
		  else if (IsEqual(strXmlName, "IsMutiSelect"))
                {
                    // Only "1" is true; any other text, including "true", reads as false.
                    IsMutiSelect = (xParam.Value == "1");
                }
                else if (IsEqual(strXmlName, "DataSoruceIID"))
                {
                    DataSoruceIID = xParam.Value;
                }
                else if (IsEqual(strXmlName, "IsAll"))
                {
                    IsAll = (xParam.Value == "1");
                }
                else if (IsEqual(strXmlName, "ShowIDValue"))
                {
                    ShowIDValue = Convert.ToInt32(xParam.Value);
                }
                else if (IsEqual(strXmlName, "UseGlobalFilter"))
                {
                    UseGlobalFilter = Convert.ToInt32(xParam.Value);
                }
                else if (IsEqual(strXmlName, "Languages"))
                {
                    // A fresh list replaces Languages, so an empty Languages element reads back as
                    // an empty list rather than null.
                    var list = new List<WorkspacePivotLanguage>();
                    // Children are taken in document order whatever their element name. Serialize
                    // names them WorkspacePivotLanguage, but any child is parsed the same way.
                    foreach (var xElement in xParam.Elements())
                    {
                        string XML = xElement.Value;
                        var item = new WorkspacePivotLanguage();
                        // Each child's text is a whole serialized WorkspacePivotLanguage and is
                        // parsed into its own tree before it fills the item.
                        item.FillFromXml(XElement.Parse(XML));
                        list.Add(item);
                    }
                    Languages = list;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            //添加属性节点
            WriteString(node, "IID", IID);
            WriteString(node, "WorkspaceIID", WorkspaceIID);
            WriteString(node, "Caption", Caption);
            WriteString(node, "DefaultValue", DefaultValue);
            WriteInteger(node, "Flags", Flags);
            WriteInteger(node, "OrderIndex", OrderIndex);
            // Enums are written as integers, matching the Convert.ToInt32 and cast used on read.
            WriteInteger(node, "ValueMode", (Int32)ValueMode);
            WriteInteger(node, "InputType", (Int32)InputType);
			
            WriteString(node, "IsMutiSelect", IsMutiSelect ? "1" : "0");
            WriteString(node, "DataSoruceIID", DataSoruceIID);
            WriteString(node, "IsAll", IsAll ? "1" : "0");
            WriteInteger(node, "ShowIDValue", ShowIDValue);
            WriteInteger(node, "UseGlobalFilter", UseGlobalFilter);
            // Null writes no Languages element while an empty list writes an empty one, so a round
            // trip keeps null and empty apart.
            if (Languages != null)
            {
                var temp = new XElement("Languages");
                node.Add(temp);
                foreach (var item in Languages)
                {
                    // Each language's XML goes in as the text of one child, in list order, which
                    // is the form the Languages branch of OnXmlDeserialize parses back.
                    WriteString(temp, "WorkspacePivotLanguage", item.ToXml().ToString());
                }
            }
        }
        #endregion
    }
}
