/*
 * Wraps a TreeView so callers can set its items, read its selection and receive selection changes.
 * It also lets callers show or hide item checkboxes. Checkbox visibility is applied by writing the
 * flag into the ObjectDataProvider resource keyed ShowCheckBoxKey.
 */
using System.Windows.Controls;
using System.Collections;
using System.Windows;

namespace EldeNia.UIL.UI.UC
{
    /// <summary>
    /// Interaction logic for TreeViewControl.xaml
    /// </summary>
    public partial class TreeViewControl : UserControl
    {
        private bool _showCheckBox;
        public bool ShowCheckBox
        {
            get { return _showCheckBox; }
            set
            {
                _showCheckBox = value;
                // Every set, including the one made by the constructor, rewrites the resource
                // immediately.
                SetCheckBoxVisiablity();
            }
        }

        public TreeViewControl(bool showCheckBox)
        {
            InitializeComponent();
            // This runs after InitializeComponent so that FindResource can see the resources
            // loaded from the XAML.
            ShowCheckBox = showCheckBox;
        }

        public TreeViewControl()
            : this(true)
        {
        }

        private void SetCheckBoxVisiablity()
        {
            System.Windows.Data.ObjectDataProvider objDataProvider = this.FindResource("ShowCheckBoxKey") as System.Windows.Data.ObjectDataProvider;
            // If the resource is missing or is not an ObjectDataProvider, the flag is still stored
            // but nothing on screen changes.
            if (objDataProvider != null)
            {
                objDataProvider.ObjectInstance = ShowCheckBox;
            }
        }

        [System.ComponentModel.Category("Behavior")]
        public event RoutedPropertyChangedEventHandler<object>  SelectedItemChanged;


        private void tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (SelectedItemChanged != null)
            {
                // Re-raises the inner tree's event with the original sender, so handlers receive
                // the TreeView, not this control, as sender.
                SelectedItemChanged(sender, e);
            }
        }

        // 提供TreeView的公开属性
        public object SelectedItem
        {
            get
            {
                return this.tree.SelectedItem;
            }
        }
        
        /// <summary>
        /// Reads and writes go straight to the inner tree; nothing is copied or cached here.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get
            {
                return this.tree.ItemsSource;
            }

            set
            {
                this.tree.ItemsSource = value;
            }
        }
    }
}
