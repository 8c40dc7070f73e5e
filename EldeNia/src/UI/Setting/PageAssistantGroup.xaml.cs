/*
 * Lets the user list assistant groups filtered by COM type and add, edit or delete them through
 * dialogs. When the page loads, it fills the type combo with an "all" entry, the serial port names
 * found on this machine and the ComConstType names, then binds the grid to one observable
 * collection. Search clears that collection and refills it from PosService, and the Enter key, a
 * combo change, the search button and each successful dialog action all call it. Every result is
 * reported through ShowMessage, which colours the HintCenter banner and plays the hint storyboard.
 */
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using EldeNia.UIL.Converter;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO.Ports;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace EldeNia.UIL.UI.Setting
{
    /// <summary>
    /// PageAssistantGroup.xaml 的交互逻辑
    /// </summary>
    public partial class PageAssistantGroup : Page
    {
        /// <summary>
        /// Built only once, so reloading the page keeps the port list from the first load.
        /// </summary>
        private IList<Selector> typeList = new List<Selector>();

        /// <summary>
        /// The grid stays bound to this single collection, so Search changes its contents rather
        /// than replacing it.
        /// </summary>
        private ObservableCollection<AssistantGroup> obAssistantGroup = new ObservableCollection<AssistantGroup>();
        private ControlHint.DelegateMessageTrigger messageTrigger;
        public PageAssistantGroup()
        {
            InitializeComponent();
        }

        private void PageAssistant_OnLoaded(object sender, RoutedEventArgs e)
        {
            LoadTypeList();

            BdGridAssistantGroup();
        }

        private void LoadTypeList()
        {
            // Values keep counting across both sources: with ports COM1 and COM3 they get 1 and 2,
            // and the first enum name gets 3. Search reads only Text, never Value.
            if (!typeList.Any())
            {
                typeList.Add(new Selector() { Value = 0, Text = "全部" });
                var comNames = SerialPort.GetPortNames();
                int i = 1;
                foreach (var typeName in comNames)
                {
                    typeList.Add(new Selector() { Value = i++, Text = typeName });
                }

                var typeNames = Enum.GetNames(typeof(QuavenorEnums.ComConstType));
                if (typeNames.Any())
                {
                    foreach (var typeName in typeNames)
                    {
                        typeList.Add(new Selector() { Value = i++, Text = typeName });
                    }
                }

                cmb_Type.ItemsSource = typeList;
                cmb_Type.SelectedIndex = 0;
            }
        }

        private void BdGridAssistantGroup()
        {
            gridAssistantGroup.ItemsSource = obAssistantGroup;
        }

        private void Search()
        {
            // Cleared before the selection check, so the grid is empty even when nothing is
            // selected.
            obAssistantGroup.Clear();
            var typeSelected = cmb_Type.SelectedItem as Selector;
            if (typeSelected == null) return;
            var type = typeSelected.Text;
            // The "all" entry is sent to the service as an empty type string.
            if (type.Equals("全部")) type = string.Empty;
            var data = PosClient.PosService.GetAssistantGroupByComType(type);
            if (data.Any())
            {
                data.ForEach(p => obAssistantGroup.Add(p));
            }
            else
            {
                // The second argument shows the message in the warning colour.
                ShowMessage("无查询结果！", true);
            }
        }

        private void PageAssistant_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key starts a search; every other key is ignored.
            if (e.Key != Key.Return) return;
            Search();
        }

        private void cmb_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Search();
        }

        private void AssistantGroup_Search_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }

        private void AssistantGroup_Regedit_Click(object sender, RoutedEventArgs e)
        {
            // New groups start with ComType preset to COM1 before the dialog opens.
            AssistantGroup group = new AssistantGroup() { ComType = "COM1" };
            var dialog = new DialogEditAssistantGroup(group) { Owner = Application.Current.MainWindow };
            if (dialog.ShowDialog() == true)
            {
                ShowMessage("添加成功！");
                Search();
            }

        }

        private void AssistantGroup_Edit_Click(object sender, RoutedEventArgs e)
        {
            var selectedItem = gridAssistantGroup.SelectedItem as AssistantGroup;
            if (selectedItem == null) return;
            var dialog = new DialogEditAssistantGroup(selectedItem) { Owner = Application.Current.MainWindow };
            if (dialog.ShowDialog() == true)
            {
                ShowMessage("编辑成功！");
                Search();
                // Reselects the edited instance after the reload.
                gridAssistantGroup.SelectedItem = selectedItem;

            }
        }

        private void AssistantGroup_Delete_Click(object sender, RoutedEventArgs e)
        {
            var selectedItem = gridAssistantGroup.SelectedItem as AssistantGroup;
            if (selectedItem == null) return;
            const string header = "删除";
            var dialog = new DialogConfirm(string.Format("是否删除？\n组名称：{0}", selectedItem.Title), false, header) { Owner = Application.Current.MainWindow };
            var isSure = dialog.ShowDialog();
            if (isSure == true)
            {
                try
                {
                    // If the delete throws, the catch shows a failure message and the list is not
                    // reloaded.
                    PosClient.PosService.DeleteAssistantGroup(selectedItem.Id);
                    ShowMessage("删除成功！");
                    Search();
                }
                catch (Exception)
                {
                    ShowMessage("删除失败，请重试！");
                }

            }
        }

        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            var story = FindResource("Story4Hint") as Storyboard;
            // Nothing is animated if the Story4Hint resource is not a Storyboard.
            if (story != null) story.Begin(this);
        }

        private void ShowMessage(string message, bool isWarring = false)
        {
            // The first colour is for normal messages; isWarring switches to the second.
            Color color = Color.FromArgb(0xFF, 0x85, 0xC0, 0x3B);
            if (isWarring) color = Color.FromArgb(0xFF, 0xE2, 0x4E, 0x30);
            HintCenter.Background = new SolidColorBrush(color);
            messageTrigger = OnMessageTrigger;
            messageTrigger.Invoke(message);
        }


    }
}
