/*
 * Lets the user pick one group from a list passed in by the caller: the list is bound to the combo
 * box once the window loads, with the first entry preselected, and confirming stores the pick in
 * ChooseGroup and sets a true dialog result.
 */
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI.Dialog;
using System.Collections.Generic;
using System.Windows;

namespace EldeNia.UIL.UI.User
{
    /// <summary>
    /// DialogChooseGroup.xaml 的交互逻辑
    /// </summary>
    public partial class DialogChooseGroup : BaseDialog
    {
        private List<ViewGroup> viewGroups;

        public ViewGroup ChooseGroup;

        public DialogChooseGroup(List<ViewGroup> groups)
        {
            InitializeComponent();
            viewGroups = groups;
            Loaded += DialogChooseGroup_Loaded;
        }

        void DialogChooseGroup_Loaded(object sender, RoutedEventArgs e)
        {
            cbGroup.ItemsSource = viewGroups;
            cbGroup.SelectedIndex = 0;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var group = cbGroup.SelectedItem as ViewGroup;
            // Null when nothing is selected or the item is not a ViewGroup, so the dialog stays
            // open and ChooseGroup is left unchanged.
            if (group == null)
            {
                MessageBox.Show("请选择集团！");
                return;
            }
            ChooseGroup = group;
            DialogResult = true;
        }
    }
}
