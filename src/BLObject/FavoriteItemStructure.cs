/*
 * Extends a favorite item with a list of favorite contents and carries that list through XML. The
 * base favorite item's handlers run first. This level then writes a VER entry and a
 * FavoriteContents element whose children each hold one content's ToXml output as text. Reading
 * parses that text back into new FavoriteContent objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Serialization;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <remarks> 2013-03-02 Copy From Fold Core </remarks>
    [JsonObject(MemberSerialization.OptIn)]
    public class FavoriteItemStructure : FavoriteItem
    {
        /// <summary>
        /// Version number written as the VER entry; it is not read back here.
        /// </summary>
        private const Byte VER = 0;
        
        /// <remarks> 2013-03-02 Copy From Fold Core </remarks>
        [JsonProperty]
        public List<FavoriteContent> FavoriteContents { get; set; }

        #region 重写序列化方法
        /// <summary>
        /// 重写XmlDeserialize
        /// </summary>
        /// <remarks>2015/9/20 5.0.0.0 CREATE</remarks>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement i in node.Elements())
            {
                var strItem = i.Name.ToString();
                // Only FavoriteContents is matched, so every other child, including the base
                // item's entries, is ignored at this level.
                if (IsEqual(strItem, "FavoriteContents"))
                {
                    // Built locally and assigned after all children parse, so an XmlException from
                    // a malformed child's text leaves the old list unchanged.
                    List<FavoriteContent> FavoriteContents_FavoriteContents = new List<FavoriteContent>();
                    List<XElement> lstFavoriteContents_FavoriteContents = i.Elements().ToList();
                    foreach (XElement j in lstFavoriteContents_FavoriteContents)
                    {
                        string value = j.Value;
                        FavoriteContent o = new FavoriteContent();
                        // Each child's text is one content's complete XML string, so it is parsed
                        // into an element before FillFromXml reads it.
                        o.FillFromXml(XElement.Parse(value));
                        FavoriteContents_FavoriteContents.Add(o);
                    }
                    FavoriteContents = FavoriteContents_FavoriteContents;
                }
            }
        }

        /// <summary>
        /// 重写XmlSerialize
        /// </summary>
        /// <remarks>2015/9/20 5.0.0.0 CREATE</remarks>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            // A null list writes no element and reads back as null on a fresh instance, while an
            // empty list writes an empty element and reads back as empty.
            if (FavoriteContents != null)
            {
                XElement xeFavoriteContents = new XElement("FavoriteContents");
                node.Add(xeFavoriteContents);
                foreach (FavoriteContent i in FavoriteContents)
                {
                    WriteString(xeFavoriteContents, "FavoriteContent", i.ToXml().ToString());
                }
            }
        }
        #endregion
    }
}
