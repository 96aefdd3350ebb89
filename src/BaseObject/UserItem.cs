/*
 * Carries a user's identity, contact details, enabled flag, UserType, FRS designer flag and
 * BudgetLevel as a DataTransferObject2. It derives two role checks from UserType. Its XML
 * overrides do nothing but call the base, so this class reads and writes none of its own
 * properties there; UserStructure builds on it and calls through these overrides before handling
 * its own elements.
 */
using System;
using System.Linq.Expressions;

using System.Xml.Linq;

using Foresight.Data;
using Foresight.ServiceModel;

using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;

using Newtonsoft.Json;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// BaseObject用户对象
    /// </summary>
    [JsonObject]
    public class UserItem : DataTransferObject2
    {
        private const Byte VER = 0x00;

        /// <summary>
        /// Id
        /// </summary>
        public String IID { get; set; }

        /// <summary>
        /// 用户Id
        /// </summary>
        public String UserID { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public String UserName { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        public String Email { get; set; }

        /// <summary>
        /// 是否可用
        /// </summary>
        public Boolean Enabled { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        public String Mobile { get; set; }

        /// <summary>
        /// 办公电话
        /// </summary>
        public String BusinessPhone { get; set; }

        /// <summary>
        /// 系统用户类型
        /// </summary>
        public ZALVITRAUserTypes UserType { get; set; }

        /// <summary>
        /// 是否为FRS设计人员
        /// </summary>
        public Boolean IsFrsDesigner { get; set; }

        /// <summary>
        ///  预算填写级别
        /// </summary>
        public BudgetLevel BudgetLevel { get; set; }

        /// <summary>
        /// 是否是管理员或超级用户 
        /// </summary>
        public bool UserIsAdminOrSuperAdmin
        {
            get
            {
                // True for Administrator and for SuperAdmin, false for every other UserType, so a
                // SuperAdmin also passes this check.
                if (UserType == ZALVITRAUserTypes.Administrator || UserType == ZALVITRAUserTypes.SuperAdmin)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// 是否是超级用户 
        /// </summary>
        public bool UserIsSuperAdmin
        {
            get
            {
                // Only SuperAdmin passes; an Administrator gets false here even though
                // UserIsAdminOrSuperAdmin is true for it.
                if (UserType == ZALVITRAUserTypes.SuperAdmin)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Adds no elements of its own on read; subclasses call this and then scan the same node
        /// for their own names.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
        }

        /// <summary>
        /// Adds no elements on write beyond what the base writes; subclasses append theirs to the
        /// same node after this call.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
        }
    }
}
