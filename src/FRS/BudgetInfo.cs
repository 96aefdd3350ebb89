/*
 * Holds a budget's header row together with its columns, cells, language names and data entries,
 * plus lock and general-ledger settings. It moves between data-table columns, JSON and XML. Scalar
 * properties go to XML as single child elements. Each list becomes a container element holding one
 * wrapper per item, and each wrapper holds that item's own XML root. OnXmlDeserialize rebuilds
 * every list it finds from those wrappers and replaces the current list. A list that was null at
 * serialize time writes nothing, so after reading back it keeps the empty list the field starts
 * with.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
	[JsonObject]
	public class BudgetInfo : DataTransferObject2
	{
		private const byte VER = 0;
		
		[JsonProperty]
		[FIDatatableColumnMapping("IID")]
		public System.Guid IID { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("BudgetName")]
		public string BudgetName { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("LedgerID")]
		public string LedgerID { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("BudgetVersion")]
		public int BudgetVersion { get; set; }
		
		/// <summary>
		/// The backing field starts as an empty list, but the setter accepts null, which
		/// OnXmlSerialize then skips.
		/// </summary>
		[JsonProperty]
		public List<BudgetColumn> Columns { get { return this._Columns; } set { _Columns = value; } }
		private List<BudgetColumn> _Columns = new List<BudgetColumn>();
		
		[JsonProperty]
		public List<BudgetCell> Cells { get { return this._Cells; } set { _Cells = value; } }
		private List<BudgetCell> _Cells = new List<BudgetCell>();
		
		[JsonProperty]
		public List<BudgetLanguage> Languages { get { return this._Languages; } set { _Languages = value; } }
		private List<BudgetLanguage> _Languages = new List<BudgetLanguage>();
		
		/// <summary>
		/// Sets the three timestamps to the current local time and UseABS to 0, which is already
		/// the int default. Locked also stays at 0.
		/// </summary>
		public BudgetInfo()
		{
			CreateTime = System.DateTime.Now;
			ModifyTime = System.DateTime.Now;
			LockTime = System.DateTime.Now;
			UseABS = 0;
		}
		
		[JsonProperty]
		[FIDatatableColumnMapping("CreateTime")]
		public DateTime CreateTime { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("ModifyTime")]
		public DateTime ModifyTime { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("CreateUser")]
		public string CreateUser { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("ModifyUser")]
		public string ModifyUser { get; set; }
		
		[JsonProperty]
		public List<BudgetDataEntry> DataEntries { get { return this._DataEntries; } set { _DataEntries = value; } }
		private List<BudgetDataEntry> _DataEntries = new List<BudgetDataEntry>();
		
		/// <summary>
		/// Neither XML hook reads or writes this property, so it travels only through JSON. It
		/// starts out null.
		/// </summary>
		[JsonProperty]
		public Dictionary<long, Dictionary<string, decimal>> CacheNumberDataEntrys { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("Locked")]
		public int Locked { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("LockPassword")]
		public string LockPassword { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("LockTime")]
		public DateTime LockTime { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("LockUser")]
		public string LockUser { get; set; }
		
		/// <summary>
		/// ActualGL through UseABS have no column-mapping attribute, yet both XML hooks read and
		/// write them.
		/// </summary>
		[JsonProperty]
		public string ActualGL { get; set; }
		
		[JsonProperty]
		public string ForecastGL { get; set; }
		
		[JsonProperty]
		public int FixedColumns { get; set; }
		
		[JsonProperty]
		public int FixedRows { get; set; }
		
		[JsonProperty]
		public int UseABS { get; set; }
		
		protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
		{
			base.OnXmlDeserialize(node);
        // Children are matched by name, so their order is free. Unknown names, VER included, fall
        // through and are skipped.
        foreach (var e in node.Elements())
            {
                string elem = e.Name.ToString();
                if (IsEqual(elem,"IID"))
                {
                    IID = new System.Guid(e.Value);
                    continue;
                }
                if (IsEqual(elem,"BudgetName"))
                {
                    BudgetName = e.Value;
                    continue;
                }
                if (IsEqual(elem,"LedgerID"))
                {
                    LedgerID = e.Value;
                    continue;
                }
                if (IsEqual(elem,"BudgetVersion"))
                {
                    // Convert.ToInt32 on text throws FormatException for non-numeric or empty text
                    // and OverflowException past the int range, for example "2147483648". The same
                    // holds for Locked, FixedColumns, FixedRows and UseABS.
                    BudgetVersion = Convert.ToInt32(e.Value);
                    continue;
                }
                // Each child of Columns is a wrapper whose child element named "root" holds one
                // column. A present but empty Columns element yields an empty list, which replaces
                // any columns already held.
                if (IsEqual(elem,"Columns"))
                {
                    List<BudgetColumn> col = new List<BudgetColumn>();
                    foreach (var ce in e.Elements())
                    {
                        BudgetColumn item = new BudgetColumn();
                        item.FillFromXml(ce.Element("root"));
                        col.Add(item);
                    };
                    // This writes the backing field, which has the same effect as the setter. The
                    // Cells, Languages and DataEntries branches follow the same pattern.
                    this._Columns = col;
                    continue;
                }
                if (IsEqual(elem,"Cells"))
                {
                    List<BudgetCell> col = new List<BudgetCell>();
                    foreach (var ce in e.Elements())
                    {
                        BudgetCell item = new BudgetCell();
                        item.FillFromXml(ce.Element("root"));
                        col.Add(item);
                    };
                    this._Cells = col;
                    continue;
                }
                if (IsEqual(elem,"Languages"))
                {
                    List<BudgetLanguage> col = new List<BudgetLanguage>();
                    foreach (var ce in e.Elements())
                    {
                        BudgetLanguage item = new BudgetLanguage();
                        item.FillFromXml(ce.Element("root"));
                        col.Add(item);
                    };
                    this._Languages = col;
                    continue;
                }
                if (IsEqual(elem,"CreateTime"))
                {
                    // ReadDateTime is the base-class counterpart of the WriteDateTime call in
                    // OnXmlSerialize.
                    CreateTime = ReadDateTime(e);
                    continue;
                }
                if (IsEqual(elem,"ModifyTime"))
                {
                    ModifyTime = ReadDateTime(e);
                    continue;
                }
                if (IsEqual(elem,"CreateUser"))
                {
                    CreateUser = e.Value;
                    continue;
                }
                if (IsEqual(elem,"ModifyUser"))
                {
                    ModifyUser = e.Value;
                    continue;
                }
                if (IsEqual(elem,"DataEntries"))
                {
                    List<BudgetDataEntry> col = new List<BudgetDataEntry>();
                    foreach (var ce in e.Elements())
                    {
                        BudgetDataEntry item = new BudgetDataEntry();
                        // The "root" lookup here relies on BudgetDataEntry.ToXml producing a root
                        // element with that name when written out.
                        item.FillFromXml(ce.Element("root"));
                        col.Add(item);
                    };
                    this._DataEntries = col;
                    continue;
                }
                if (IsEqual(elem,"Locked"))
                {
                    Locked = Convert.ToInt32(e.Value);
                    continue;
                }
                if (IsEqual(elem,"LockPassword"))
                {
                    LockPassword = e.Value;
                    continue;
                }
                if (IsEqual(elem,"LockTime"))
                {
                    LockTime = ReadDateTime(e);
                    continue;
                }
                if (IsEqual(elem,"LockUser"))
                {
                    LockUser = e.Value;
                    continue;
                }
                if (IsEqual(elem,"ActualGL"))
                {
                    ActualGL = e.Value;
                    continue;
                }
                if (IsEqual(elem,"ForecastGL"))
                {
                    ForecastGL = e.Value;
                    continue;
                }
                if (IsEqual(elem,"FixedColumns"))
                {
                    FixedColumns = Convert.ToInt32(e.Value);
                    continue;
                }
                if (IsEqual(elem,"FixedRows"))
                {
                    FixedRows = Convert.ToInt32(e.Value);
                    continue;
                }
                if (IsEqual(elem,"UseABS"))
                {
                    UseABS = Convert.ToInt32(e.Value);
                    continue;
                }
            }
		}
		
		protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
		{
			base.OnXmlSerialize(node);
        WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", IID.ToString());
            WriteString(node, "BudgetName", BudgetName);
            WriteString(node, "LedgerID", LedgerID);
            WriteInteger(node, "BudgetVersion", BudgetVersion);
            // A null list writes no Columns element at all. When read back, Columns then keeps its
            // initial empty list rather than becoming null.
            if( this.Columns != null)
            {
                XElement list = new XElement("Columns");
                node.Add(list);
                foreach(var item in this.Columns)
                {
                    XElement el = new XElement("BudgetColumn");
                    // The item's whole XML root is nested under a BudgetColumn wrapper. The reader
                    // finds it again with ce.Element("root"), so this round trip holds only while
                    // that root element is named root.
                    el.Add(item.ToXml().Root);
                    list.Add(el);
                }
            }
            if( this.Cells != null)
            {
                XElement list = new XElement("Cells");
                node.Add(list);
                foreach(var item in this.Cells)
                {
                    XElement el = new XElement("BudgetCell");
                    el.Add(item.ToXml().Root);
                    list.Add(el);
                }
            }
            if( this.Languages != null)
            {
                XElement list = new XElement("Languages");
                node.Add(list);
                foreach(var item in this.Languages)
                {
                    XElement el = new XElement("BudgetLanguage");
                    el.Add(item.ToXml().Root);
                    list.Add(el);
                }
            }
            // The timestamps are written after the lists. Because the reader matches by name, this
            // position has no effect on reading.
            WriteDateTime(node, "CreateTime", CreateTime);
            WriteDateTime(node, "ModifyTime", ModifyTime);
            WriteString(node, "CreateUser", CreateUser);
            WriteString(node, "ModifyUser", ModifyUser);
            // DataEntries can hold many items, and each one adds a wrapper plus its full XML root
            // to the output.
            if( this.DataEntries != null)
            {
                XElement list = new XElement("DataEntries");
                node.Add(list);
                foreach(var item in this.DataEntries)
                {
                    XElement el = new XElement("BudgetDataEntry");
                    el.Add(item.ToXml().Root);
                    list.Add(el);
                }
            }
            // Locked, FixedColumns, FixedRows and UseABS go through WriteInteger and are read back
            // with Convert.ToInt32.
            WriteInteger(node, "Locked", Locked);
            WriteString(node, "LockPassword", LockPassword);
            WriteDateTime(node, "LockTime", LockTime);
            WriteString(node, "LockUser", LockUser);
            WriteString(node, "ActualGL", ActualGL);
            WriteString(node, "ForecastGL", ForecastGL);
            WriteInteger(node, "FixedColumns", FixedColumns);
            WriteInteger(node, "FixedRows", FixedRows);
            WriteInteger(node, "UseABS", UseABS);
		}
	}
}
