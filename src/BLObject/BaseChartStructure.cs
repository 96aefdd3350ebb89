/*
 * Holds the settings of one chart as public properties and carries them to and from XML, while
 * Newtonsoft handles JSON over the same properties. OnXmlSerialize calls the ChartItem base and
 * then adds one child element per setting. Booleans become "1" or "0". Each nested object, or each
 * item of a nested list, becomes the text of its own ToXml() output. OnXmlDeserialize calls the
 * base and then walks the children, picking a branch by element name. It parses nested text again
 * with XElement.Parse and hands the result to a new instance's FillFromXml. The two methods must
 * agree on element names and encodings, but the reader matches by name, so the order of writes is
 * free.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// A chart definition whose XML form is built by hand in the two overrides below. Every list
    /// and nested object is optional there: a null one writes no element, and a missing element
    /// leaves the property as it was.
    /// </summary>
    [JsonObject]
    public class BaseChartStructure : ChartItem
    {
        /// <summary>
        /// Written as a "VER" element at the start of every XML serialize; OnXmlDeserialize has no
        /// branch for it, so this class writes it but does not read it back.
        /// </summary>
        private const byte VER = 1;

        /// <summary>
        /// Copied as plain element text in both directions, with no parsing.
        /// </summary>
        [JsonProperty]
        public string ChartTitle { get; set; }

        /// <summary>
        /// Stored as the enum's integer value. On reading, Convert.ToInt32 is cast straight to the
        /// enum, so an integer that matches no named member is kept as it is.
        /// </summary>
        [JsonProperty]
        public ChartSortType ChartSortType { get; set; }

        /// <summary>
        /// Written as a Colors element with one DictionaryEntry child per entry, carrying key and
        /// value attributes. An empty list writes an empty Colors element, which reads back as an
        /// empty list, not null.
        /// </summary>
        [JsonProperty]
        public List<DictionaryEntry> Colors { get; set; }
        [JsonProperty]
        public string ColorString { get; set; }

        /// <summary>
        /// Plain string, stored as element text.
        /// </summary>
        [JsonProperty]
        public string DataTableIID { get; set; }

        /// <summary>
        /// Encoded as "1" or "0". On reading, only the exact text "1" gives true, so text such as
        /// "true" or " 1" reads as false.
        /// </summary>
        [JsonProperty]
        public bool StarZero { get; set; }

        [JsonProperty]
        public string YAxisFormat { get; set; }

        [JsonProperty]
        public string YAxisLable { get; set; }

        [JsonProperty]
        public string SecondYAxisFormat { get; set; }

        [JsonProperty]
        public string SecondYAxisLable { get; set; }
        
        /// <summary>
        /// Same "1"/"0" encoding as StarZero.
        /// </summary>
        [JsonProperty]
        public bool ShowAllZeroData { get; set; }

        /// <summary>
        /// Read with Convert.ToInt32 under the current culture; empty or non-numeric element text
        /// throws FormatException.
        /// </summary>
        [JsonProperty]
        public int ShowTitleType { get; set; }

        [JsonProperty]
        public string DefaultY { get; set; }

        /// <summary>
        /// Each item is serialized to complete XML text and stored as the text of a ChartDrillDown
        /// child under a DrillDowns element.
        /// </summary>
        [JsonProperty]
        public List<ChartDrillDown> DrillDowns { get; set; }

        /// <summary>
        /// Stored like DrillDowns, with one ChartFilter child per item.
        /// </summary>
        [JsonProperty]
        public List<ChartFilter> Filters { get; set; }

        [JsonProperty]
        public string GaugeColor { get; set; }

        [JsonProperty]
        public string GaugeFormat { get; set; }

        /// <summary>
        /// Integer, written with WriteInteger and read with Convert.ToInt32.
        /// </summary>
        [JsonProperty]
        public int MaxRecCount { get; set; }

        /// <summary>
        /// Read with the invariant culture, so the text "12.5" gives twelve and a half on any
        /// machine, whatever its locale's decimal separator.
        /// </summary>
        [JsonProperty]
        public decimal MaxValue { get; set; }

        [JsonProperty]
        public string MeasuringUnit { get; set; }

        /// <summary>
        /// Read with the invariant culture, like MaxValue.
        /// </summary>
        [JsonProperty]
        public decimal MinValue { get; set; }

        /// <summary>
        /// Nested list stored like DrillDowns, with one ChartPivotStructure child per item.
        /// </summary>
        [JsonProperty]
        public List<ChartPivotStructure> Pivots { get; set; }

        /// <summary>
        /// Integer, read with Convert.ToInt32.
        /// </summary>
        [JsonProperty]
        public int RefreshTimeSpan { get; set; }

        /// <summary>
        /// Nested list stored like DrillDowns, with one ChartSort child per item.
        /// </summary>
        [JsonProperty]
        public List<ChartSort> Sorts { get; set; }

        [JsonProperty]
        public string StockCode { get; set; }

        [JsonProperty]
        public string URL { get; set; }


        [JsonProperty]
        public string VideoUrl { get; set; }



        /// <summary>
        /// Nested list stored under an XS element, with one ChartX child per item.
        /// </summary>
        [JsonProperty]
        public List<ChartX> XS { get; set; }
        
        /// <summary>
        /// Nested list stored under a YS element, with one ChartY child per item.
        /// </summary>
        [JsonProperty]
        public List<ChartY> YS { get; set; }

        /// <summary>
        /// A single nested object. Its XML text is stored directly as the text of a Z element, and
        /// no element is written when it is null.
        /// </summary>
        [JsonProperty]
        public ChartZ Z { get; set; }

        /// <summary>
        /// "1"/"0" encoded, like StarZero.
        /// </summary>
        [JsonProperty]
        public bool Is3D { get; set; }

        /// <summary>
        /// Nested list stored like DrillDowns, with one FavoriteItemStructure child per item.
        /// </summary>
        [JsonProperty]
        public List<FavoriteItemStructure> FavoriteItems { get; set; }

        /// <summary>
        /// Nested list stored like DrillDowns, with one SubscribeMessage child per item.
        /// </summary>
        [JsonProperty]
        public List<SubscribeMessage> SubscribeMessages { get; set; }

        /// <summary>
        /// Single nested object, stored like Z.
        /// </summary>
        [JsonProperty]
        public ChartTargetYStructure TargetY { get; set; }

        [JsonProperty]
        public string DynamicYMatchField { get; set; }

        /// <summary>
        /// Integer, read with Convert.ToInt32.
        /// </summary>
        [JsonProperty]
        public int CreateXByPivot { get; set; }

        /// <summary>
        /// Single nested object, stored like Z, under an element of the same name as the property.
        /// </summary>
        [JsonProperty]
        public GaugeValueSetting GaugeValueSetting { get; set; }

        /// <summary>
        /// Single nested object, stored like Z.
        /// </summary>
        [JsonProperty]
        public ChartTotalRowStructure TotalRow { get; set; }

        [JsonProperty]
        public bool DisplayXWithInclined { get; set; }

        /// <summary>
        /// Decimal, read with the invariant culture.
        /// </summary>
        [JsonProperty]
        public decimal DisplayXWithInclinedValue { get; set; }

        [JsonProperty]
        public bool PivotLinkage { get; set; }

        /// <summary>
        /// Nested list stored like DrillDowns, with one ChartParamValue child per item.
        /// </summary>
        [JsonProperty]
        public List<ChartParamValue> ParamValues { get; set; }
        /// <summary>
        /// A single ChartX kept apart from the XS list and stored like Z.
        /// </summary>
        [JsonProperty]
        public ChartX SeriesName { get; set; }
        /// <summary>
        /// Nested list stored like DrillDowns, with one ScatterTargetStructure child per item.
        /// </summary>
        [JsonProperty]
        public List<ScatterTargetStructure> Targets { get; set; }
        /// <summary>
        /// Holds ChartY items like YS, and its children are also named "ChartY". Only the parent
        /// element name, SXS or YS, decides which list they load into.
        /// </summary>
        [JsonProperty]
        public List<ChartY> SXS { get; set; }
        /// <summary>
        /// Nested list stored like DrillDowns, with one ScatterPlotStyle child per item.
        /// </summary>
        [JsonProperty]
        public List<ScatterPlotStyle> XYStyles { get; set; }
        [JsonProperty]
        public bool CanSeriesNameDisplayWithAngle { get; set; }
        /// <summary>
        /// Decimal, read with the invariant culture.
        /// </summary>
        [JsonProperty]
        public decimal SeriesNameAngle { get; set; }
        /// <summary>
        /// Nested list stored like DrillDowns, with one ChartLanguage child per item.
        /// </summary>
        [JsonProperty]
        public List<ChartLanguage> Languages { get; set; }

        /// <summary>
        /// The three FCells, FColumns and FRows lists are each stored as their own nested list,
        /// with child elements FreeChartCell, FreeChartColumn and FreeChartRow.
        /// </summary>
        [JsonProperty]
        public List<FreeChartCell> FCells { get; set; }

        [JsonProperty]
        public List<FreeChartColumn> FColumns { get; set; }

        [JsonProperty]
        public List<FreeChartRow> FRows { get; set; }

        [JsonProperty]
        public bool IsShowLabel { get; set; }

        [JsonProperty]
        public string ColorScheme { get; set; }

        [JsonProperty]
        public bool EnableShowDrillDownColumn { get; set; }
        [JsonProperty]
        public string DrillDownColumnValue { get; set; }

        /// <summary>
        /// Nested list stored like DrillDowns, with one ChartExtensionColumn child per item.
        /// </summary>
        [JsonProperty]
        public List<ChartExtensionColumn> EColumns { get; set; }
        /// <summary>
        /// Read with int.Parse instead of Convert.ToInt32. For element text, both throw
        /// FormatException on empty or non-numeric input.
        /// </summary>
        [JsonProperty]
        public int Doughnut { get; set; }

        /// <summary>
        /// Read with Convert.ToInt32. It is written last, but the reader finds it by name, so its
        /// place in the element does not matter.
        /// </summary>
        [JsonProperty]
        public int DisplayCreateTime { get; set; }

        /// <summary>
        /// Fills this object from an element built by OnXmlSerialize. Only properties whose element
        /// is present are assigned; the others keep their current values. A list that is found
        /// replaces the existing list rather than adding to it. Child names with no matching branch
        /// are passed over without error. If a name appears twice, the later element wins. A parse
        /// error in any branch throws and stops the loop, leaving the properties set before it in
        /// place.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            // The base runs first, so its fields are set before this class's properties.
            base.OnXmlDeserialize(node);
            foreach (XElement property in node.Elements())
            {
                // Each child's own name picks the branch below; the order of children in the
                // element has no effect.
                var propName = property.Name.ToString();
                if ("ChartTitle".IsEqual(propName))
                {
                    ChartTitle = property.Value;
                }
                else if ("ChartSortType".IsEqual(propName))
                {
                    // Element text "2" gives enum value 2 through the cast on the next line,
                    // whether or not 2 is a named member.
                    int val = Convert.ToInt32(property.Value);
                    ChartSortType = (ChartSortType)val;
                }
                else if ("Colors".IsEqual(propName))
                {
                    // A fresh list is built for each Colors element, so entries from an earlier
                    // read are dropped.
                    List<DictionaryEntry> dictionaryEntryList = new List<DictionaryEntry>();
                    foreach (XElement keyValue in property.Elements())
                    {
                        // Key and value are read back as strings even if they were written from
                        // other types. A child with no "key" attribute throws NullReferenceException
                        // here; a missing "value" attribute, written for a null value, reads as null.
                        DictionaryEntry dictionaryEntry = new DictionaryEntry(keyValue.Attribute("key").Value,
                            (string)keyValue.Attribute("value"));
                        dictionaryEntryList.Add(dictionaryEntry);
                    }
                    Colors = dictionaryEntryList;
                }
                else if ("ColorString".IsEqual(propName))
                {
                    ColorString = property.Value;
                }
                else if ("DataTableIID".IsEqual(propName))
                {
                    DataTableIID = property.Value;
                }
                else if ("StarZero".IsEqual(propName))
                {
                    // Any text other than exactly "1" sets false, including an empty element.
                    StarZero = property.Value == "1";
                }
                else if ("YAxisFormat".IsEqual(propName))
                {
                    YAxisFormat = property.Value;
                }
                else if ("YAxisLable".IsEqual(propName))
                {
                    YAxisLable = property.Value;
                }
                else if ("SecondYAxisFormat".IsEqual(propName))
                {
                    SecondYAxisFormat = property.Value;
                }
                else if ("SecondYAxisLable".IsEqual(propName))
                {
                    SecondYAxisLable = property.Value;
                }
                else if ("ShowAllZeroData".IsEqual(propName))
                {
                    ShowAllZeroData = (property.Value == "1");
                }
                else if ("ShowTitleType".IsEqual(propName))
                {
                    // Convert.ToInt32 on the empty text of an empty element throws FormatException
                    // rather than returning zero.
                    ShowTitleType = Convert.ToInt32(property.Value);
                }
                else if ("DefaultY".IsEqual(propName))
                {
                    DefaultY = property.Value;
                }
                else if ("DrillDowns".IsEqual(propName))
                {
                    // The names of the children are not checked here. Every child element is taken
                    // as one item, whatever it is called.
                    List<ChartDrillDown> drillDownList = new List<ChartDrillDown>();
                    foreach (XElement drillDown in property.Elements())
                    {
                        // The child's text is itself a full XML document, written by the item's
                        // ToXml().ToString(). It is parsed again on the next lines, and empty or
                        // malformed text makes XElement.Parse throw XmlException.
                        string element = drillDown.Value;
                        ChartDrillDown chartDrillDown = new ChartDrillDown();
                        // A new instance is filled for each child, so items never share state with
                        // objects that were already in the property.
                        chartDrillDown.FillFromXml(XElement.Parse(element));
                        drillDownList.Add(chartDrillDown);
                    }
                    DrillDowns = drillDownList;
                }
                else if ("Filters".IsEqual(propName))
                {
                    List<ChartFilter> chartFilterList = new List<ChartFilter>();
                    foreach (XElement item in property.Elements())
                    {
                        string element = item.Value;
                        ChartFilter chartFilter = new ChartFilter();
                        chartFilter.FillFromXml(XElement.Parse(element));
                        chartFilterList.Add(chartFilter);
                    }
                    Filters = chartFilterList;
                }
                else if ("GaugeColor".IsEqual(propName))
                {
                    GaugeColor = property.Value;
                }
                else if ("GaugeFormat".IsEqual(propName))
                {
                    GaugeFormat = property.Value;
                }
                else if ("MaxRecCount".IsEqual(propName))
                {
                    MaxRecCount = Convert.ToInt32(property.Value);
                }
                else if ("MaxValue".IsEqual(propName))
                {
                    // With the invariant culture, "0.5" reads as one half, and a comma decimal
                    // such as "0,5" does not parse as one half.
                    MaxValue = Convert.ToDecimal(property.Value, System.Globalization.CultureInfo.InvariantCulture);
                }
                else if ("MeasuringUnit".IsEqual(propName))
                {
                    MeasuringUnit = property.Value;
                }
                else if ("MinValue".IsEqual(propName))
                {
                    MinValue = Convert.ToDecimal(property.Value, System.Globalization.CultureInfo.InvariantCulture);
                }
                else if ("Pivots".IsEqual(propName))
                {
                    List<ChartPivotStructure> chartPivotStructureList = new List<ChartPivotStructure>();
                    foreach (XElement pivot in property.Elements())
                    {
                        string element = pivot.Value;
                        ChartPivotStructure chartPivotStructure = new ChartPivotStructure();
                        chartPivotStructure.FillFromXml(XElement.Parse(element));
                        chartPivotStructureList.Add(chartPivotStructure);
                    }
                    Pivots = chartPivotStructureList;
                }
                else if ("RefreshTimeSpan".IsEqual(propName))
                {
                    RefreshTimeSpan = Convert.ToInt32(property.Value);
                }
                else if ("DisplayCreateTime".IsEqual(propName))
                {
                    DisplayCreateTime = Convert.ToInt32(property.Value);
                }
                else if ("Sorts".IsEqual(propName))
                {
                    List<ChartSort> chartSortList = new List<ChartSort>();
                    foreach (XElement sort in property.Elements())
                    {
                        string element = sort.Value;
                        ChartSort chartSort = new ChartSort();
                        chartSort.FillFromXml(XElement.Parse(element));
                        chartSortList.Add(chartSort);
                    }
                    Sorts = chartSortList;
                }
                else if ("StockCode".IsEqual(propName))
                {
                    StockCode = property.Value;
                }
                else if ("URL".IsEqual(propName))
                {
                    URL = property.Value;
                }
                else if ("VideoUrl".IsEqual(propName))
                {
                    VideoUrl = property.Value;
                }
                else if ("XS".IsEqual(propName))
                {
                    // Children are parsed into ChartX items in document order, so the list keeps
                    // the written order of XS.
                    List<ChartX> chartXList = new List<ChartX>();
                    foreach (XElement XItem in property.Elements())
                    {
                        string element = XItem.Value;
                        ChartX chartX = new ChartX();
                        chartX.FillFromXml(XElement.Parse(element));
                        chartXList.Add(chartX);
                    }
                    XS = chartXList;
                }
                else if ("YS".IsEqual(propName))
                {
                    List<ChartY> chartYList = new List<ChartY>();
                    foreach (XElement YItem in property.Elements())
                    {
                        string element = YItem.Value;
                        ChartY chartY = new ChartY();
                        chartY.FillFromXml(XElement.Parse(element));
                        chartYList.Add(chartY);
                    }
                    YS = chartYList;
                }
                else if ("Z".IsEqual(propName))
                {
                    ChartZ chartZ = new ChartZ();
                    // The Z element's own text holds the nested XML. It is not a child element, so
                    // property.Value is parsed directly.
                    chartZ.FillFromXml(XElement.Parse(property.Value));
                    Z = chartZ;
                }
                else if ("Is3D".IsEqual(propName))
                {
                    Is3D = property.Value == "1";
                }
               
                else if ("FavoriteItems".IsEqual(propName))
                {
                    // Same per-child parse as DrillDowns; each child's text must be complete XML.
                    List<FavoriteItemStructure> favoriteItemStructureList = new List<FavoriteItemStructure>();
                    foreach (XElement favoriteItemStructure in property.Elements())
                    {
                        string element = favoriteItemStructure.Value;
                        FavoriteItemStructure favoriteItemStructure1 = new FavoriteItemStructure();
                        favoriteItemStructure1.FillFromXml(XElement.Parse(element));
                        favoriteItemStructureList.Add(favoriteItemStructure1);
                    }
                    FavoriteItems = favoriteItemStructureList;
                }
                else if ("SubscribeMessages".IsEqual(propName))
                {
                    List<SubscribeMessage> subMessageList = new List<SubscribeMessage>();
                    foreach (XElement subMessage in property.Elements())
                    {
                        string subElement = subMessage.Value;
                        SubscribeMessage chartSortType = new SubscribeMessage();
                        chartSortType.FillFromXml(XElement.Parse(subElement));
                        subMessageList.Add(chartSortType);
                    }
                    SubscribeMessages = subMessageList;
                }
                else if ("TargetY".IsEqual(propName))
                {
                    ChartTargetYStructure chartTargetYStructure = new ChartTargetYStructure();
                    // Parsed from the element's own text, the same way as Z.
                    chartTargetYStructure.FillFromXml(XElement.Parse(property.Value));
                    TargetY = chartTargetYStructure;
                }
                else if ("DynamicYMatchField".IsEqual(propName))
                {
                    DynamicYMatchField = property.Value;
                }
                else if ("CreateXByPivot".IsEqual(propName))
                {
                    CreateXByPivot = Convert.ToInt32(property.Value);
                }
                else if ("GaugeValueSetting".IsEqual(propName))
                {
                    GaugeValueSetting gvSetting = new GaugeValueSetting();
                    // Parsed from the element's own text, the same way as Z.
                    gvSetting.FillFromXml(XElement.Parse(property.Value));
                    GaugeValueSetting = gvSetting;
                }
                else if ("TotalRow".IsEqual(propName))
                {
                    ChartTotalRowStructure chartTotalRowStructure = new ChartTotalRowStructure();
                    chartTotalRowStructure.FillFromXml(XElement.Parse(property.Value));
                    TotalRow = chartTotalRowStructure;
                }
                else if ("DisplayXWithInclined".IsEqual(propName))
                {
                    DisplayXWithInclined = (property.Value == "1");
                }
                else if ("DisplayXWithInclinedValue".IsEqual(propName))
                {
                    // Decimal text is read with the invariant culture, the same as MaxValue.
                    DisplayXWithInclinedValue = Convert.ToDecimal(property.Value, System.Globalization.CultureInfo.InvariantCulture);
                }
                else if ("PivotLinkage".IsEqual(propName))
                {
                    PivotLinkage = (property.Value == "1");
                }
                else if ("ParamValues".IsEqual(propName))
                {
                    List<ChartParamValue> chartParamValuesList = new List<ChartParamValue>();
                    foreach (XElement item in property.Elements())
                    {
                        string element = item.Value;
                        ChartParamValue chartFilter = new ChartParamValue();
                        chartFilter.FillFromXml(XElement.Parse(element));
                        chartParamValuesList.Add(chartFilter);
                    }
                    ParamValues = chartParamValuesList;
                }
                else if ("SeriesName".IsEqual(propName))
                {
                    // Parsed into a ChartX, the same type as the XS items, but stored apart from
                    // that list.
                    var value = new ChartX();
                    value.FillFromXml(XElement.Parse(property.Value));
                    SeriesName = value;
                }
                else if ("Targets".IsEqual(propName))
                {
                    List<ScatterTargetStructure> scatterTargetStructureList = new List<ScatterTargetStructure>();
                    foreach (XElement scatterTargetStructure in property.Elements())
                    {
                        string element = scatterTargetStructure.Value;
                        ScatterTargetStructure scatterTargetStructure1 = new ScatterTargetStructure();
                        scatterTargetStructure1.FillFromXml(XElement.Parse(element));
                        scatterTargetStructureList.Add(scatterTargetStructure1);
                    }
                    Targets = scatterTargetStructureList;
                }
                else if ("SXS".IsEqual(propName))
                {
                    // The children here are named "ChartY", the same as under YS. This branch is
                    // picked by the SXS parent name, so the items load into SXS only.
                    List<ChartY> chartYList = new List<ChartY>();
                    foreach (XElement xyItem in property.Elements())
                    {
                        string element = xyItem.Value;
                        ChartY chartXY = new ChartY();
                        chartXY.FillFromXml(XElement.Parse(element));
                        chartYList.Add(chartXY);
                    }
                    SXS = chartYList;
                }
                else if ("XYStyles".IsEqual(propName))
                {
                    List<ScatterPlotStyle> chartScatterPointList = new List<ScatterPlotStyle>();
                    foreach (XElement historyItem in property.Elements())
                    {
                        string element = historyItem.Value;
                        ScatterPlotStyle plotStyle = new ScatterPlotStyle();
                        plotStyle.FillFromXml(XElement.Parse(element));
                        chartScatterPointList.Add(plotStyle);
                    }
                    XYStyles = chartScatterPointList;
                }
                else if ("CanSeriesNameDisplayWithAngle".IsEqual(propName))
                {
                    CanSeriesNameDisplayWithAngle = (property.Value == "1");
                }
                else if ("SeriesNameAngle".IsEqual(propName))
                {
                    // Read with the invariant culture, the same as the other decimals.
                    SeriesNameAngle = Convert.ToDecimal(property.Value, System.Globalization.CultureInfo.InvariantCulture);
                }
                else if ("Languages".IsEqual(propName))
                {
                    List<ChartLanguage> chartLanguage = new List<ChartLanguage>();
                    foreach (XElement xLanguage in property.Elements())
                    {
                        string element = xLanguage.Value;
                        ChartLanguage cl = new ChartLanguage();
                        cl.FillFromXml(XElement.Parse(element));
                        chartLanguage.Add(cl);
                    }
                    Languages = chartLanguage;
                }
                else if ("FCells".IsEqual(propName))
                {
                    // The three FCells, FColumns and FRows branches work alike, each building a
                    // new list of its own item type from parsed child text.
                    List<FreeChartCell> chartFCell = new List<FreeChartCell>();
                    foreach (XElement xFCell in property.Elements())
                    {
                        string element = xFCell.Value;
                        FreeChartCell fcl = new FreeChartCell();
                        fcl.FillFromXml(XElement.Parse(element));
                        chartFCell.Add(fcl);
                    }
                    FCells = chartFCell;
                }
                else if ("FColumns".IsEqual(propName))
                {
                    List<FreeChartColumn> chartFCell = new List<FreeChartColumn>();
                    foreach (XElement xFCell in property.Elements())
                    {
                        string element = xFCell.Value;
                        FreeChartColumn fcl = new FreeChartColumn();
                        fcl.FillFromXml(XElement.Parse(element));
                        chartFCell.Add(fcl);
                    }
                    FColumns = chartFCell;
                }
                else if ("FRows".IsEqual(propName))
                {
                    List<FreeChartRow> chartFCell = new List<FreeChartRow>();
                    foreach (XElement xFCell in property.Elements())
                    {
                        string element = xFCell.Value;
                        FreeChartRow fcl = new FreeChartRow();
                        fcl.FillFromXml(XElement.Parse(element));
                        chartFCell.Add(fcl);
                    }
                    FRows = chartFCell;
                }
                else if ("IsShowLabel".IsEqual(propName))
                {
                    IsShowLabel = property.Value == "1";
                }
                else if ("ColorScheme".IsEqual(propName))
                {
                    ColorScheme = property.Value;
                }
                else if ("EnableShowDrillDownColumn".IsEqual(propName))
                {
                    EnableShowDrillDownColumn = property.Value == "1";
                }
                else if ("DrillDownColumnValue".IsEqual(propName))
                {
                    DrillDownColumnValue = property.Value;
                }
                else if ("EColumns".IsEqual(propName))
                {
                    List<ChartExtensionColumn> chartILimit = new List<ChartExtensionColumn>();
                    foreach (XElement limitColumn in property.Elements())
                    {
                        string element = limitColumn.Value;
                        ChartExtensionColumn limitRow = new ChartExtensionColumn();
                        limitRow.FillFromXml(XElement.Parse(element));
                        chartILimit.Add(limitRow);
                    }
                    EColumns = chartILimit;
                }
                else if ("Doughnut".IsEqual(propName))
                {
                    // int.Parse uses the current culture. Text such as "2" sets 2, and empty text
                    // throws.
                    Doughnut = int.Parse(property.Value);
                }
            }
        }

        /// <summary>
        /// Writes this object's state into the given element for OnXmlDeserialize to read back.
        /// Null lists and null nested objects are skipped entirely. An empty list still writes its
        /// container element. Scalars and booleans are written on every call.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            // The base writes its own part first, before any of this class's elements are added.
            base.OnXmlSerialize(node);
            // Writes the VER format marker as text; OnXmlDeserialize has no branch that reads it
            // back.
            node.WriteString("VER", VER.ToString());
            node.WriteString("ChartTitle",ChartTitle);
            // The enum is written as its integer value, which the reader casts back.
            node.WriteInteger("ChartSortType", (int)ChartSortType);
            // No Colors element is written for a null list, so a later read leaves Colors
            // unchanged.
            if (Colors != null)
            {
                var color = new XElement("Colors");
                node.Add(color);
                foreach (DictionaryEntry item in Colors)
                {
                    var chartXML = new XElement("DictionaryEntry");
                    // The entry's key and value are stored as attributes on one child element per
                    // entry.
                    chartXML.SetAttributeValue("key", item.Key);
                    chartXML.SetAttributeValue("value", item.Value);
                    color.Add(chartXML);
                }
            }
            node.WriteString("ColorString", ColorString);
            node.WriteString("DataTableIID", DataTableIID);
            // Booleans are written as "1"/"0" because the reader tests for the exact text "1".
            node.WriteString("StarZero", StarZero ? "1" : "0");
            node.WriteString("YAxisFormat", YAxisFormat);
            node.WriteString("YAxisLable", YAxisLable);
            node.WriteString("SecondYAxisFormat", SecondYAxisFormat);
            node.WriteString("SecondYAxisLable", SecondYAxisLable);
            node.WriteString("ShowAllZeroData", ShowAllZeroData ? "1" : "0");
            node.WriteInteger("ShowTitleType", ShowTitleType);
            node.WriteString("DefaultY", DefaultY);


            // When DrillDowns is null the element is left out; an empty list writes an empty
            // DrillDowns element that reads back as an empty list.
            if (DrillDowns != null)
            {
                var drillDown = new XElement("DrillDowns");
                node.Add(drillDown);
                foreach (ChartDrillDown yObj in DrillDowns)
                {
                    // The item's whole XML is turned into a string and stored as element text. The
                    // reader's XElement.Parse turns it back into an element.
                    drillDown.WriteString("ChartDrillDown", yObj.ToXml().ToString());
                }
            }

            if (Filters != null)
            {
                var filter = new XElement("Filters");
                node.Add(filter);
                foreach (ChartFilter yObj in Filters)
                {
                    filter.WriteString("ChartFilter", yObj.ToXml().ToString());
                }
            }



            node.WriteString("GaugeColor", GaugeColor);
            node.WriteString("GaugeFormat", GaugeFormat);
            node.WriteInteger("MaxRecCount", MaxRecCount);
            // Decimal written with WriteFloat; the reader parses this text with the invariant
            // culture.
            node.WriteFloat("MaxValue", MaxValue);
            node.WriteString("MeasuringUnit", MeasuringUnit);
            node.WriteFloat("MinValue", MinValue);

            if (Pivots != null)
            {
                var pivot = new XElement("Pivots");
                node.Add(pivot);
                foreach (ChartPivotStructure yObj in Pivots)
                {
                    pivot.WriteString("ChartPivotStructure", yObj.ToXml().ToString());
                }
            }
            node.WriteInteger("RefreshTimeSpan", RefreshTimeSpan);

            if (Sorts != null)
            {
                var sort = new XElement("Sorts");
                node.Add(sort);
                foreach (ChartSort yObj in Sorts)
                {
                    sort.WriteString("ChartSort", yObj.ToXml().ToString());
                }
            }
            node.WriteString("StockCode", StockCode);
            node.WriteString("URL", URL);
            node.WriteString("VideoUrl", VideoUrl);

            if (XS != null)
            {
                var xList = new XElement("XS");
                node.Add(xList);
                foreach (ChartX yObj in XS)
                {
                    xList.WriteString("ChartX", yObj.ToXml().ToString());
                }
            }

            if (YS != null)
            {
                var yList = new XElement("YS");
                node.Add(yList);
                foreach (ChartY yObj in YS)
                {
                    yList.WriteString("ChartY", yObj.ToXml().ToString());
                }
            }

            // A null Z writes no element, so a later read does not touch Z.
            if (Z != null)
            {
                // The nested object's XML is written as the text of the Z element itself, with no
                // item wrapper. This matches the reader's parse of property.Value.
                node.WriteString("Z", Z.ToXml().ToString());
            }

            // Written on every call, even when false, as "0".
            node.WriteString("Is3D", Is3D ? "1" : "0");

            if (FavoriteItems != null)
            {
                var favorList = new XElement("FavoriteItems");
                node.Add(favorList);
                foreach (FavoriteItemStructure yObj in FavoriteItems)
                {
                    favorList.WriteString("FavoriteItemStructure", yObj.ToXml().ToString());
                }
            }

            if (SubscribeMessages != null)
            {
                var submesList = new XElement("SubscribeMessages");
                node.Add(submesList);
                foreach (SubscribeMessage yObj in SubscribeMessages)
                {
                    submesList.WriteString("SubscribeMessage", yObj.ToXml().ToString());
                }
            }

            if (TargetY != null)
            {
               // Stored as element text like Z, and only when TargetY is not null.
               node.WriteString("TargetY", TargetY.ToXml().ToString());
            }
            node.WriteString("DynamicYMatchField", DynamicYMatchField);
            node.WriteInteger("CreateXByPivot", CreateXByPivot);
            if (GaugeValueSetting != null)
            {
                // Written only when it is not null, as nested XML text.
                node.WriteString("GaugeValueSetting", GaugeValueSetting.ToXml().ToString());
            }
            if (TotalRow != null)
            {
                node.WriteString("TotalRow", TotalRow.ToXml().ToString());
            }
            node.WriteString("DisplayXWithInclined", DisplayXWithInclined ? "1" : "0");
            // The decimal is written with WriteFloat and read back with the invariant culture.
            node.WriteFloat("DisplayXWithInclinedValue", DisplayXWithInclinedValue);
            node.WriteString("PivotLinkage", PivotLinkage ? "1" : "0");
            if (ParamValues != null)
            {
                var parameterValues = new XElement("ParamValues");
                node.Add(parameterValues);
                foreach (ChartParamValue yObj in ParamValues)
                {
                    parameterValues.WriteString("ChartParamValue", yObj.ToXml().ToString());
                }
            }

            if (SeriesName != null)
            {
                // SeriesName is written as a single nested element, not as a list, even though it
                // is a ChartX like the XS items.
                node.WriteString("SeriesName", SeriesName.ToXml().ToString());
            }

            if (Targets != null)
            {
                var targetList = new XElement("Targets");
                node.Add(targetList);
                foreach (ScatterTargetStructure yObj in Targets)
                {
                    targetList.WriteString("ScatterTargetStructure", yObj.ToXml().ToString());
                }
            }

            if (SXS != null)
            {
                var yList = new XElement("SXS");
                node.Add(yList);
                foreach (ChartY yObj in SXS)
                {
                    // Items use the "ChartY" name, as in YS; only the SXS parent keeps them apart
                    // on reading.
                    yList.WriteString("ChartY", yObj.ToXml().ToString());
                }
            }

            if (XYStyles != null)
            {
                var plotStyleList = new XElement("XYStyles");
                node.Add(plotStyleList);
                foreach (ScatterPlotStyle yObj in XYStyles)
                {
                    plotStyleList.WriteString("ScatterPlotStyle", yObj.ToXml().ToString());
                }
            }

            node.WriteString("CanSeriesNameDisplayWithAngle", CanSeriesNameDisplayWithAngle ? "1" : "0");
            // Decimal angle, read back with the invariant culture.
            node.WriteFloat("SeriesNameAngle", SeriesNameAngle);
            if (Languages != null)
            {
                var chartLanguage = new XElement("Languages");
                node.Add(chartLanguage);
                foreach (ChartLanguage yObj in Languages)
                {
                    chartLanguage.WriteString("ChartLanguage", yObj.ToXml().ToString());
                }
            }

            if (FCells != null)
            {
                var FCell = new XElement("FCells");
                node.Add(FCell);
                foreach (FreeChartCell yObj in FCells)
                {
                    // Each free-chart list writes one child per item, named after the item type,
                    // holding that item's XML text.
                    FCell.WriteString("FreeChartCell", yObj.ToXml().ToString());
                }
            }

            if (FColumns != null)
            {
                var FCell = new XElement("FColumns");
                node.Add(FCell);
                foreach (FreeChartColumn yObj in FColumns)
                {
                    FCell.WriteString("FreeChartColumn", yObj.ToXml().ToString());
                }
            }

            if (FRows != null)
            {
                var FCell = new XElement("FRows");
                node.Add(FCell);
                foreach (FreeChartRow yObj in FRows)
                {
                    FCell.WriteString("FreeChartRow", yObj.ToXml().ToString());
                }
            }
            node.WriteString("IsShowLabel", IsShowLabel ? "1" : "0");
            node.WriteString("ColorScheme", ColorScheme);
            // "1"/"0" encoded, matching the reader's exact test for "1".
            node.WriteString("EnableShowDrillDownColumn", EnableShowDrillDownColumn ? "1" : "0");
            node.WriteString("DrillDownColumnValue", DrillDownColumnValue);
            if (EColumns != null)
            {
                var chartLimit = new XElement("EColumns");
                node.Add(chartLimit);
                foreach (ChartExtensionColumn yObj in EColumns)
                {
                    // Each extension column's XML text goes into its own ChartExtensionColumn
                    // child.
                    chartLimit.WriteString("ChartExtensionColumn", yObj.ToXml().ToString());
                }
            }
            // Doughnut is written as an integer, and the reader parses it with int.Parse.
            node.WriteInteger("Doughnut", Doughnut);
            // This is the last element written. The reader matches it by name, so adding elements
            // after it does not change how it is read.
            node.WriteInteger("DisplayCreateTime", DisplayCreateTime);
        }
    }


}
