/*
 * Shows the supplied branches in a combo box with the first one preselected. On confirm, it stores
 * the selected ViewBranch in the public ChooseBranch field and closes with DialogResult true.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI.Dialog;

namespace EldeNia.UIL.UI.User
{
    /// <summary>
    /// Interaction logic for DialogChooseBranch.xaml
    /// </summary>
    public partial class DialogChooseBranch : BaseDialog
    {
        List<ViewBranch> viewBranches;
        public ViewBranch ChooseBranch;

        public DialogChooseBranch(List<ViewBranch> branches)
        {
            InitializeComponent();
            viewBranches = branches;
            Loaded += new RoutedEventHandler(DialogChooseBranch_Loaded);
        }

        void DialogChooseBranch_Loaded(object sender, RoutedEventArgs e)
        {
            cbBranch.ItemsSource = viewBranches;
            cbBranch.SelectedIndex = 0;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ViewBranch branch = cbBranch.SelectedItem as ViewBranch;
            // With no selection, shows the prompt and keeps the dialog open.
            if (branch == null)
            {
                MessageBox.Show("请选择门店！");
                return;
            }
            ChooseBranch = branch;
            this.DialogResult = true;
        }

    }
}
