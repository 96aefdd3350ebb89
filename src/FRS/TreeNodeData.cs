/*
 * A tree node with an ID, a name and a read-only, never-null list of child nodes. GetAllIDArray
 * flattens the IDs of a node and all its descendants into one array.
 */
using System.Collections.Generic;
using Foresight.ServiceModel;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    /// <summary>
    /// 用于选择数据的树的数据
    /// </summary>
    public class TreeNodeData : DataTransferObject2
    {
        /// <summary>
        /// 从属的子级
        /// </summary>
        private List<TreeNodeData> _Children = new List<TreeNodeData>();

        /// <summary>
        /// 从属的子级
        /// </summary>
        public List<TreeNodeData> Children
        {
            get
            {
                return _Children;
            }
        }

        /// <summary>
        /// ID（Key）
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 获得所有节点下ID的数组
        /// </summary>
        public string[] GetAllIDArray()
        {
            // Walks depth-first, parent before children. For A with children B (which holds C) and
            // D, the result is A, B, C, D. Null and duplicate IDs are kept, and each level of
            // depth adds one recursive call.
            List<string> ret = new List<string>();

            ret.Add(this.ID);

            foreach (var item in this._Children)
            {
                var array = item.GetAllIDArray();
                ret.AddRange(array);
            }

            return ret.ToArray();
        }
    }
}
