/*
 * Describes one data table definition (name, connection, lock, publishing and activation state)
 * and converts it to and from DataTransferObject2 XML. The reader walks the child elements and
 * assigns by name. The writer emits every member except CreateTime_Time, always writing the
 * strings and flags and writing UnActiveTime only when it has a value. Flags use two encodings:
 * PackageID and Dependencies use "1"/"0", while IsActive uses bool.ToString and Boolean.Parse, so
 * the two kinds of element are not interchangeable.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    using System;
    using System.Xml.Linq;
    using Foresight.ServiceModel;
    using Newtonsoft.Json;

    [JsonObject]
    public class MDataTableDefines : DataTransferObject2
    {
        /// <summary>
        /// Emitted as the VER element; the reader has no branch for it.
        /// </summary>
        private const byte VER = 0;

        #region 属性
        /// <summary>
        /// IID
        /// </summary>
        [JsonProperty]
        public string IID { get; set; }
        /// <summary>
        /// 数据表名称
        /// </summary>
        [JsonProperty]
        public string DataTableName { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        [JsonProperty]
        public string Description { get; set; }
        /// <summary>
        /// 连接Cube的名称(这里其实是Server中ConnectID)
        /// </summary>
        [JsonProperty]
        public string ConnectionName { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty]
        public string CreateTime { get; set; }
        /// <summary>
        /// Neither OnXmlSerialize nor OnXmlDeserialize touches this property, so after an XML round
        /// trip it keeps its default DateTime value.
        /// </summary>
        [JsonProperty]
        public DateTime CreateTime_Time { get; set; }
        /// <summary>
        /// 保密类型
        /// </summary>
        [JsonProperty]
        public string SecretType { get; set; }
        /// <summary>
        /// 锁定的用户IID
        /// </summary>
        [JsonProperty]
        public string LockUserIID { get; set; }
        /// <summary>
        /// 是否锁定
        /// </summary>
        [JsonProperty]
        public string Locked { get; set; }
        /// <summary>
        /// 用户名称
        /// </summary>
        [JsonProperty]
        public string UserName { get; set; }
        /// <summary>
        /// 来源关系包ID
        /// </summary>
        [JsonProperty]
        public bool PackageID { get; set; }
        /// <summary>
        /// 依赖于
        /// </summary>
        [JsonProperty]
        public bool Dependencies { get; set; }
        /// <summary>
        /// 发布类型
        /// </summary>
        [JsonProperty]
        public string PublishType { get; set; }
        /// <summary>
        /// 发布时发布对象的保密级别
        /// </summary>
        [JsonProperty]
        public string ClientSecretType { get; set; }
        /// <summary>
        /// 表类型：主流水等
        /// </summary>
        [JsonProperty]
        public string TableTypeID { get; set; }
        /// <summary>
        /// Session、Global
        /// </summary>
        public string DTType { get; set; }
        /// <summary>
        /// 数据的加密级别
        /// </summary>
        [JsonProperty]
        public string InternalLevel { get; set; }
        /// <summary>
        /// 是否处于激活状态
        /// </summary>
        [JsonProperty]
        public bool IsActive { get; set; }
        /// <summary>
        /// 当前失效时间
        /// </summary>
        [JsonProperty]
        public DateTime? UnActiveTime { get; set; }
        #endregion

        #region DataTransferObject2 members

        /// <summary>
        /// A child with no matching name is skipped. An absent child leaves its member unchanged;
        /// for example, UnActiveTime stays null when the writer left it out.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement el in node.Elements())
            {
                string nodeName = el.Name.ToString();

                if (IsEqual(nodeName, "IID"))
                {
                    this.IID = el.Value;

                }
                else if (IsEqual(nodeName, "DataTableName"))
                {
                    this.DataTableName = el.Value;
                }
                else if (IsEqual(nodeName, "Description"))
                {
                    this.Description = el.Value;
                }
                else if (IsEqual(nodeName, "ConnectionName"))
                {
                    this.ConnectionName = el.Value;
                }
                else if (IsEqual(nodeName, "CreateTime"))
                {
                    // CreateTime is stored as raw text; nothing here fills CreateTime_Time from
                    // it.
                    this.CreateTime = el.Value;
                }
                else if (IsEqual(nodeName, "SecretType"))
                {
                    this.SecretType = el.Value;
                }
                else if (IsEqual(nodeName, "LockUserIID"))
                {
                    this.LockUserIID = el.Value;
                }
                else if (IsEqual(nodeName, "Locked"))
                {
                    this.Locked = el.Value;
                }

                else if (IsEqual(nodeName, "UserName"))
                {
                    this.UserName = el.Value;
                }
                else if (IsEqual(nodeName, "PackageID"))
                {
                    // Only "1" yields true, matching the "1" or "0" the writer produces.
                    this.PackageID = el.Value == "1";
                }
                else if (IsEqual(nodeName, "Dependencies"))
                {
                    this.Dependencies = el.Value == "1";
                }
                else if (IsEqual(nodeName, "PublishType"))
                {
                    this.PublishType = el.Value;
                }
                else if (IsEqual(nodeName, "ClientSecretType"))
                {
                    this.ClientSecretType = el.Value;
                }
                else if (IsEqual(nodeName, "TableTypeID"))
                {
                    this.TableTypeID = el.Value;
                }

                else if (IsEqual(nodeName, "DTType"))
                {
                    this.DTType = el.Value;
                }
                else if (IsEqual(nodeName, "InternalLevel"))
                {
                    this.InternalLevel = el.Value;
                }
                else if (IsEqual(nodeName, "IsActive"))
                {
                    // Boolean.Parse accepts "True" or "False" in any letter case, matching
                    // IsActive.ToString() on the writer side; "1", "0" or empty text throw
                    // FormatException.
                    IsActive = Boolean.Parse(el.Value);
                }
                else if (IsEqual(nodeName, "UnActiveTime"))
                {
                    // DateTime.Parse reads the text with the current thread culture and throws
                    // FormatException when it cannot, so the text WriteDateTime produces must be
                    // parseable in the reading process's culture.
                    UnActiveTime = DateTime.Parse(el.Value);
                }
            }
        }

        /// <summary>
        /// Writes VER, then every string and flag in a fixed order. The nullable UnActiveTime is
        /// the one member that may be left out.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());

            WriteString(node, "IID", this.IID);
            WriteString(node, "DataTableName", this.DataTableName);
            WriteString(node, "Description", this.Description);
            WriteString(node, "ConnectionName", this.ConnectionName);
            WriteString(node, "CreateTime", this.CreateTime);
            WriteString(node, "SecretType", this.SecretType);
            WriteString(node, "LockUserIID", this.LockUserIID);
            WriteString(node, "Locked", this.Locked);

            WriteString(node, "UserName", this.UserName);
            // These bools are encoded as "1"/"0" to match the reader's == "1" test, unlike
            // IsActive below.
            WriteString(node, "PackageID", this.PackageID ? "1" : "0");
            WriteString(node, "Dependencies", this.Dependencies ? "1" : "0");
            WriteString(node, "PublishType", this.PublishType);
            WriteString(node, "ClientSecretType", this.ClientSecretType);
            WriteString(node, "TableTypeID", this.TableTypeID);

            WriteString(node, "DTType", this.DTType);
            WriteString(node, "InternalLevel", this.InternalLevel);
            // bool.ToString gives "True" or "False", the forms Boolean.Parse expects on read.
            WriteString(node, "IsActive", IsActive.ToString());
            if (UnActiveTime != null)
            {
                // The explicit cast unwraps the nullable; it runs only after the null check,
                // because casting a null DateTime? throws InvalidOperationException.
                WriteDateTime(node, "UnActiveTime", (DateTime)UnActiveTime);
            }
        }

        #endregion
    }
}
