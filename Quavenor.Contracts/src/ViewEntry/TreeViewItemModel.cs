/*
 * Wraps ViewDishCategory objects as nodes of a checkable, expandable tree for data binding, and
 * keeps each node's three-state check mark consistent with its parent and children. A root comes
 * from GetDefaultTreeViewItemModelRoot, and every further node is built with its parent, which
 * appends it to that parent's Children. Setting IsChecked first walks upward through
 * NotifyParentChecked, which recomputes each ancestor from its CheckedChildren list. It then walks
 * downward through CheckChildren, which copies the value into the descendants' fields, and finally
 * raises Checked, Unchecked or Indeterminate on the node that was set. Setting IsExpanded to true
 * expands the chain of ancestors.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Windows;

namespace Quavenor.Contracts.ViewEntry
{
    [DataContractAttribute]
    public class TreeViewItemModel : Observable
    {
        private TreeViewItemModel parent;
        private ViewDishCategory source;
        private ObservableCollection<TreeViewItemModel> children;
        /// <summary>
        /// True means checked, false means cleared, and null means the children are mixed or one of
        /// them is indeterminate.
        /// </summary>
        private bool? isChecked = false;
        private bool isSelected;
        private bool isInList;
        private bool isLeaf;
        /// <summary>
        /// Holds the children whose state is true or null; NotifyParentChecked and CheckChildren
        /// keep it in step, and this node's derived state is computed from it.
        /// </summary>
        private ObservableCollection<TreeViewItemModel> checkedChildren;
        private bool isExpanded;

        public ViewDishCategory Source
        {
            get { return source; }
        }

        /// <summary>
        /// A node created under a checked parent starts checked and is counted in the parent's
        /// CheckedChildren, so the parent's derived state stays true; the parent's state is not
        /// recomputed here.
        /// </summary>
        public TreeViewItemModel(TreeViewItemModel parent, ViewDishCategory t)
            : this(t)
        {
            if (parent == null || t == null) { throw new ArgumentNullException("parameter can not be null!"); }
            this.parent = parent;
            if (this.parent != null)
            {
                this.parent.Children.Add(this);
                if (this.parent.isChecked == true)
                {
                    this.isChecked = true;
                    this.parent.checkedChildren.Add(this);
                }
            }
        }

        /// <summary>
        /// Called directly only for the root, which has no parent; the public constructor chains
        /// here so the collections exist before the node links to its parent.
        /// </summary>
        private TreeViewItemModel(ViewDishCategory t)
        {
            children = new ObservableCollection<TreeViewItemModel>();
            checkedChildren = new ObservableCollection<TreeViewItemModel>();
            source = t;
            isChecked = false;
        }

        /// <summary>
        /// 父节点
        /// </summary>
        public TreeViewItemModel Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
                NotifyPropertyChanged("Parent");
            }
        }

        /// <summary>
        /// 子节点集合
        /// </summary>
        public ObservableCollection<TreeViewItemModel> Children
        {
            get
            {
                return children;
            }

            set
            {
                children = value;
                NotifyPropertyChanged("Children");
            }
        }

        /// <summary>
        /// 节点选择状态
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                NotifyPropertyChanged("IsSelected");
            }
        }

        public bool IsInList
        {
            get { return isInList; }
            set
            {
                isInList = value;
                NotifyPropertyChanged("IsInList");
            }
        }
        /// <summary>
        /// 判断节点是否为叶节点
        /// </summary>
        public bool IsLeaf
        {
            get { return isLeaf; }
            set
            {
                isLeaf = value;
                NotifyPropertyChanged("IsLeaf");
            }
        }

        public bool? IsChecked
        {
            get { return isChecked; }
            // The parent chain is updated first, then the descendants, and only then do events
            // fire, and only for this node; descendants change through their fields, so they raise
            // PropertyChanged but no Checked events.
            set
            {
                isChecked = value;
                NotifyPropertyChanged("IsChecked");
                NotifyParentChecked();
                CheckChildren(value);
                CheckedChanged();//二次触发


            }
        }

        private void CheckChildren(bool? value)
        {
            // A null value leaves the subtree untouched, so marking a node indeterminate does not
            // change its children.
            if (!value.HasValue || children == null || children.Count == 0)
            {
                return;
            }
            if (value == true)
            {
                foreach (TreeViewItemModel item in children)
                {
                    item.isChecked = true;
                    item.NotifyPropertyChanged("IsChecked");//update checkbox state
                    // IsLeaf is false unless it is set, so unflagged nodes are always descended
                    // into; a node with no children returns at once.
                    if (!item.isLeaf)
                    {
                        item.CheckChildren(value);
                    }
                    // The Contains check keeps each child in CheckedChildren at most once.
                    if (!CheckedChildren.Contains(item))
                    {
                        CheckedChildren.Add(item);
                    }
                }
            }
            else
            {
                foreach (TreeViewItemModel item in children)
                {
                    item.isChecked = false;
                    item.NotifyPropertyChanged("IsChecked");
                    if (!item.isLeaf)
                    {
                        item.CheckChildren(value);
                    }
                    if (CheckedChildren.Contains(item))
                    {
                        CheckedChildren.Remove(item);
                    }
                }
            }
        }


        /// <summary>
        /// 通知选中父节点
        /// </summary>
        private void NotifyParentChecked()
        {
            // The root has no parent, so the upward walk ends there.
            if (parent == null)
            {
                return;
            }
            // A null (indeterminate) state falls into the else branch and stays in the parent's
            // CheckedChildren, which keeps the parent from becoming false.
            if (isChecked == false)
            {
                if (parent.CheckedChildren.Contains(this))
                {
                    parent.CheckedChildren.Remove(this);
                }
            }
            else
            {
                if (!parent.CheckedChildren.Contains(this))
                {
                    parent.CheckedChildren.Add(this);
                }
            }
            // The parent's state comes from the counts. With 3 children, 0 checked gives false, 3
            // fully checked give true, and anything else gives null.
            bool? _old = parent.isChecked;
            bool? _new;
            if (parent.CheckedChildren.Count == 0)
            {
                _new = false;
            }
            else
            {
                // An entry that is itself null fails the All test, so 3 children with one of them
                // indeterminate give null, not true.
                if (parent.CheckedChildren.Count == parent.Children.Count && parent.CheckedChildren.All(c => c.isChecked == true))
                {
                    _new = true;
                }
                else
                {
                    _new = null;
                }
            }
            // The upward recursion stops at the first ancestor whose state does not change;
            // ancestors are written through the field, so they raise PropertyChanged but no
            // Checked events and do not push the value back down.
            if (_old != _new)
            {
                if (parent != null)
                {
                    parent.isChecked = _new;
                    parent.NotifyPropertyChanged("IsChecked");
                    parent.NotifyParentChecked();
                }
                
                
            }
        }

        public ObservableCollection<TreeViewItemModel> CheckedChildren
        {
            get { return checkedChildren; }
            // Replacing the list raises no notification, and the check logic uses whichever list
            // is set.
            set { checkedChildren = value; }
        }

        /// <summary>
        /// 节点展开状态
        /// </summary>
        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                isExpanded = value;
                NotifyPropertyChanged("IsExpanded");
                NotifyParentIsExpanded();
            }
        }

        /// <summary>
        /// 选择子节点后，父节点也展开 selected child treeviewitem and expand his parent also.
        /// </summary>
        private void NotifyParentIsExpanded()
        {
            // Only expansion propagates: each ancestor is expanded through this same setter, and
            // every node on that path that has a parent is marked selected. Collapsing leaves
            // ancestors unchanged.
            if (isExpanded && parent != null)
            {
                parent.IsExpanded = true;
                IsSelected = true;
            }
        }

        /// <summary>
        /// Builds a parentless root whose Source is an empty private ViewDishCategory subclass,
        /// because the public constructor requires a parent.
        /// </summary>
        public static TreeViewItemModel GetDefaultTreeViewItemModelRoot()
        {
            return new TreeViewItemModel(new DefaultTreeViewModelRoot());
        }

        private class DefaultTreeViewModelRoot : ViewDishCategory
        {

        }

        /// <summary>
        /// Backing delegate for the public Checked event; the public events expose only add and
        /// remove, and CheckedChanged invokes the delegates.
        /// </summary>
        private event RoutedEventHandler CheckedEventHandler;


        #region IsChecked property
        /// <summary>
        /// Indicates the state of the element: In the event that this property is
        /// false, the element is cleared. If it is true, the element has been "ticked".
        /// If it is null, then the state of the checkbox is indeterminate.
        /// </summary>

        [Category("Behavior")]
        public event RoutedEventHandler Checked
        {
            add { this.CheckedEventHandler += value; }
            remove { this.CheckedEventHandler -= value; }
        }

        private event RoutedEventHandler UncheckedEventHandler;

        [Category("Behavior")]
        public event RoutedEventHandler Unchecked
        {
            add { this.UncheckedEventHandler += value; }
            remove { this.UncheckedEventHandler -= value; }
        }

        private event RoutedEventHandler IndeterminateEventHandler;

        [Category("Behavior")]
        public event RoutedEventHandler Indeterminate
        {
            add { this.IndeterminateEventHandler += value; }
            remove { this.IndeterminateEventHandler -= value; }
        }

        /// <summary>
        /// Raises the one event that matches the current value: true gives Checked, false gives
        /// Unchecked and null gives Indeterminate. Nothing happens when no handler is attached.
        /// </summary>
        private void CheckedChanged()
        {
            if (IsChecked == true)
            {
                if (this.CheckedEventHandler != null)
                    this.CheckedEventHandler.Invoke(this, new RoutedEventArgs());
            }
            else if (IsChecked == false)
            {
                if (this.UncheckedEventHandler != null)
                    this.UncheckedEventHandler.Invoke(this, new RoutedEventArgs());
            }
            else if (this.IndeterminateEventHandler != null)
                this.IndeterminateEventHandler.Invoke(this, new RoutedEventArgs());
        }

        #endregion
    }
}
