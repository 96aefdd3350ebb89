/*
 * Represents one link between a user and a customized object: UserIID and ObjectIID tie the two
 * together, with ObjectType, raw ObjectData bytes and an ObjectXMLData string as its payload. Each
 * new instance gets a fresh GUID string as its IID from the constructor. OnXmlSerialize appends
 * one child element per field after the base's output. OnXmlDeserialize scans the same node's
 * children by name to fill those fields back in, so element names must match on both sides.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Linq;

using Foresight.Data;
using Foresight.ServiceModel;

using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 对象项数据结构   
    /// 一个用户可定制很多对象，而同一个对象可以被多个用户定制
    /// </summary>
    public class UserObject : DataTransferObject2
    {
        private const Byte VER = 0x00;

        /// <summary>
        /// constructor
        /// </summary>
        public UserObject()
        {
            // Runs before any deserialization, so a read that finds no IID element keeps this
            // generated value instead of null.
            this.IID = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 该关系的唯一标识
        /// </summary>
        [FIDatatableColumnMapping("IID")]
        public String IID { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        [FIDatatableColumnMapping("UserIID")]
        public String UserIID { get; set; }

        /// <summary>
        /// 对象唯一标识ID
        /// </summary>
        [FIDatatableColumnMapping("ObjectIID")]
        public String ObjectIID { get; set; }

        /// <summary>
        /// 定制的对象类型ID
        /// </summary>
        [FIDatatableColumnMapping("ObjectType")]
        public Int32 ObjectType { get; set; }

        /// <summary>
        /// 定制对象的调试状态的数据结构
        /// </summary>
        [FIDatatableColumnMapping("ObjectData")]
        public byte[] ObjectData { get; set; }

        /// <summary>
        /// 定制对象的配置的数据结构 Xml
        /// </summary>
        [FIDatatableColumnMapping("ObjectXMLData")]
        public String ObjectXMLData { get; set; }

        /// <summary>
        /// WorkSpace：1
        /// WSPBoard：2
        /// Board：3
        /// ChartContainer：4
        /// </summary>
        public static readonly int WorkSpace = 1;
        public static readonly int WSPBoard = 2;
        public static readonly int Board = 3;
        public static readonly int ChartContainer = 4;

        /// <summary>
        /// Continues the numbering after ChartContainer; these are plain static ints, not an enum,
        /// so nothing in this class ties ObjectType to this set.
        /// </summary>
        public static readonly int WorkSpacePinBoards = 5;

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="node"></param>
        protected override void OnXmlDeserialize(XElement node)
        {
            // 顺序要与OnSerialize一致
            base.OnXmlDeserialize(node);

            // Each child is matched by element name, not by position, so element order is free.
            // Unknown names fall through every branch and are ignored, and a repeated name keeps
            // its last value.
            for (int i = 0; i < node.Elements().Count(); i++)
            {
                XElement x = node.Elements().ElementAt(i);
                string xName = x.Name.ToString();

                if (IsEqual(xName, "IID"))
                {
                    this.IID = x.Value;
                }
                else if (IsEqual(xName, "UserIID"))
                {
                    this.UserIID = x.Value;
                }
                else if (IsEqual(xName, "ObjectIID"))
                {
                    this.ObjectIID = x.Value;
                }
                else if (IsEqual(xName, "ObjectType"))
                {
                    // Convert.ToInt32 parses the element text, so "4" gives 4, while empty or
                    // non-numeric text throws FormatException and ends the whole read.
                    this.ObjectType = Convert.ToInt32(x.Value);
                }
                else if (IsEqual(xName, "ObjectData"))
                {
                    // ReadBytes is the counterpart of the WriteBytes call in OnXmlSerialize.
                    this.ObjectData = ReadBytes(x);
                }
                else if (IsEqual(xName, "ObjectXMLData"))
                {
                    this.ObjectXMLData = x.Value;
                }
            }
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="node"></param>
        protected override void OnXmlSerialize(XElement node)
        {
            // 顺序要与OnDeserialize一致
            base.OnXmlSerialize(node);

            // VER.ToString() writes "0"; the read loop has no branch for VER, so it is skipped
            // when read back.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", IID);
            WriteString(node, "UserIID", UserIID);
            WriteString(node, "ObjectIID", ObjectIID);
            WriteInteger(node, "ObjectType", ObjectType);
            // When ObjectData is null no element is written, so a later read leaves ObjectData as
            // it was before the read, which is null on a fresh instance.
            if (ObjectData != null)
            {
                WriteBytes(node, "ObjectData", ObjectData);
            }
            WriteString(node, "ObjectXMLData", ObjectXMLData);
        }
    }
}
