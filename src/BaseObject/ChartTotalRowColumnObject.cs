/*
 * A data object with three identifiers, a fixed value, an expression, an order index and a list of
 * ChartAggregateLanguage entries, all copied to and from XML. Each scalar field maps to one
 * element. The list becomes a Languages element whose children each hold one entry's complete XML
 * as text. On read, that text is parsed back with XElement.Parse and fed to a new
 * ChartAggregateLanguage through FillFromXml.
 */
using Foresight.Data;
using System;
using System.Xml.Linq;
using Newtonsoft.Json;
using System.Collections.Generic;
using Foresight.ServiceModel;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class ChartTotalRowColumnObject : DataTransferObject2
    {
        const byte VER = 0;

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public String IID { get; set; }

        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public String ChartIID { get; set; }

        [FIDatatableColumnMapping("ColumnIID")]
        [JsonProperty]
        public String ColumnIID { get; set; }

        [FIDatatableColumnMapping("FixValue")]
        [JsonProperty]
        public String FixValue { get; set; }

        [FIDatatableColumnMapping("Expression")]
        [JsonProperty]
        public String Expression { get; set; }

        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public Int32 OrderIndex { get; set; }

        /// <summary>
        /// Unlike the scalar fields, this has no column mapping, and it appears in XML only when it
        /// is not null.
        /// </summary>
        [JsonProperty]
        public List<ChartAggregateLanguage> Languages { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement e in node.Elements())
            {
                string sName = e.Name.ToString();

                if (IsEqual(sName, "IID"))
                    IID = e.Value;
                else if (IsEqual(sName, "ChartIID"))
                    ChartIID = e.Value;
                else if (IsEqual(sName, "ColumnIID"))
                    ColumnIID = e.Value;
                else if (IsEqual(sName, "FixValue"))
                    FixValue = e.Value;
                else if (IsEqual(sName, "Expression"))
                    Expression = e.Value;
                else if (IsEqual(sName, "OrderIndex"))
                    OrderIndex = Convert.ToInt32(e.Value);
                else if (IsEqual(sName, "Languages"))
                {
                    // A fresh list replaces Languages instead of being appended to it. An empty
                    // Languages element therefore yields an empty list, while a missing element
                    // leaves Languages as it was.
                    List<ChartAggregateLanguage> lstLanguages = new List<ChartAggregateLanguage>();
                    // Every child of Languages is parsed, whatever its name. Text that is not
                    // well-formed XML makes XElement.Parse throw XmlException.
                    foreach (XElement eSubElement in e.Elements())
                    {
                        string subValue = eSubElement.Value;
                        ChartAggregateLanguage language = new ChartAggregateLanguage();
                        language.FillFromXml(XElement.Parse(subValue));
                        lstLanguages.Add(language);
                    }
                    Languages = lstLanguages;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", IID);
            WriteString(node, "ChartIID", ChartIID);
            WriteString(node, "ColumnIID", ColumnIID);
            WriteString(node, "FixValue", FixValue);
            WriteString(node, "Expression", Expression);

            WriteInteger(node, "OrderIndex", OrderIndex);

            // A null list writes no Languages element at all, while an empty list writes an empty
            // one. On read, these produce an unchanged property and an empty list respectively.
            if (Languages != null)
            {
                XElement languageslist = new XElement("Languages");
                node.Add(languageslist);

                foreach (ChartAggregateLanguage language in Languages)
                {
                    // Each entry is nested as string content rather than as a child element. That
                    // is why OnXmlDeserialize reads eSubElement.Value and parses it a second time.
                    WriteString(languageslist, "ChartAggregateLanguage", language.ToXml().ToString());
                }
            }
        }
    }
}
