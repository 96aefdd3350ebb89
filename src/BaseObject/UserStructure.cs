/*
 * Extends UserItem with a password, desktop and mobile default workspace ids, and two string lists
 * of group names, and round-trips them through XML. Each override first calls UserItem's, which
 * passes straight to the base, then handles this class's own elements in the same node. Scalar
 * fields become single elements. Each list becomes a container element with one "String" child per
 * entry, and reading rebuilds the list from that container's children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Linq;

using Foresight.Data;
using Foresight.ServiceModel;

using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;

using Newtonsoft.Json;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 用户对象
    /// </summary>
    [JsonObject]
    public class UserStructure : UserItem
    {
        private const Byte VER = 0x00;



        /// <summary>
        /// 用户密码
        /// </summary>
        [JsonProperty]
        public String Password { get; set; }

        /// <summary>
        /// 默认WorkSpace
        /// </summary>
        [JsonProperty]
        public String DefaultWorkSpace { get; set; }

        /// <summary>
        /// 默认WorkSpace for Mobile
        /// </summary>
        [JsonProperty]
        public String DefaultWorkSpace4Mobile { get; set; }

        /// <summary>
        /// 用户默认角色
        /// </summary>
        public List<String> DefaultUserGroup { get; set; }

        /// <summary>
        /// Domino 用户的角色
        /// </summary>
        [JsonProperty]
        public List<String> UserGroups { get; set; }


        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="node"></param>
        protected override void OnXmlDeserialize(XElement node)
        {
            // 顺序要与OnSerialize一致
            base.OnXmlDeserialize(node);

            // Matches by element name: VER and unknown elements are skipped, and the last of any
            // repeated names wins.
            for (int i = 0; i < node.Elements().Count(); i++)
            {
                XElement x = node.Elements().ElementAt(i);
                string xName = x.Name.ToString();

                if (IsEqual(xName, "Password"))
                {
                    this.Password = x.Value;
                }

                else if (IsEqual(xName, "DefaultWorkSpace"))
                {
                    this.DefaultWorkSpace = x.Value;
                }

                else if (IsEqual(xName, "DefaultWorkSpace4Mobile"))
                {
                    this.DefaultWorkSpace4Mobile = x.Value;
                }

                else if (IsEqual(xName, "DefaultUserGroup"))
                {
                    // A new list is built from every child of the container, whatever the child's
                    // name, keeping document order. An empty DefaultUserGroup element yields an
                    // empty list rather than null.
                    List<String> DefaultUserGroupSetList = new List<String>();

                    foreach (XElement y in x.Elements())
                    {
                        DefaultUserGroupSetList.Add(y.Value);
                    }

                    this.DefaultUserGroup = DefaultUserGroupSetList;
                }

                else if (IsEqual(xName, "UserGroups"))
                {
                    // Same rebuild as DefaultUserGroup: a UserGroups element with String children
                    // "a" and "b" gives the list ["a", "b"].
                    List<String> UserGroupsList = new List<String>();

                    foreach (XElement y in x.Elements())
                    {
                        UserGroupsList.Add(y.Value);
                    }

                    this.UserGroups = UserGroupsList;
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

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "Password", Password);
            WriteString(node, "DefaultWorkSpace", DefaultWorkSpace);
            WriteString(node, "DefaultWorkSpace4Mobile", DefaultWorkSpace4Mobile);

            // A null list writes no container, while an empty list writes an empty one. After a
            // round trip, null stays null on a fresh object and empty stays empty.
            if (DefaultUserGroup != null)
            {
                XElement de = new XElement("DefaultUserGroup");
                node.Add(de);

                // The container is already attached to node. Each entry goes in under the fixed
                // name "String", and the reader does not check that name.
                foreach (String str in DefaultUserGroup)
                {
                    WriteString(de, "String", str);
                }
            }

            if (UserGroups != null)
            {
                XElement ug = new XElement("UserGroups");
                node.Add(ug);

                foreach (String str in UserGroups)
                {
                    WriteString(ug, "String", str);
                }
            }
        }
    }
}
