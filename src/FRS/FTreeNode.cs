/*
 * Builds an in-memory tree of ID and description nodes, each linked to its parent and its child
 * list. It offers a recursive, case-insensitive ID search and a collector of descendant IDs.
 */
using System;
using System.Collections.Generic;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    public class FTreeNode
    {
        public string ID { get; set; }
        public string Description { get; set; }
        public FTreeNode Parent { get; set; }

        public List<FTreeNode> Children { get; private set; }

        /// <summary>
        /// Only Parent is set here, and the new node is not added to aparent.Children. The caller
        /// must add it before FindNode or GetAllChildID can reach it.
        /// </summary>
        public FTreeNode(FTreeNode aparent, string id, string description)
        {
            Children = new List<FTreeNode>();
            Parent = aparent;
            ID = id;
            Description = description;
        }

        public FTreeNode()
        {
            Children = new List<FTreeNode>();
            ID = "";
            Description = "";
            Parent = null;
        }

        /// <summary>
        /// Searches depth first, this node before its children, comparing IDs ordinally while
        /// ignoring case. It returns the first match, or null if none is found.
        /// </summary>
        public FTreeNode FindNode(string id)
        {
            if (string.Compare(id, ID, StringComparison.OrdinalIgnoreCase) == 0)
            {
                return this;
            }
            else
            {
                foreach (var item in Children)
                {
                    var fnode = item.FindNode(id);
                    if (fnode != null)
                    {
                        return fnode;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Appends descendant IDs in pre-order, leaving out this node's own ID, and does not clear
        /// ls first. For example, children b (with child d) and c yield b, d, c.
        /// </summary>
        public void GetAllChildID(List<string> ls)
        {
            foreach (var c in Children)
            {
                ls.Add(c.ID);
                c.GetAllChildID(ls);
            }
        }
    }
}
