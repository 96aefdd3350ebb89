/*
 * Carries one chart pivot's settings as a transfer object that maps to table columns through
 * attributes, is exposed to Newtonsoft JSON, and round-trips through XML by overriding the base
 * class's serialize hooks. Flags packs two settings into one integer: OptionMode in the low four
 * bits and MultiSelect in bit 4, both kept in _flags. IsTree and the two Target names are computed
 * from other properties and are not written to XML. The reader matches child elements by tag name,
 * so it depends on the writer's tag names rather than their order.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;
using System;
using System.Xml.Linq;
using System.Text;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class ChartPivot : DataTransferObject2
    {
        /// <summary>
        /// Version marker written ahead of the pivot's own values; the reader here never looks at
        /// it.
        /// </summary>
        private const byte VER = 0x00;
        /// <summary>
        /// These defaults survive a read for any element missing from the XML, since
        /// OnXmlDeserialize only assigns properties whose tags it finds.
        /// </summary>
        public ChartPivot()
        {
            Pisition = PivotPosition.Rows;
            CaptionVisible = PivotCaptionVisible.Show;
            ParamDTIID = Guid.Empty.ToString();
            PivotRelation = Guid.Empty.ToString();
            PivotVisible = 1;
        }

        #region properties
        [FIDatatableColumnMapping("Caption")]
        [JsonProperty]
        public string Caption { get; set; }
        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public string ChartIID { get; set; }
        [FIDatatableColumnMapping("DataType")]
        [JsonProperty]
        public int DataType { get; set; }
        [FIDatatableColumnMapping("DefaultValue")]
        [JsonProperty]
        public string DefaultValue { get; set; }
        [FIDatatableColumnMapping("FieldName")]
        [JsonProperty]
        public string FieldName { get; set; }
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }
        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public int OrderIndex { get; set; }
        [FIDatatableColumnMapping("ValueMode")]
        [JsonProperty]
        public ChartPivotValueMode ValueMode { get; set; }
        [FIDatatableColumnMapping("NotShowALL")]
        [JsonProperty]
        public int NotShowALL { get; set; }
        /// <summary>
        /// The getter and setter go straight to _flags, so assigning Flags replaces OptionMode and
        /// MultiSelect at once; it is the only form of those two settings that is column-mapped or
        /// written to XML.
        /// </summary>
        [FIDatatableColumnMapping("Flags")]
        [JsonProperty]
        public int Flags { get { return _flags; } set { _flags = value; } }
        /// <summary>
        /// Replaces only the bits selected by mask with the matching bits of val and keeps the
        /// rest. Example: _flags 0x13, mask 0x10, val 0 gives (0x13 &amp; ~0x10) | 0 = 0x03,
        /// clearing MultiSelect and keeping OptionMode 3.
        /// </summary>
        protected void SetFlags(int mask, int val)
        {
            _flags = (_flags & ~mask) | (mask & val);
        }
        /// <summary>
        /// Only values 0 to 15 fit; the setter masks with 0x0F, so 0x12 is stored as 0x02, and bits
        /// 4 and up, including MultiSelect, are kept.
        /// </summary>
        public EOptionMode OptionMode
        {
            get { return (EOptionMode)(_flags & 0x0F); }
            set { _flags = (_flags & ~0x0F) | ((int)value & 0x0F); }
        }
        [FIDatatableColumnMapping("DisplayFieldName")]
        [JsonProperty]
        public string DisplayFieldName { get; set; }
        /// <summary>
        /// The column mapping says Position, but both XML hooks use the tag Pisition; those two XML
        /// spellings must stay alike for a round trip.
        /// </summary>
        [FIDatatableColumnMapping("Position")]
        [JsonProperty]
        public PivotPosition Pisition { get; set; }
        [FIDatatableColumnMapping("CaptionVisible")]
        [JsonProperty]
        public PivotCaptionVisible CaptionVisible { get; set; }
        /// <summary>
        /// Starts at 0, so OptionMode is enum value 0 and MultiSelect false until set.
        /// </summary>
        private int _flags = 0;
        /// <summary>
        /// Bit 4 (value 16) of _flags, set through SetFlags so the OptionMode bits stay; e.g.
        /// _flags 0x03 becomes 0x13 when set to true.
        /// </summary>
        public bool MultiSelect
        {
            get { return (_flags & (1 << 4)) != 0; }
            set
            {
                SetFlags(1 << 4, value ? 1 << 4 : 0);
            }
        }
        [FIDatatableColumnMapping("Format")]
        [JsonProperty]
        public string Format { get; set; }
        [FIDatatableColumnMapping("IsFieldPivot")]
        [JsonProperty]
        public int IsFieldPivot { get; set; }
        [FIDatatableColumnMapping("ShowIDValue")]
        [JsonProperty]
        public bool ShowIDValue { get; set; }
        [FIDatatableColumnMapping("UseDataSource")]
        [JsonProperty]
        public int UseDataSource { get; set; }
        [FIDatatableColumnMapping("Description")]
        [JsonProperty]
        public string Description { get; set; }
        [FIDatatableColumnMapping("PivotRelation")]
        [JsonProperty]
        public string PivotRelation { get; set; }
        [FIDatatableColumnMapping("ParamDTIID")]
        [JsonProperty]
        public string ParamDTIID { get; set; }
        [FIDatatableColumnMapping("PivotVisible")]
        [JsonProperty]
        public int PivotVisible { get; set; }
        [FIDatatableColumnMapping("MaxPivotValue")]
        [JsonProperty]
        public string MaxPivotValue { get; set; }
        [FIDatatableColumnMapping("MinPivotValue")]
        [JsonProperty]
        public string MinPivotValue { get; set; }
        /// <summary>
        /// True only when UseDataSource is exactly 1 and the OptionMode bits equal OM_Hiberarchy;
        /// any other UseDataSource value gives false.
        /// </summary>
        public bool IsTree
        {
            get
            {
                return UseDataSource == 1 && OptionMode == EOptionMode.OM_Hiberarchy;
            }
        }

        /// <summary>
        /// Appends the upper-case two-digit hex of each UTF-8 byte of FieldName, an underscore and
        /// IsFieldPivot to "Pivot", so the result holds only ASCII letters and digits. Example:
        /// FieldName "A", IsFieldPivot 1 gives bytes 41 5F 31 and "Pivot415F31"; a null FieldName
        /// is joined as empty, giving "Pivot5F31".
        /// </summary>
        public string TargetFieldName
        {
            get
            {
                string v = "Pivot";
                foreach (var b in Encoding.UTF8.GetBytes(FieldName + "_" + IsFieldPivot))
                {
                    v += b.ToString("X2");
                }
                return v;
            }
        }

        /// <summary>
        /// Same encoding as TargetFieldName but from Caption; e.g. Caption "B" with IsFieldPivot 0
        /// gives "Pivot425F30".
        /// </summary>
        public string TargetCaption
        {
            get
            {
                string v = "Pivot";
                foreach (var b in Encoding.UTF8.GetBytes(Caption + "_" + IsFieldPivot))
                {
                    v += b.ToString("X2");
                }
                return v;
            }
        }
        #endregion

        #region Serialize
        /// <summary>
        /// Visits each child element in document order and assigns the property whose tag matches,
        /// each branch ending with continue. Unknown tags are skipped, a repeated tag lets the last
        /// one win.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            //root
            var root = node;
            foreach (var el in root.Elements())
            {
                string tagName = el.Name.ToString();
                if (IsEqual(tagName, "Caption"))
                {
                    this.Caption = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "ChartIID"))
                {
                    this.ChartIID = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "DataType"))
                {
                    // Convert.ToInt32 throws on empty or non-integer text and on values outside
                    // int, and nothing here catches it, so one bad numeric element stops the whole
                    // read.
                    this.DataType = Convert.ToInt32(el.Value);
                    continue;
                }
                if (IsEqual(tagName, "DefaultValue"))
                {
                    this.DefaultValue = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "FieldName"))
                {
                    this.FieldName = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "IID"))
                {
                    this.IID = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "OrderIndex"))
                {
                    this.OrderIndex = Convert.ToInt32(el.Value);
                    continue;
                }
                if (IsEqual(tagName, "ValueMode"))
                {
                    // Cast to the enum without a range check, so a number with no named member is
                    // kept as is.
                    int val = Convert.ToInt32(el.Value);
                    this.ValueMode = (ChartPivotValueMode)val;
                    continue;
                }
                if (IsEqual(tagName, "NotShowALL"))
                {
                    this.NotShowALL = Convert.ToInt32(el.Value);
                    continue;
                }
                if (IsEqual(tagName, "Flags"))
                {
                    this.Flags = Convert.ToInt32(el.Value);
                    continue;
                }
                if (IsEqual(tagName, "DisplayFieldName"))
                {
                    this.DisplayFieldName = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "Pisition"))
                {
                    int val = Convert.ToInt32(el.Value);
                    this.Pisition = (PivotPosition)val;
                    continue;
                }
                if (IsEqual(tagName, "CaptionVisible"))
                {
                    int val = Convert.ToInt32(el.Value);
                    this.CaptionVisible = (PivotCaptionVisible)val;
                    continue;
                }

                if (IsEqual(tagName, "Format"))
                {
                    this.Format = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "IsFieldPivot"))
                {
                    this.IsFieldPivot = Convert.ToInt32(el.Value);
                    continue;
                }
                if (IsEqual(tagName, "ShowIDValue"))
                {
                    // Only the exact text "1" gives true; "true", "0" or an empty element give
                    // false, matching the writer's "1"/"0" form.
                    this.ShowIDValue = el.Value == "1";
                    continue;
                }
                if (IsEqual(tagName, "UseDataSource"))
                {
                    this.UseDataSource = Convert.ToInt32(el.Value);
                    continue;
                }
                if (IsEqual(tagName, "Description"))
                {
                    this.Description = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "PivotRelation"))
                {
                    this.PivotRelation = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "ParamDTIID"))
                {
                    this.ParamDTIID = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "PivotVisible"))
                {
                    this.PivotVisible = Convert.ToInt32(el.Value);
                    continue;
                }
                if (IsEqual(tagName, "MaxPivotValue"))
                {
                    MaxPivotValue = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "MinPivotValue"))
                {
                    MinPivotValue = el.Value;
                    continue;
                }
            }
        }

        /// <summary>
        /// Lets the base write first, then VER and one entry per stored property; enums go out as
        /// integers. IsTree, OptionMode, MultiSelect and the Target names are not written because
        /// they derive from Flags or other properties.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            //root
            var root = node;

            //ver attribute
            WriteString(root, "VER", VER.ToString());

            WriteString(node, "Caption", this.Caption);
            WriteString(node, "ChartIID", this.ChartIID);
            WriteInteger(node, "DataType", this.DataType);
            WriteString(node, "DefaultValue", this.DefaultValue);
            WriteString(node, "FieldName", this.FieldName);
            WriteString(node, "IID", this.IID);
            WriteInteger(node, "OrderIndex", this.OrderIndex);
            WriteInteger(node, "ValueMode", (int)this.ValueMode);
            WriteInteger(node, "NotShowALL", this.NotShowALL);
            WriteInteger(node, "Flags", this.Flags);
            WriteString(node, "DisplayFieldName", this.DisplayFieldName);
            WriteInteger(node, "Pisition", (int)Pisition);
            WriteInteger(node, "CaptionVisible", (int)CaptionVisible);
            WriteString(node, "Format", this.Format);
            WriteInteger(node, "IsFieldPivot", this.IsFieldPivot);
            WriteString(node, "ShowIDValue", ShowIDValue ? "1" : "0");
            WriteInteger(node, "UseDataSource", this.UseDataSource);
            WriteString(node, "Description", this.Description);
            WriteString(node, "PivotRelation", this.PivotRelation);
            WriteString(node, "ParamDTIID", this.ParamDTIID);
            WriteInteger(node, "PivotVisible", this.PivotVisible);
            WriteString(node, "MaxPivotValue", this.MaxPivotValue);
            WriteString(node, "MinPivotValue", this.MinPivotValue);
        }
        #endregion
    }
}
