/*
 * Holds one pivot level's value list and carries it through XML, with the properties also marked
 * for JSON. Both XML hooks call the base class first. Serialization then adds a version tag and
 * each field. Deserialization matches child elements by name and ignores names it does not know.
 */
using System;
using System.Collections.Generic;
using Foresight.ServiceModel;
using System.Xml.Linq;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Chart;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class LevelValue : DataTransferObject2
    {
        private const byte VER = 0;

        public LevelValue() { }

        [JsonProperty]
        public string IID { get; set; }

        [JsonProperty]
        public PivotType Type { get; set; }

        [JsonProperty]
        public int Level { get; set; }

        [JsonProperty]
        public List<string> PValue { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var xn in node.Elements())
            {
                string sA = xn.Name.ToString();
                if (IsEqual(sA, "IID"))
                {
                    this.IID = xn.Value;
                }
                else if (IsEqual(sA, "Type"))
                {
                    // The number is parsed and cast without a range check, so an undefined enum
                    // value is stored as is. Non-numeric text makes int.Parse throw.
                    this.Type = (DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.PivotType)int.Parse(xn.Value);
                }
                else if (IsEqual(sA, "Level"))
                {
                    this.Level = int.Parse(xn.Value);
                }
                else if (IsEqual(sA, "PValue"))
                {
                    
                    // Builds a new list from the text of every child, whatever the child's name,
                    // so entries written under "String" come back in their order. An empty PValue
                    // element yields an empty list, not null.
                    List<string> st = new List<string>();
                    foreach (var item in xn.Elements())
	                {
		                st.Add(item.Value);	 
	                }
                    this.PValue = st;
                }

            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID",this.IID);
            WriteInteger(node,"Type",(int)this.Type);
            WriteInteger(node,"Level",this.Level);
            // A null list writes no PValue element, so reading the output back leaves PValue at
            // its prior value, which is null on a new object.
            if (PValue != null)
            {
                XElement xe = new XElement("PValue");
                node.Add(xe);
                foreach (var item in this.PValue)
                {
                    WriteString(xe, "String", item);
                }
            }
           
        }
    }
}
