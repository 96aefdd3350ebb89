/*
 * Holds one language's caption for a workspace pivot and converts it to and from a flat XML node.
 * Serialize writes VER and the four strings in a fixed order, and deserialize reads the children
 * back by name. WorkspacePivot embeds each instance's XML as text inside its Languages element.
 */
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
    public class WorkspacePivotLanguage : DataTransferObject2
    {
        /// <summary>
        /// Written on serialize but never matched on read, so the version is not checked.
        /// </summary>
        private const byte VER = 0;

     
        #region 属性
        [FIDatatableColumnMappingAttribute("WorkspacePivotCaption")]
        [JsonPropertyAttribute]
        public string WorkspacePivotCaption { get; set; }

        [FIDatatableColumnMappingAttribute("IID")]
        [JsonPropertyAttribute]
        public string IID { get; set; }

        [FIDatatableColumnMappingAttribute("LanguageCode")]
        [JsonPropertyAttribute]
        public string LanguageCode { get; set; }

        /// <summary>
        /// Holds the owning pivot's IID. Nothing here checks that it matches the WorkspacePivot
        /// whose Languages list holds this item.
        /// </summary>
        [FIDatatableColumnMappingAttribute("WorkspacePivotIID")]
        [JsonPropertyAttribute]
        public string WorkspacePivotIID { get; set; }

        #endregion

        #region 序列化与反序列化

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement xParam in node.Elements())
            {

                string strXmlName = xParam.Name.ToString();

                // Unlisted names such as VER are skipped, and missing elements leave the matching
                // property unchanged, so on a new instance it stays null.
                if (IsEqual(strXmlName, "WorkspacePivotCaption"))
                {
                    WorkspacePivotCaption = xParam.Value;
                }
                else if (IsEqual(strXmlName, "IID"))
                {
                    IID = xParam.Value;
                }
                else if (IsEqual(strXmlName, "LanguageCode"))
                {
                    LanguageCode = xParam.Value;
                }
                else if (IsEqual(strXmlName, "WorkspacePivotIID"))
                {
                    WorkspacePivotIID = xParam.Value;
                }

            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            //添加属性节点
            WriteString(node, "WorkspacePivotCaption", WorkspacePivotCaption);
            WriteString(node, "IID", IID);
            WriteString(node, "LanguageCode", LanguageCode);
            WriteString(node, "WorkspacePivotIID", WorkspacePivotIID);

        }
        #endregion
    }
}
