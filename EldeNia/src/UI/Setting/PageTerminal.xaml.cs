/*
 * A settings page that swaps assistant sub-pages in a frame and hosts a data-generation panel.
 * When the page loads, the panel is hidden unless the current branch allows it. Otherwise a combo
 * box is filled with an "all" mode and a "custom" mode, and a list is filled by reflection with
 * the string values of AppConfig.WxDataType's public static fields. The create button gathers
 * either every listed type or the types the user picked and hands them to a modal
 * DialogDataProcess. The view button asks WxSettingHelper to open a separate window and reports
 * failure in the hint banner.
 */
using Quavenor.Common;
using Quavenor.Contracts;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using UserControl = System.Windows.Controls.UserControl;

namespace EldeNia.UIL.UI.Setting
{   
    public partial class PageTerminal : Page
    {
        #region CenterDisplayBox

        /// <summary>
        /// Recreated on every ShowMessage call and used only to invoke OnMessageTrigger.
        /// </summary>
        private ControlHint.DelegateMessageTrigger messageTrigger = null;

        private void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            // FindResource throws on a missing key; the null check only covers a resource that is
            // not a Storyboard.
            Storyboard story = this.FindResource("Story4Hint") as Storyboard;
            if (story != null)
            {
                story.Begin(this);
            }
        }

        private void ShowMessage(string message, bool isWarring = false)
        {
            Color backgroudColor = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                backgroudColor = Color.FromArgb(255, 226, 78, 48);
            }
            this.HintCenter.Background = new SolidColorBrush(backgroudColor);
            this.messageTrigger = new ControlHint.DelegateMessageTrigger(this.OnMessageTrigger);
            this.messageTrigger(message);
        }
        #endregion
        public PageTerminal()
        {
            InitializeComponent();
            this.Loaded += PageTerminal_Loaded;
        }

        void PageTerminal_Loaded(object sender, RoutedEventArgs e)
        {
            LoadWxDataType();

            // The frame starts on a new PageAssistant each time the page loads.
            this.FrameAssistant.Content = new PageAssistant();
        }

        #region 助理
        private void RbAssistant_OnChecked(object sender, RoutedEventArgs e)
        {
            // Each check builds a new page instance, so the state of the previous sub-page is
            // dropped.
            this.FrameAssistant.Content = new PageAssistant();
        }

        private void RbAssistantGroup_OnChecked(object sender, RoutedEventArgs e)
        {
            this.FrameAssistant.Content = new PageAssistantGroup();
        }
        #endregion

        private void Grid_Click(object sender, MouseButtonEventArgs e)
        {
            // A click anywhere on the grid outside the type list hides it; clicks inside the list
            // keep it open.
            if (!lv_WxDataType.IsMouseOver)
            {
                this.lv_WxDataType.Visibility=Visibility.Collapsed;
            }
        }

        #region 智慧餐厅

        private void LoadWxDataType()
        {
            // A null branch, or one without CanWxProcess, hides the whole panel and leaves the
            // combo and the list empty.
            if (PosClient.CurrentBranch == null || !PosClient.CurrentBranch.CanWxProcess)
            {
                wxManage.Visibility=Visibility.Collapsed;
                return;
            }

            // Index 0 is the "all" mode and index 1 the "custom" mode. The handlers compare these
            // exact strings, so the texts must stay identical in all three places.
            IList<string> types = new List<string>();
            types.Add("全部数据");
            types.Add("自定义数据");

            this.cb_WxType.ItemsSource = types;
            this.cb_WxType.SelectedIndex = 0;
            // Subscribed after SelectedIndex is set, so the initial selection does not run the
            // handler.
            this.cb_WxType.SelectionChanged += cmb_WxType_SelectionChanged;

            IList<string> dataTypes = new List<string>();
            Type classType = typeof(AppConfig.WxDataType);
            // Only fields pass the MemberType check below. Their values are read with classType as
            // the target, which is ignored for static fields.
            MemberInfo[] infos = classType.GetMembers(BindingFlags.Static | BindingFlags.Public | BindingFlags.GetField);
            foreach (MemberInfo info in infos)
            {
                if (info.MemberType == MemberTypes.Field)
                {
                    string value = classType.GetField(info.Name).GetValue(classType) as string;
                    // Fields whose values are not strings, or are blank, are skipped, so only
                    // non-empty string values become list entries.
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        dataTypes.Add(value);
                    }
                }
            }
            // The create handler casts this List<string> back from ItemsSource in "all" mode.
            this.lv_WxDataType.ItemsSource = dataTypes;
        }

        void cmb_WxType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string selectedItem = this.cb_WxType.SelectedItem as string;
            if (selectedItem == "自定义数据")
            {
                this.lv_WxDataType.Visibility = Visibility.Visible;
            }
            else
            {
                // Leaving "custom" mode also clears the selection, so earlier picks are not reused
                // when the mode is chosen again.
                this.lv_WxDataType.Visibility = Visibility.Collapsed;
                this.lv_WxDataType.UnselectAll();
            }
        }

        /// <summary>
        /// 创建数据
        /// </summary>
        private void btnWxDataCreate_OnClick(object sender, RoutedEventArgs e)
        {
            string selectedItem = this.cb_WxType.SelectedItem as string;
            // A null selection, as when the panel was never filled, makes the button do nothing.
            if (string.IsNullOrWhiteSpace(selectedItem)) return;

            IList<string> selectedTypes = new List<string>();
            if (selectedItem == "全部数据")
            {
                List<string> allTypes =  this.lv_WxDataType.ItemsSource as List<string>;
                // In "all" mode every listed type is used regardless of selection. An empty list
                // returns without any message.
                if (allTypes == null || !allTypes.Any()) return;
                allTypes.ForEach(selectedTypes.Add);
            }
            else
            {
                var selectedTypeValues = this.lv_WxDataType.SelectedItems;
                if (selectedTypeValues == null || selectedTypeValues.Count <= 0)
                {
                    // In "custom" mode at least one type must be picked; otherwise a red warning
                    // is shown.
                    ShowMessage("请选择生成数据类型!",true);
                    return;
                }
                foreach (string selectedTypeValue in selectedTypeValues)
                {
                    selectedTypes.Add(selectedTypeValue);
                }
               
                // Resetting to "all" triggers SelectionChanged, which hides the list and clears
                // its selection. selectedTypes is already copied, so it is unaffected.
                this.cb_WxType.SelectedIndex = 0;
            }

            // Shown modally with the main window as owner, so this handler blocks until the dialog
            // closes.
            new DialogDataProcess(selectedTypes) { Owner = Application.Current.MainWindow }.ShowDialog();
        }

        /// <summary>
        /// 查看数据
        /// </summary>
        private void btnWxDataShow_OnClick(object sender, RoutedEventArgs e)
        {
            if (!WxSettingHelper.ShowWxProcessWindow())
            {
                // The failure is shown with isWarring false, so it appears in the green banner.
                ShowMessage("打开管理程序失败，请重试!", false);
                return;
            }
        }
        #endregion
    }
}
