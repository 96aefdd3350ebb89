/*
 * Carries one budget figure for a location, department and account in a given year and month:
 * year-to-date, month-to-date and quarter-to-date amounts plus a comment. It converts that figure
 * to and from XML. Account, DepartmentID, LocationID, SubAccount and FullAccount each have an
 * Ori-prefixed twin that is stored and written separately. Unlike the other FRS classes alongside
 * it, no property here carries a FIDatatableColumnMapping attribute. Reading sets only the
 * properties whose elements are present, and writing emits VER followed by every property in a
 * fixed order.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    using System;
    using System.Xml.Linq;
    using Foresight.Data;
    using Newtonsoft.Json;

    /// <summary>
    /// 预算数据
    /// </summary>
    [JsonObject]
    public class BudgetData : Foresight.ServiceModel.DataTransferObject2
    {
        /// <summary>
        /// OnXmlSerialize writes this first, but no branch in OnXmlDeserialize reads it back.
        /// </summary>
        const byte VER = 0;

        [JsonProperty]
        public string LocationID { get; set; }

        [JsonProperty]
        public string DepartmentID { get; set; }

        [JsonProperty]
        public string Account { get; set; }

        [JsonProperty]
        public string SubAccount { get; set; }

        /// <summary>
        /// With no constructor, AYear, AMonth and SRC start at zero and every string property
        /// starts null until set or read.
        /// </summary>
        [JsonProperty]
        public int AYear { get; set; }

        [JsonProperty]
        public int AMonth { get; set; }

        /// <summary>
        /// The three amounts are independent fields; nothing in this class derives one from another
        /// or checks that they agree.
        /// </summary>
        [JsonProperty]
        public decimal YTDAmount { get; set; }

        [JsonProperty]
        public decimal MTDAmount { get; set; }

        [JsonProperty]
        public decimal QTDAmount { get; set; }

        [JsonProperty]
        public string Comment { get; set; }

        /// <summary>
        /// AYM is free text stored apart from AYear and AMonth, and nothing here keeps the three
        /// consistent.
        /// </summary>
        [JsonProperty]
        public string AYM { get; set; }

        [JsonProperty]
        public string FullAccount { get; set; }

        [JsonProperty]
        public int SRC { get; set; }

        [JsonProperty]
        public string OriAccount { get; set; }

        [JsonProperty]
        public string OriDepartmentID { get; set; }

        [JsonProperty]
        public string OriLocationID { get; set; }

        [JsonProperty]
        public string OriSubAccount { get; set; }

        [JsonProperty]
        public string OriFullAccount { get; set; }

        /// <summary>
        /// Element names not listed are skipped. A non-numeric AYear, AMonth or SRC makes
        /// Convert.ToInt32 throw, stopping the read with earlier properties already assigned.
        /// Amounts are parsed with the invariant culture, so "1234.50" reads as 1234.50 on any
        /// machine locale. In "1234,50", however, the comma is taken as a group separator, so that
        /// text reads as 123450.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var n in node.Elements())
            {
                string name = n.Name.ToString();

                if (IsEqual(name, "LocationID"))
                    this.LocationID = n.Value;
                else if (IsEqual(name, "DepartmentID"))
                    this.DepartmentID = n.Value;
                else if (IsEqual(name, "Account"))
                    this.Account = n.Value;
                else if (IsEqual(name, "SubAccount"))
                    this.SubAccount = n.Value;
                else if (IsEqual(name, "AYear"))
                    this.AYear = Convert.ToInt32(n.Value);
                else if (IsEqual(name, "AMonth"))
                    this.AMonth = Convert.ToInt32(n.Value);
                else if (IsEqual(name, "YTDAmount"))
                    this.YTDAmount = Convert.ToDecimal(n.Value, System.Globalization.CultureInfo.InvariantCulture);
                else if (IsEqual(name, "MTDAmount"))
                    this.MTDAmount = Convert.ToDecimal(n.Value, System.Globalization.CultureInfo.InvariantCulture);
                else if (IsEqual(name, "QTDAmount"))
                    this.QTDAmount = Convert.ToDecimal(n.Value, System.Globalization.CultureInfo.InvariantCulture);
                else if (IsEqual(name, "Comment"))
                    this.Comment = n.Value;
                else if (IsEqual(name, "AYM"))
                    this.AYM = n.Value;
                else if (IsEqual(name, "FullAccount"))
                    this.FullAccount = n.Value;
                else if (IsEqual(name, "SRC"))
                    this.SRC = Convert.ToInt32(n.Value);
                else if (IsEqual(name, "OriAccount"))
                    this.OriAccount = n.Value;
                else if (IsEqual(name, "OriDepartmentID"))
                    this.OriDepartmentID = n.Value;
                else if (IsEqual(name, "OriLocationID"))
                    this.OriLocationID = n.Value;
                else if (IsEqual(name, "OriSubAccount"))
                    this.OriSubAccount = n.Value;
                else if (IsEqual(name, "OriFullAccount"))
                    this.OriFullAccount = n.Value;
            }
        }

        /// <summary>
        /// Integers go through WriteInteger, the three decimal amounts through WriteFloat and
        /// everything else through WriteString, in the same order as the properties are declared.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());

            WriteString(node, "LocationID", this.LocationID);
            WriteString(node, "DepartmentID", this.DepartmentID);
            WriteString(node, "Account", this.Account);
            WriteString(node, "SubAccount", this.SubAccount);
            WriteInteger(node, "AYear", this.AYear);
            WriteInteger(node, "AMonth", this.AMonth);
            // Reading these amounts back relies on WriteFloat's text using a period as the decimal
            // point, because OnXmlDeserialize parses them with the invariant culture.
            WriteFloat(node, "YTDAmount", this.YTDAmount);
            WriteFloat(node, "MTDAmount", this.MTDAmount);
            WriteFloat(node, "QTDAmount", this.QTDAmount);
            WriteString(node, "Comment", this.Comment);
            WriteString(node, "AYM", this.AYM);
            WriteString(node, "FullAccount", this.FullAccount);
            WriteInteger(node, "SRC", this.SRC);
            WriteString(node, "OriAccount", this.OriAccount);
            WriteString(node, "OriDepartmentID", this.OriDepartmentID);
            WriteString(node, "OriLocationID", this.OriLocationID);
            WriteString(node, "OriSubAccount", this.OriSubAccount);
            WriteString(node, "OriFullAccount", this.OriFullAccount);
        }
    }
}
