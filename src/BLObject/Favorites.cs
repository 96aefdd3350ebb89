/*
 * Extends a customized chart with a list of favorite item structures and stores that list in XML.
 * Each item is written through its own ToXml, so its inherited favorite-item values and its
 * FavoriteContents list sit inside the text of one child element. This gives two levels of XML
 * embedded as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Serialization;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// 附件参数
    /// </summary>
    /// <remarks>
    /// 2013-09-03 19:00  Created 恢复功能模块
    /// </remarks>
    [JsonObject(MemberSerialization.OptIn)]
    public class Favorites : BLObject.CustomizedChart
    {
        /// <summary>
        /// Version number written as the VER entry; it is not read back here.
        /// </summary>
        private const Byte VER = 0;

        /// <summary>
        /// 收藏夹内容
        /// </summary>
        /// <remarks>2013-09-03 19:00  Created 恢复功能模块</remarks>
        [JsonProperty]
        public List<FavoriteItemStructure> FavoriteItems { get; set; }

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
                string strItem = i.Name.ToString();
                if (IsEqual(strItem, "FavoriteItems"))
                {
                    List<FavoriteItemStructure> FavoriteItems_FavoriteItems = new List<FavoriteItemStructure>();
                    List<XElement> lstFavoriteItems_FavoriteItems = i.Elements().ToList();
                    // Each child's text is one FavoriteItemStructure's complete XML, and
                    // FillFromXml on the new item in turn parses that item's own FavoriteContents
                    // children.
                    foreach (XElement j in lstFavoriteItems_FavoriteItems)
                    {
                        string value = j.Value;
                        FavoriteItemStructure o = new FavoriteItemStructure();
                        o.FillFromXml(XElement.Parse(value));
                        FavoriteItems_FavoriteItems.Add(o);
                    }
                    // Assigned only after every item has parsed, so an exception leaves the
                    // previous FavoriteItems in place.
                    FavoriteItems = FavoriteItems_FavoriteItems;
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
            // A null list writes nothing, and because the property has no default it stays null
            // after reading into a fresh object.
            if (FavoriteItems != null)
            {
                XElement xeFavoriteItems = new XElement("FavoriteItems");
                node.Add(xeFavoriteItems);
                foreach (FavoriteItemStructure i in FavoriteItems)
                {
                    // The child name is not used by the reader, which relies only on each child's
                    // text.
                    WriteString(xeFavoriteItems, "FavoriteItemStructure", i.ToXml().ToString());
                }
            }
        }
        #endregion
    }
}
