/*
 * Extends WorkSpaceItem with a workspace's boards, selected board id, modifying user id, personal
 * data, languages and pivots, and carries them through XML. Serializing writes the base fields and
 * a VER element first. It then writes each list as a container whose items hold a full serialized
 * object as text, the two id strings as plain text, and PersonalData as embedded XML.
 * Deserializing lets the base read first, then rebuilds each list or object by element name by
 * parsing the embedded text, so the names in both methods must match.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Foresight.ServiceModel;
using ServiceModel = Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Newtonsoft.Json;
using DORBERIA.ZALVITRA.Contracts.DataObjects.CustomAttribute;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// WorkspaceStructure
    /// </summary>
    [JsonObject]
    public class WorkspaceStructure : WorkSpaceItem
    {
        /// <summary>
        /// Emitted as "VER"; the reader has no branch for it.
        /// </summary>
        const byte VER = 0;

        #region Property
        /// <summary>
        /// BoardList
        /// </summary>
        public List<BoardStructure> BoardList { get; set; }

        /// <summary>
        /// Boards and BoardList are separate lists of different item types, each with its own XML
        /// container; nothing here derives one from the other.
        /// </summary>
        [JsonProperty]
        public List<WSPBoard> Boards { get; set; }

        /// <summary>
        /// Stored and read as raw text; nothing here checks that it names a board in Boards or
        /// BoardList.
        /// </summary>
        [JsonProperty]
        public string SelectBoardIID { get; set; }

        /// <summary>
        /// Has no [JsonProperty], but [JsonObject] uses opt-out member serialization by default, so
        /// Newtonsoft still serializes it, as it does BoardList.
        /// </summary>
        public string ModifyUserIID { get; set; }

        /// <summary>
        /// PersonalData
        /// </summary>
        [JsonProperty]
        public WorkspacePersonalData PersonalData { get; set; }

        /// <summary>
        /// Languages
        /// </summary>
        [JsonProperty]
        public List<WorkSpaceLanguage> Languages { get; set; }

        [JsonProperty]
        public List<WorkspacePivotStructure> WorkspacePivots { get; set; }
        #endregion

        #region ...Methods...
        /// <summary>
        /// on xml deserialize
        /// </summary>
        /// <param name="node">node</param>
        protected override void OnXmlDeserialize(XElement node)
        {
            // The base handles its own elements first; this loop sees those too and skips any name
            // not listed below.
            base.OnXmlDeserialize(node);
            foreach (XElement child in node.Elements())
            {
                string strName = child.Name.ToString();
                if (ServiceModel.DataTransferObject2.IsEqual(strName, "BoardList"))
                {
                    List<BoardStructure> attribute = new List<BoardStructure>();
                    // Any child of the container counts as one board whatever its name. Empty or
                    // malformed text throws from XElement.Parse and stops the whole read.
                    foreach (XElement childNode in child.Elements())
                    {
                        string nodeValue = childNode.Value;
                        BoardStructure insideAttribute = new BoardStructure();
                        insideAttribute.FillFromXml(XElement.Parse(nodeValue));
                        attribute.Add(insideAttribute);
                    }
                    this.BoardList = attribute;
                }
                else if (ServiceModel.DataTransferObject2.IsEqual(strName, "Boards"))
                {
                    List<WSPBoard> attribute = new List<WSPBoard>();
                    foreach (XElement childNode in child.Elements())
                    {
                        string nodeValue = childNode.Value;
                        WSPBoard insideAttribute = new WSPBoard();
                        insideAttribute.FillFromXml(XElement.Parse(nodeValue));
                        attribute.Add(insideAttribute);
                    }
                    this.Boards = attribute;
                }
                else if (ServiceModel.DataTransferObject2.IsEqual(strName, "SelectBoardIID"))
                {
                    // Copied as raw text: an empty element yields "", and a missing one leaves the
                    // value unchanged.
                    this.SelectBoardIID = child.Value;
                }
                else if (ServiceModel.DataTransferObject2.IsEqual(strName, "ModifyUserIID"))
                {
                    this.ModifyUserIID = child.Value;
                }
                else if (ServiceModel.DataTransferObject2.IsEqual(strName, "PersonalData"))
                {
                    WorkspacePersonalData insideAttribute = new WorkspacePersonalData();
                    // PersonalData's text is one embedded XML document, parsed the same way as
                    // list items but with no container around it.
                    insideAttribute.FillFromXml(XElement.Parse(child.Value));
                    this.PersonalData = insideAttribute;
                }
                else if (ServiceModel.DataTransferObject2.IsEqual(strName, "Languages"))
                {
                    List<WorkSpaceLanguage> attribute = new List<WorkSpaceLanguage>();
                    foreach (XElement childNode in child.Elements())
                    {
                        string nodeValue = childNode.Value;
                        WorkSpaceLanguage insideAttribute = new WorkSpaceLanguage();
                        insideAttribute.FillFromXml(XElement.Parse(nodeValue));
                        attribute.Add(insideAttribute);
                    }
                    this.Languages = attribute;
                }
                else if (ServiceModel.DataTransferObject2.IsEqual(strName, "WorkspacePivots"))
                {
                    List<WorkspacePivotStructure> attribute = new List<WorkspacePivotStructure>();
                    foreach (XElement childNode in child.Elements())
                    {
                        string nodeValue = childNode.Value;
                        WorkspacePivotStructure insideAttribute = new WorkspacePivotStructure();
                        // Each pivot's text is the XML that pivot's ToXml produced, so its
                        // relation list travels inside this one string.
                        insideAttribute.FillFromXml(XElement.Parse(nodeValue));
                        attribute.Add(insideAttribute);
                    }
                    this.WorkspacePivots = attribute;
                }
            }
        }

        /// <summary>
        /// on xml serialize
        /// </summary>
        /// <param name="node">node</param>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            XElement XMLVERElement = node;
            string VERName = "VER";
            byte VERValue = VER;
            ServiceModel.DataTransferObject2.WriteString(XMLVERElement, VERName, VERValue.ToString());
            // Null lists are skipped while empty ones still write their container, so null and
            // empty stay distinct after reading back.
            if (BoardList != null)
            {
                XElement XMLSelfElement = new XElement("BoardList");
                node.Add(XMLSelfElement);
                foreach (BoardStructure item in BoardList)
                {
                    ServiceModel.DataTransferObject2.WriteString(XMLSelfElement, "BoardStructure", item.ToXml().ToString());
                }
            }
            if (Boards != null)
            {
                XElement XMLSelfElement = new XElement("Boards");
                node.Add(XMLSelfElement);
                foreach (WSPBoard item in Boards)
                {
                    ServiceModel.DataTransferObject2.WriteString(XMLSelfElement, "WSPBoard", item.ToXml().ToString());
                }
            }
            // Both id strings are written every time, whether they are set or not.
            ServiceModel.DataTransferObject2.WriteString(node, "SelectBoardIID", this.SelectBoardIID);
            ServiceModel.DataTransferObject2.WriteString(node, "ModifyUserIID", this.ModifyUserIID);
            // PersonalData is written only when set; otherwise reading leaves it null.
            if (PersonalData != null)
            {
                ServiceModel.DataTransferObject2.WriteString(node, "PersonalData", PersonalData.ToXml().ToString());
            }
            if (Languages != null)
            {
                XElement XMLSelfElement = new XElement("Languages");
                node.Add(XMLSelfElement);
                foreach (WorkSpaceLanguage item in Languages)
                {
                    ServiceModel.DataTransferObject2.WriteString(XMLSelfElement, "WorkSpaceLanguage", item.ToXml().ToString());
                }
            }
            if (WorkspacePivots != null)
            {
                XElement XMLSelfElement = new XElement("WorkspacePivots");
                node.Add(XMLSelfElement);
                foreach (WorkspacePivotStructure item in WorkspacePivots)
                {
                    ServiceModel.DataTransferObject2.WriteString(XMLSelfElement, "WorkspacePivotStructure", item.ToXml().ToString());
                }
            }
        }
        #endregion
    }
}
