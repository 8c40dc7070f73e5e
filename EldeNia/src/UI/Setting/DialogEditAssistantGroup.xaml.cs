/*
 * Dialog that creates a new AssistantGroup (Id 0) or edits a JSON-made copy of an existing one, so
 * the caller's object stays untouched unless the save succeeds. On load it fills the type combo
 * box with the current serial port names followed by the ComConstType enum names, and hands the
 * working object to the "AssistantData" ObjectDataProvider so the markup bindings edit it. Saving,
 * by button or Enter, reads that object back, copies the trimmed title and the selected type,
 * validates, checks name uniqueness and then inserts or updates through PosClient.PosService
 * before closing with DialogResult true.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using EldeNia.UIL.UI.Dialog;
using Quavenor.Contracts.Entry;
using Quavenor.Common;
using static Quavenor.Contracts.QuavenorEnums;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.Setting
{
    /// <summary>
    /// DialogEditAssistantGroup.xaml 的交互逻辑
    /// </summary>
    public partial class DialogEditAssistantGroup : BaseDialog
    {
        public ObjectDataProvider AssistantProvider;
        /// <summary>
        /// Working object: the caller's own instance for a new group, otherwise a copy; after an
        /// insert it holds the object returned by the service, and callers can read it through this
        /// public field.
        /// </summary>
        public AssistantGroup currentAssistantGroup;
        /// <summary>
        /// Value numbers run on from the port entries into the enum entries, starting at 1; with
        /// ports COM1 and COM3, those get 1 and 2 and the first enum name gets 3.
        /// </summary>
        IList<Selector> TypeList = new List<Selector>();
        /// <summary>
        /// Stays null for a new group, so the uniqueness check in btn_Regedit_Click always runs for
        /// new groups.
        /// </summary>
        private string originTitle;
        private ControlHint.DelegateMessageTrigger messageTrigger;

        public DialogEditAssistantGroup(AssistantGroup assistantGroup)
        {
            InitializeComponent();
            currentAssistantGroup = assistantGroup;

            if (assistantGroup.Id.Equals(0))
            {
                Title = "新组建";
            }
            else
            {
                //利用json的方式来克隆,解决双向绑定数据变化问题
                string json = JsonUtils.Serialize(assistantGroup, "yyyy'-'MM'-'dd' 'HH':'mm':'ss");
                // The same date format is used for both steps so date fields survive the round
                // trip.
                currentAssistantGroup = JsonUtils.Deserialize<AssistantGroup>(json, "yyyy'-'MM'-'dd' 'HH':'mm':'ss");
                originTitle = currentAssistantGroup.Title;
            }
        }

        private void EditAssistant_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The type list must be built first because its initial selection reads ComType from
            // currentAssistantGroup.
            LoadTypeList();
            LoadObjectData();
        }

        public void LoadTypeList()
        {
            string[] portList = SerialPort.GetPortNames();
            var value = 1;
            for (int i = 0; i < portList.Length; i++)
            {
                var currentPortName = portList[i];
                TypeList.Add(new Selector
                {
                    Value = value++,
                    Text = currentPortName
                });
            }

            //取到串口类型
            string[] companyList = Enum.GetNames(typeof(ComConstType));
            if (companyList.Any())
            {
                foreach (var item in companyList)
                {
                    TypeList.Add(new Selector
                    {
                        Value = value++,
                        Text = item
                    });
                }
            }
            cmb_type.ItemsSource = TypeList;
            // Selects the entry whose Text matches the stored ComType; for an unknown or empty
            // value it falls back to the first entry.
            cmb_type.SelectedItem = TypeList.FirstOrDefault(t => t.Text == currentAssistantGroup.ComType) ?? TypeList.First();
        }

        private void LoadObjectData()
        {
            AssistantProvider = this.FindResource("AssistantData") as ObjectDataProvider;
            if (AssistantProvider == null)
            {
                return;
            }
            // From here the markup bindings read and write currentAssistantGroup directly.
            AssistantProvider.ObjectInstance = currentAssistantGroup;
        }

        private AssistantGroup GetAssistant()
        {
            AssistantProvider = this.FindResource("AssistantData") as ObjectDataProvider;
            if (AssistantProvider == null)
            {
                return null;
            }
            // Returns the object the bindings have been editing, the one set in LoadObjectData.
            return (AssistantProvider.ObjectInstance as AssistantGroup);
        }

        private bool CheckData()
        {
            // Runs after btn_Regedit_Click has trimmed the title, so a whitespace-only entry is
            // rejected here with a red warning.
            if (string.IsNullOrWhiteSpace(currentAssistantGroup.Title))
            {
                txt_Title.Focus();
                ShowMessage("请输入组/基站名称！", true);
                return false;
            }
            return true;
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            //通过回车，转化为鼠标单击事件
            if (e.Key == Key.Return)
            {
                // Enter takes the same path as the save button; the sender and event arguments are
                // placeholders the handler does not read.
                btn_Regedit_Click(new object(), new RoutedEventArgs());
                e.Handled = true;
            }
        }

        private void btn_Regedit_Click(object sender, RoutedEventArgs e)
        {
            
            currentAssistantGroup = GetAssistant();

            // The textbox value, trimmed, overwrites whatever the binding wrote to Title.
            currentAssistantGroup.Title = txt_Title.Text.Trim();
            if (cmb_type.SelectedIndex >= 0)
            {
                currentAssistantGroup.ComType = ((Selector)cmb_type.SelectedItem).Text;
            }

            if (currentAssistantGroup == null)
            {
                ShowMessage("没有获取到终端数据,请重试！");
                return;
            }

            if (!CheckData())
            {
                return;
            }

            try
            {
                // An unchanged title skips the lookup, so an edited group is not rejected for
                // clashing with its own name.
                if (!currentAssistantGroup.Title.Equals(originTitle))
                {
                    bool isExistsAssistantName = PosClient.PosService.ExistsAssistantGroupName(currentAssistantGroup.Title);
                    if (isExistsAssistantName)
                    {
                        txt_Title.Focus();
                        txt_Title.SelectAll();
                        ShowMessage("输入的组名称已存在！");
                        return;
                    }
                }
                if (currentAssistantGroup.Id == 0)
                {
                    currentAssistantGroup.CreateTime = DateTime.Now;
                    // The returned object replaces the working copy, so the caller sees the
                    // service's version of the new group.
                    currentAssistantGroup = PosClient.PosService.InsertAssistantGroup(currentAssistantGroup);
                }
                else
                {
                    PosClient.PosService.UpdateAssistantGroup(currentAssistantGroup);
                }
                // Setting DialogResult closes the dialog and reports success to the code that
                // showed it.
                DialogResult = true;
            }
            catch (Exception)
            {
                // Any failure in the lookup, insert or update lands here; the dialog stays open so
                // the user can retry.
                ShowMessage("编辑终端数据错误,请重试！");
            }
        }

        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void KeyboradTool()
        {
            // The shared flag makes this a toggle: one click opens the on-screen full keyboard
            // below the dialog, the next closes it.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                double customMarginRight = -10; bool topAlign = true;
                KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, topAlign, false, customMarginRight, 0, false);
            }
        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }

        private void OnMessageTrigger(string message)
        {
            // The text goes on the hint control first, then the "Story4Hint" animation plays it;
            // if that resource is not a Storyboard the text is set without animating.
            HintCenter.Title = message;
            Storyboard sb = FindResource("Story4Hint") as Storyboard;
            if (sb != null)
                sb.Begin(this);
        }
        private void ShowMessage(string message, bool isWarring = false)
        {
            // Green background for ordinary notices, switched to red when isWarring is true.
            Color color = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
                color = Color.FromArgb(255, 226, 78, 48);

            HintCenter.Background = new SolidColorBrush(color);
            // The delegate is invoked right away, so the message is shown synchronously within
            // this call.
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger.Invoke(message);
        }
    }
}
