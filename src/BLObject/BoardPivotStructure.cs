/*
 * Defines two layout containers that extend board types with nested lists and convert them to and
 * from XML. Each override first lets the base class handle its own fields, then reads or adds the
 * extra members. Nested objects are not stored as child elements. Each item is turned into its own
 * XML text by ToXml and written as the string content of an element. Reading parses that text back
 * with XElement.Parse, then FillFromXml fills a fresh instance. A BoardStructure holds
 * BoardPivotStructure items, which in turn hold BoardChartPivot items, so the same pattern repeats
 * one level down.
 */
using Foresight.Data;
using System.Collections.Generic;
using System.Xml.Linq;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// Cấu trúc bảng lauout, mở rộng thêm phần BoardPivotCharts khác với đối tượng BoardPivot
    /// </summary>
    [JsonObject]
    public class BoardPivotStructure : BoardPivot
    {
        /// <summary>
        /// Format version, emitted as a VER element each time this type is serialized.
        /// </summary>
        private const byte VER = 0;
        /// <summary>
        /// Danh sách bảng chart của pivot
        /// </summary>
        [JsonProperty]
        public List<BoardChartPivot> BoardChartPivots { get; set; }

        /// <summary>
        /// Reads BoardChartPivots after the base class has filled the inherited fields from the
        /// same node. Every direct child is visited, but only a child named BoardChartPivots is
        /// handled; other names, including the base class's own, are passed over here. When the
        /// element is absent, the property keeps its current value, which is null for a new
        /// instance.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement child in node.Elements())
            {
                var childName = child.Name.ToString();
                if (IsEqual(childName, "BoardChartPivots"))
                {
                    // A new list is built and assigned each time. An empty BoardChartPivots
                    // element therefore yields an empty list rather than null, and a repeated
                    // element replaces the earlier result.
                    List<BoardChartPivot> boardChartPivots = new List<BoardChartPivot>();
                    foreach (XElement grandChild in child.Elements())
                    {
                        // The names of the inner elements are ignored and only their text matters.
                        // That text must be a complete XML document for one BoardChartPivot, or
                        // XElement.Parse throws an XmlException and the read stops.
                        string strGranchChild = grandChild.Value;
                        BoardChartPivot data = new BoardChartPivot();
                        data.FillFromXml(XElement.Parse(strGranchChild));
                        boardChartPivots.Add(data);
                    }
                    this.BoardChartPivots = boardChartPivots;
                }
            }

        }

        /// <summary>
        /// Writes the base fields first, then the version, then the nested list. A null list writes
        /// no element at all, while an empty list writes an empty BoardChartPivots element. The
        /// read side turns those back into an unchanged property and an empty list.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());

            if (this.BoardChartPivots != null)
            {
                XElement boardChartPivotNode = new XElement("BoardChartPivots");
                node.Add(boardChartPivotNode);


                foreach (BoardChartPivot data in this.BoardChartPivots)
                {
                    // Each item is serialized separately and stored as escaped text of a
                    // BoardChartPivot element, which is the form the read loop parses back.
                    WriteString(boardChartPivotNode, "BoardChartPivot", data.ToXml().ToString());
                }
            }
        }
    }


    /// <summary>
    /// Cấu trúc lưu layout, được đơn giản hóa tổ chức, không lưu các entity chi tiết
    /// </summary>
    [JsonObject]
    public class BoardStructure : BoardItem
    {
        private const byte VER = 0;

        /// <summary>
        /// Cho biết có cần cập nhật lại nội dung của container hay ko ?
        /// </summary>
        [JsonProperty]
        public bool IsUpdateChartContainer { get; set; }
        /// <summary>
        /// Danh sách charts
        /// </summary>
        [JsonProperty]
        public List<ChartContainer> ChartList { get; set; }
        /// <summary>
        /// Danh sách bảng pivotStructure
        /// </summary>
        [JsonProperty]
        public List<BoardPivotStructure> BoardPivots { get; set; }
        /// <summary>
        /// Dữ liệu chung
        /// </summary>
        [JsonProperty]
        public byte[] PersonalData { get; set; }

        /// <summary>
        /// BoardLanguage entries, stored under a Languages element in the same text-per-item form
        /// as the other lists.
        /// </summary>
        [JsonProperty]
        public List<BoardLanguage> Languages { get; set; }

        /// <summary>
        /// Handles five child names: the flag, three nested lists and the PersonalData byte array.
        /// Each list is rebuilt from scratch, so an element that is present but empty gives an
        /// empty list, and a missing element leaves its property as it was.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement child in node.Elements())
            {
                string childName = child.Name.ToString();
                if (IsEqual(childName, "IsUpdateChartContainer"))
                {
                    // Only the exact text "1" gives true; "0", "true", an empty value or anything
                    // else gives false, matching the 1/0 form the serializer writes.
                    this.IsUpdateChartContainer = child.Value == "1";
                }
                else if (IsEqual(childName, "ChartList"))
                {
                    List<ChartContainer> charts = new List<ChartContainer>();
                    foreach (XElement grandChild in child.Elements())
                    {
                        string strGranchChild = grandChild.Value;
                        ChartContainer data = new ChartContainer();
                        data.FillFromXml(XElement.Parse(strGranchChild));
                        charts.Add(data);
                    }
                    this.ChartList = charts;
                }
                else if (IsEqual(childName, "BoardPivots"))
                {
                    List<BoardPivotStructure> boardPivots = new List<BoardPivotStructure>();
                    foreach (XElement grandChild in child.Elements())
                    {
                        string strGranchChild = grandChild.Value;
                        // The item type is BoardPivotStructure rather than the base pivot type,
                        // matching what the serializer writes for each entry.
                        BoardPivotStructure data = new BoardPivotStructure();
                        data.FillFromXml(XElement.Parse(strGranchChild));
                        boardPivots.Add(data);
                    }
                    this.BoardPivots = boardPivots;
                }
                else if (IsEqual(childName, "PersonalData"))
                {
                    // How the bytes are encoded inside the element is left to ReadBytes, which has
                    // to mirror WriteBytes in the serializer.
                    this.PersonalData = ReadBytes(child);
                }
                else if (IsEqual(childName, "Languages"))
                {
                    List<BoardLanguage> languages = new List<BoardLanguage>();
                    foreach (XElement grandChild in child.Elements())
                    {
                        string strGranchChild = grandChild.Value;
                        BoardLanguage data = new BoardLanguage();
                        data.FillFromXml(XElement.Parse(strGranchChild));
                        languages.Add(data);
                    }
                    this.Languages = languages;
                }
            }
        }

        /// <summary>
        /// Writes the base fields, the version and then the flag unconditionally. The lists and
        /// PersonalData are written only when non-null, so a null member round-trips as an absent
        /// element.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());

            // Booleans are stored as "1" or "0" rather than true/false, and "1" is the only form
            // the reader treats as true.
            WriteString(node, "IsUpdateChartContainer", this.IsUpdateChartContainer ? "1" : "0");
            if (this.ChartList != null)
            {
                XElement chartNode = new XElement("ChartList");
                node.Add(chartNode);

                foreach (ChartContainer data in this.ChartList)
                {
                    WriteString(chartNode, "ChartContainer", data.ToXml().ToString());
                }
            }

            if (this.BoardPivots != null)
            {
                XElement boardPivotNode = new XElement("BoardPivots");
                node.Add(boardPivotNode);

                foreach (BoardPivotStructure data in this.BoardPivots)
                {
                    // Each pivot's own ToXml output becomes the text of one BoardPivotStructure
                    // element.
                    WriteString(boardPivotNode, "BoardPivotStructure", data.ToXml().ToString());
                }
            }

            if (this.PersonalData != null)
            {
                WriteBytes(node, "PersonalData", this.PersonalData);
            }

            if (this.Languages != null)
            {
                XElement languagesNode = new XElement("Languages");
                node.Add(languagesNode);

                foreach (BoardLanguage data in this.Languages)
                {
                    WriteString(languagesNode, "BoardLanguage", data.ToXml().ToString());
                }
            }
        }
    }
}
