/*
 * Flattens a WinForms TreeView into a list containing every node, in either breadth-first or
 * depth-first order. Both methods start from the top-level nodes and work through an explicit
 * queue or stack instead of recursion. For example, with roots A and B, where A has children A1
 * and A2, FlattenBreath gives A, B, A1, A2 and FlattenDepth gives B, A, A2, A1.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SOFT_UTILS
{
    public class TreeViewUtils
    {
        /// <summary>
        /// A queue yields level order: all top-level nodes first, then their children in collection
        /// order.
        /// </summary>
        public static List<TreeNode> FlattenBreath(TreeView tree)
        {
            List<TreeNode> myTreeFlat = new List<TreeNode>();
            Queue<TreeNode> q = new Queue<TreeNode>();

            foreach (TreeNode node in tree.Nodes)
            {
                q.Enqueue(node);
            }
            TreeNode qItem;
            while (q.Count > 0)
            {
                qItem = q.Dequeue();
                if (qItem != null)
                {
                    myTreeFlat.Add(qItem);
                    if (qItem.Nodes != null && qItem.Nodes.Count > 0)
                    {
                        foreach (TreeNode node in qItem.Nodes)
                        {
                            q.Enqueue(node);
                        }
                    }
                }
            }

            return myTreeFlat;
        }

        /// <summary>
        /// Items are pushed in collection order and popped from a stack, so each parent comes
        /// before its children but siblings come out last to first.
        /// </summary>
        public static List<TreeNode> FlattenDepth(TreeView tree)
        {
            List<TreeNode> myTreeFlat = new List<TreeNode>();
            Stack<TreeNode> q = new Stack<TreeNode>();

            foreach (TreeNode node in tree.Nodes)
            {
                q.Push(node);
            }
            TreeNode qItem;
            while (q.Count > 0)
            {
                qItem = q.Pop();
                if (qItem != null)
                {
                    myTreeFlat.Add(qItem);
                    if (qItem.Nodes != null && qItem.Nodes.Count > 0)
                    {
                        foreach (TreeNode node in qItem.Nodes)
                        {
                            q.Push(node);
                        }
                    }
                }
            }

            return myTreeFlat;
        }

    }
}
