/*
 * Lists and maintains assistant devices, filtered by type. On load it fills the type combo once
 * and binds the grid to obAssistant. Search then clears that collection and refills it from
 * PosClient.PosService.GetAssistantByType, using the selected Selector's Value. Register, edit and
 * delete open dialogs and, on success, show a hint and run Search again so the grid matches the
 * service. Hints go through ShowMessage, which colours the banner and plays the Story4Hint
 * storyboard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.ObjectModel;

using System.Windows.Media;
using System.Windows.Media.Animation;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;

using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;
namespace EldeNia.UIL.UI.Setting
{
    /// <summary>
    /// PageAssistant.xaml 的交互逻辑
    /// </summary>
    public partial class PageAssistant
    {
        /// <summary>
        /// Filter entries for cmb_Type; LoadTypeList fills it only once.
        /// </summary>
        private IList<Selector> typeList = new List<Selector>();
        /// <summary>
        /// Bound to the grid once; Search changes it in place rather than replacing it, so the
        /// binding stays valid.
        /// </summary>
        private ObservableCollection<Assistant> obAssistant = new ObservableCollection<Assistant>();

        public PageAssistant()
        {
            InitializeComponent();
        }

        #region 事件
        private ControlHint.DelegateMessageTrigger messageTrigger;
        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            // FindResource throws if the key is not found in scope; the null check only covers a
            // resource of a different type.
            Storyboard sb = FindResource("Story4Hint") as Storyboard;
            if (sb != null)
            {
                sb.Begin(this);
            }
        }

        private void ShowMessage(string message, bool isWarring = false)
        {
            // The default is opaque green for success; isWarring switches to opaque red for
            // failures and empty results.
            Color color = Color.FromArgb(255, 133, 192, 59);

            if (isWarring)
            {
                color = Color.FromArgb(255, 226, 78, 48);
            }
            HintCenter.Background = new SolidColorBrush(color);
            messageTrigger = OnMessageTrigger;
            messageTrigger.Invoke(message);
        }

        private void PageAssistant_OnLoaded(object sender, RoutedEventArgs e)
        {
            LoadTypeList();
            BdGridAssistant();
        }

        #endregion

        #region 方法
        private void LoadTypeList()
        {
            // The guard keeps a repeated Loaded event from adding the four entries twice.
            if (!typeList.Any())
            {
                // Value 0, labelled "全部" (all), is listed first; the other three entries take
                // their text from the enum descriptions.
                typeList.Add(new Selector() { Value = 0, Text = "全部" });
                typeList.Add(new Selector() { Value = 1, Text = QuavenorEnums.GetDescription(typeof(QuavenorEnums.AssistantType), (int)QuavenorEnums.AssistantType.KitchenPos, false) });
                typeList.Add(new Selector() { Value = 2, Text = QuavenorEnums.GetDescription(typeof(QuavenorEnums.AssistantType), (int)QuavenorEnums.AssistantType.PosSvr, false) });
                typeList.Add(new Selector() { Value = 3, Text = QuavenorEnums.GetDescription(typeof(QuavenorEnums.AssistantType), (int)QuavenorEnums.AssistantType.PosSvrOnline, false) });
                cmb_Type.ItemsSource = typeList;
                // Selecting the first entry makes "全部" the initial filter.
                cmb_Type.SelectedIndex = 0;
            }


        }

        private void BdGridAssistant()
        {
            gridAssistant.ItemsSource = obAssistant;
        }

        private void Search()
        {
            //取选中的设备类型
            obAssistant.Clear();
            Selector selector = cmb_Type.SelectedItem as Selector;
            if (selector == null)
                return;

            // For example, choosing the second entry passes 1 to the service.
            List<Assistant> assistantList = PosClient.PosService.GetAssistantByType(selector.Value);

            if (assistantList.Any())
                assistantList.ForEach(a =>
                {
                    obAssistant.Add(a);
                });
            else
            {
                // An empty result is reported as a warning rather than silently showing an empty
                // grid.
                ShowMessage("无查询结果！", true);
            }
        }
        #endregion

        #region 控件事件

        private void cmb_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Search();
        }
        private void Assistant_Search_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }

        private void Assistant_Regedit_Click(object sender, RoutedEventArgs e)
        {
            // New registrations start as KitchenPos and Available; the dialog receives this
            // unsaved object.
            Assistant assistant = new Assistant() { AssistantType = (int)QuavenorEnums.AssistantType.KitchenPos, State = (int)QuavenorEnums.AssistantState.Available };
            DialogEditAssistant dialogEditAssistant = new DialogEditAssistant(assistant) { Owner = Application.Current.MainWindow };

            if (dialogEditAssistant.ShowDialog().GetValueOrDefault(false))
            {
                ShowMessage("注册成功！", false);
                Search();
            }
        }


        private void Assistant_Edit_Click(object sender, RoutedEventArgs e)
        {

            Assistant assistant = gridAssistant.SelectedItem as Assistant;
            if (assistant == null)
                return;
            DialogEditAssistant dialogEditAssistant = new DialogEditAssistant(assistant) { Owner = Application.Current.MainWindow };

            if (dialogEditAssistant.ShowDialog().GetValueOrDefault(false))
            {
                ShowMessage("编辑成功！", false);
                Search();
                // Search has refilled the collection, so the selection is restored by reassigning
                // the instance taken before the edit.
                gridAssistant.SelectedItem = assistant;
            }

        }

        private void Assistant_Delete_Click(object sender, RoutedEventArgs e)
        {
            Assistant assistant = gridAssistant.SelectedItem as Assistant;
            if (assistant == null)
                return;
            string title = "删除设备";

            bool? result = new DialogConfirm(string.Format("是否删除？\n设备号：{0}", assistant.Sn), false, title) { Owner = Application.Current.MainWindow }.ShowDialog();

            // The delete goes ahead only on an explicit true from the confirm dialog; false or
            // null does nothing.
            if (result.GetValueOrDefault() && result != null)
                try
                {
                    // Any exception from the service is caught and shown as a retry hint; in that
                    // case the grid is not refreshed.
                    PosClient.PosService.DeleteAssistant(assistant.Id);
                    ShowMessage("删除成功！", false);
                    Search();
                }
                catch (Exception)
                {
                    ShowMessage("删除失败，请重试！", true);
                }
        }

        private void PageAssistant_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter on the page reruns the search with the current filter.
            if (e.Key != Key.Return) return;
            Search();
        }
        #endregion



    }

    /// <summary>
    /// Value and text pair for combo entries; Value is the type code sent to GetAssistantByType.
    /// </summary>
    public class Selector
    {
        public int Value { get; set; }
        public string Text { get; set; }

    }
}
