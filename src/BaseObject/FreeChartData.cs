/*
 * Carries a list of display data items together with one timestamp, and converts both to and from
 * XML. Display items use the same layout as FreeChartCell's lists: a DisplayDatas wrapper whose
 * children hold each item's serialized XML as text, which is parsed again on load.
 */
using System;
using Foresight.ServiceModel;
using System.Collections.Generic;
using System.Security.Cryptography;
using Foresight.Data;
using System.Xml.Linq;
using Newtonsoft.Json;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// The FreeChartData
    /// </summary>
    [JsonObject]
    public class FreeChartData : DataTransferObject2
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

            // Children are matched by name. VER and any other unknown element are skipped, and a
            // repeated element overwrites the earlier value.
            foreach (XElement childEle in node.Elements())
            {
                string childEleName = childEle.Name.ToString();
                if (IsEqual(childEleName, "DisplayDatas"))
                {
                    // A DisplayDatas element replaces the whole list with a new one built from its
                    // children. If the element is absent, the list keeps its current value, which
                    // is null on a new object.
                    List<FreeChartDisplayData> items = new List<FreeChartDisplayData>();
                    foreach (var item in childEle.Elements())
                    {
                        // The child's text is parsed as XML, so each child must hold one
                        // serialized FreeChartDisplayData. XElement.Parse throws on text that is
                        // not well-formed.
                        string itemvalue = item.Value;
                        FreeChartDisplayData newItem = new FreeChartDisplayData();
                        newItem.FillFromXml(XElement.Parse(itemvalue));                       
                        items.Add(newItem);
                    }
                    this.DisplayDatas = items;
                }
                else if (IsEqual(childEleName, "LastDateTime"))
                {
                    this.LastDateTime = ReadDateTime(childEle);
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

            // A null list writes no DisplayDatas element and reads back as null. An empty list
            // writes an empty wrapper and reads back as an empty list.
            if (this.DisplayDatas != null)
            {
                XElement items = new XElement("DisplayDatas");
                node.Add(items);
                foreach (var item in this.DisplayDatas)
                {
                    WriteString(items, "FreeChartDisplayData", item.ToXml().ToString());
                }
            }
            // LastDateTime is a non-nullable DateTime and is always written, so a value that was
            // never set is written as DateTime.MinValue and not left out.
            WriteDateTime(node, "LastDateTime", this.LastDateTime);
        }

        #endregion

        #region Public

        [JsonProperty]
        public List<FreeChartDisplayData> DisplayDatas { get; set; }
        [JsonProperty]
        public DateTime LastDateTime { get; set; }
        #endregion
    }
}
