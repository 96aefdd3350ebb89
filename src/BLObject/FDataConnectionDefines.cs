using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// Under OptIn only members marked JsonProperty go into JSON. None of the properties declared
    /// here carry that attribute, so they are left out of JSON output.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class FDataConnectionDefines : DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.FDataConnection
    {
        /// <summary>
        /// No XML override in this class refers to VER.
        /// </summary>
        private const byte VER = 0;

        #region 属性

        /// <summary>
        /// DataBaseType to DC ClientSecretType 
        /// </summary>
        public int ClientSecretType { get; set; }
        /// <summary>
        /// Refences账户格式
        /// </summary>
        public bool Refences { get; set; }
        /// <summary>
        /// 当Refences = true时 TPM_UserGroup_PermissionGenerateRecord_N的ID；
        /// 当Refences = false时 TPM_User中的UserID
        /// </summary>
        public string Userid { get; set; }
        /// <summary>
        /// User Name
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 是否为数据包
        /// </summary>
        public bool IsPackage { get; set; }
        /// <summary>
        /// 数据包的值
        /// </summary>
        public string ProtectedDC { get; set; }
        /// <summary>
        /// 连接类型的描述
        /// </summary>
        public string ConnectionTypeStr { get; set; }

        #endregion
    }

}
