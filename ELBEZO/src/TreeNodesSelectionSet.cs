/*
 * Keeps the selected nodes of one TreeView in a list, in the order they were added. It reads the
 * IEntity_DG stored in each node's Tag to report types, gather entities, or show them in a scene.
 * Every method that changes the list raises SelectionChanged once, after the change; the event
 * starts with an empty handler, so raising it needs no null check. Ranges come from GetSemiRange,
 * which walks the tree in flat pre-order through GetNextFlat. Adding does not check for
 * duplicates, so a node can appear more than once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TELTALIA;

namespace ELBEZO
{
	internal class TreeNodesSelectionSet
	{
        public delegate void TreeNodesSelectionSetEvent ();

        public TreeNodesSelectionSet(TreeView aTree)
        {
            m_tree = aTree;
        }

        public event TreeNodesSelectionSetEvent SelectionChanged = delegate { };

        /// <summary>
        /// Nodes whose Tag holds no IEntity_DG are skipped, so the result can be shorter than
        /// Count.
        /// </summary>
        public List<IEntity_DG> GetSelectedSceneEntities()
        {
			List<IEntity_DG> scene_entities = new List<IEntity_DG>();

            IEnumerator enumer = GetEnumerator();
            while (enumer.MoveNext())
            {
                var node = enumer.Current as TreeNode;
                IEntity_DG? iEntity = node?.Tag as IEntity_DG;
                
				if (iEntity is not null)
                {
                    scene_entities.Add(iEntity);
                }
            }

			return scene_entities;
        }

        /// <summary>
        /// Each top-level node's whole subtree is counted. Selecting a root and one of its children
        /// gives 2 for that branch and so false, as does an empty selection.
        /// </summary>
        public bool IsOnlyOneObjectFromEachBranchSelected()
        {
            if (Count == 0)
                return false;

            for (int i = 0; i < m_tree.Nodes.Count; ++i)
            {
                if (GetSelectedNodesCountInBranch(m_tree.Nodes[i]) > 1)
                {
                    return false;
                }
            }

            return true;
        }

        private int GetSelectedNodesCountInBranch(TreeNode rootNode)
        {
            int count = 0;
            if (HasNode(rootNode))
            {
                ++count;
            }

            for (int i = 0; i < rootNode.Nodes.Count; ++i)
            {
                count += GetSelectedNodesCountInBranch(rootNode.Nodes[i]);
            }

            return count;
        }

        private bool HasNode(TreeNode node)
        {
            // A linear search, so each subtree count scans the selection once per node.
            return m_nodesArray.IndexOf(node) >= 0;
        }

        public void Expand(TreeNode node, TreeNode? nodePrevClick)
        {
            if (node is null || nodePrevClick is null)
            {
                return;
            }

            List<TreeNode> nodeSet = [];
            // The range runs from node toward the earlier click and excludes nodePrevClick itself.
            GetSemiRange(nodePrevClick, node, nodeSet);

            AddRange(nodeSet);
        }

        /// <summary>
        /// Walks backward in flat order from node1 and stops on reaching node0. If the start of the
        /// tree comes first, the set is cleared and the walk is repeated forward. Either way node1
        /// is included and node0 is not: with siblings A, B and C, node0 = A and node1 = C, the set
        /// is C, B.
        /// </summary>
        public void GetSemiRange(TreeNode node0, TreeNode node1, List<TreeNode> aSet)
        {
            aSet.Clear();

            TreeNode? node = node1;
            do
            {
                aSet.Add(node);
                node = GetNextFlat(node, false);
                if (node == node0)
                {
                    return;
                }
            }
            while (node != null);

            aSet.Clear();

            node = node1;
            do
            {
                aSet.Add(node);
                node = GetNextFlat(node, true);
                if (node == node0)
                {
                    return;
                }
            }
            while (node != null);
        }

        /// <summary>
        /// Returns the neighbour in pre-order. Forward, that is the first child, else the next
        /// sibling, else the next sibling of the nearest ancestor that has one. Backward, it is the
        /// deepest last descendant of the previous sibling, else the parent. A top-level node with
        /// nothing further in that direction gives null.
        /// </summary>
        TreeNode? GetNextFlat(TreeNode node, bool bNext)
        {
            if (bNext)
            {
                if (node.FirstNode != null)
                    return node.FirstNode;
                else if (node.NextNode != null)
                    return node.NextNode;
            }
            else 
            {
                if (node.PrevNode != null)
                    return GetLastInBranch(node.PrevNode);
            }

            if (node.Parent == null)
                return null;

            if (bNext)
            {
                if (node.Nodes.Count > 0)
                    return node.Nodes[0];
                else
                    return GetNextParent(node);
            }
            else
                return node.Parent;
        }

        TreeNode GetLastInBranch(TreeNode node)
        {
            while (true)
            {
                if (node.Nodes.Count == 0)
                    return node;
                else 
                    node = node.LastNode;
            }
        }

        /// <summary>
        /// Climbs the ancestors until one has a next sibling, and gives null once the top level is
        /// reached.
        /// </summary>
        TreeNode? GetNextParent(TreeNode node)
        {
            while (node != null && node.Parent != null)
            {
                if (node.Parent.NextNode != null)
                    return node.Parent.NextNode;

                node = node.Parent;
            }

            return null;
        }

        public TreeNode? GetFirstSafe()
        {
            return Count > 0 ? m_nodesArray[0] : null;
        }

        public void Clear()
        {
            m_nodesArray.Clear();
            SelectionChanged();
        }

        public void Remove(TreeNode obj)
        {
            m_nodesArray.Remove(obj);
            SelectionChanged();
        }

        /// <summary>
        /// Returns the selection size after adding, which is one more than the new node's index.
        /// </summary>
        public int Add(TreeNode value)
        {
            m_nodesArray.Add(value);
            SelectionChanged();

            return Count;
        }

        private void AddRange(IEnumerable<TreeNode> collection)
        {
            m_nodesArray.AddRange(collection);
            SelectionChanged();
        }

        public void AddAll(TreeNodeCollection nodes, bool bDrillDown)
        {
            RecursiveAddAllNodesFromTree(nodes, bDrillDown);
            SelectionChanged();
        }

        /// <summary>
        /// Each collection is added whole before any child collection is visited, so with
        /// drill-down a node's children all precede their own children. SelectionChanged is raised
        /// once by AddAll, not once per level.
        /// </summary>
        private void RecursiveAddAllNodesFromTree(TreeNodeCollection nodes, bool bDrillDown)
        {
            m_nodesArray.AddRange(nodes.Cast<TreeNode>());

            if (bDrillDown)
            {
                IEnumerator enumer = nodes.GetEnumerator();
                while (enumer.MoveNext())
                {
                    var tn	= (TreeNode)enumer.Current;
                    RecursiveAddAllNodesFromTree(tn.Nodes, bDrillDown);
                }
            }
        }

        /// <summary>
        /// Returns the GeometryType shared by all selected entities. An empty selection, any node
        /// without an entity, or two differing types give an empty string.
        /// </summary>
        public string GetObjectsType()
        {
            if (Count == 0)
                return "";

            // Null until the first entity's type is taken, which may itself be empty.
            string? objsType = null;

            IEnumerator enumer = GetEnumerator();
            while (enumer.MoveNext())
            {
                var iEntity = (enumer.Current as TreeNode)?.Tag as IEntity_DG;
                if (iEntity is null)
                {
                    return string.Empty;
                }

                var strObjType = iEntity.GeometryType;
                if (objsType == null)
                {
					objsType = strObjType;
                }

                if (objsType != strObjType)
	            {
                    return string.Empty;
	            }
            }

            return objsType ?? string.Empty;
        }

        /// <summary>
        /// True only when exactly one node is selected and its entity has a null or empty
        /// GeometryType.
        /// </summary>
        public bool IsObjectsEmpty()
        {
            if (m_nodesArray.Count != 1)
	        {
                return false;
	        }

            var iEntity = m_nodesArray[0].Tag as IEntity_DG;
            if (iEntity is null)
            {
                return false;
            }

            return string.IsNullOrEmpty(iEntity.GeometryType);
        }

        /// <summary>
        /// Nodes without an entity are passed over, and both flags go unchanged to scene.Show for
        /// each entity.
        /// </summary>
        public void ShowAll(bool bShow, bool bIncludeChildren, IView_DG view)
        {
            IScene_DG scene = view.GetScene();

            IEnumerator enumer = GetEnumerator();
            while (enumer.MoveNext())
            {
                var iEntity = ((TreeNode?)enumer.Current)?.Tag as IEntity_DG;
                if (iEntity is not null)
                {
                    scene.Show(iEntity, bShow, bIncludeChildren);
                } 
            }
        }

        /// <summary>
        /// Each selected node is removed from its parent's collection, or from the tree's roots at
        /// top level. The selection is then cleared, which raises SelectionChanged once.
        /// </summary>
        public void Delete()
        {
            for (int i = 0; i < m_nodesArray.Count; i++) 
            {
                TreeNode tn = m_nodesArray[i];

                TreeNodeCollection coll;
                if (tn.Parent == null)
                    coll = m_tree.Nodes;
                else
                    coll = tn.Parent.Nodes;

                coll.Remove(tn);
            }

            Clear(); 
        }

        public int Count => m_nodesArray.Count;

        public IEnumerator GetEnumerator()
        {
            return m_nodesArray.GetEnumerator();
        }

        public int IndexOf(TreeNode value)
        {
            return m_nodesArray.IndexOf(value);
        }

        private TreeView m_tree;
        private List<TreeNode> m_nodesArray = [];
	}
}
