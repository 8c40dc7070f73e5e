/*
 * Dialog for registering a new terminal or editing an existing one. On load it fills the state,
 * type and group combo boxes, then hands the working Assistant to the "AssistantData"
 * ObjectDataProvider resource. The register button, or the Enter key, reads that object back from
 * the provider and copies the text boxes and combo selections onto it. It then validates the
 * object and inserts or updates it through PosClient.PosService, closing with DialogResult true on
 * success. Failures are reported in a colored hint banner animated by the "Story4Hint" storyboard,
 * and a button toggles an on-screen keyboard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Quavenor.Common;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.Setting
{
    /// <summary>
    ///     添加和编辑终端
    /// </summary>
    public partial class DialogEditAssistant
    {
        /// <summary>
        /// Looked up from the window resources each time it is needed; its ObjectInstance is the
        /// object the form edits.
        /// </summary>
        public System.Windows.Data.ObjectDataProvider AssistantProvider;
        public Assistant currentAssistant;
        /// <summary>
        /// Combo box sources, filled on first load only; each Selector pairs an int Value stored on
        /// the Assistant with its display Text.
        /// </summary>
        private IList<Selector> GroupList = new List<Selector>();
        private ControlHint.DelegateMessageTrigger messageTrigger;
        private IList<Selector> StateList = new List<Selector>();
        private IList<Selector> TypeList = new List<Selector>();

        /// <summary>
        /// An Id of 0 marks a new terminal.
        /// </summary>
        public DialogEditAssistant(Assistant assistant)
        {
            InitializeComponent();
            currentAssistant = assistant;
            if (assistant.Id.Equals(0))
            {
                Title = "新注册";
            }
            else
            {
                // For an existing terminal the dialog edits a copy made by a JSON round trip,
                // using the same date format both ways. The caller's object is therefore not the
                // one changed here, and the serial number is locked because it identifies the
                // terminal.
                var jsonS = JsonUtils.Serialize(assistant, "yyyy'-'MM'-'dd' 'HH':'mm':'ss");
                currentAssistant = JsonUtils.Deserialize<Assistant>(jsonS, "yyyy'-'MM'-'dd' 'HH':'mm':'ss");
                txt_SN.IsEnabled = false;
            }
        }

        /// <summary>
        ///     窗口加载
        /// </summary>
        private void EditAssistant_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The lists are filled before the data object is bound, so the combo boxes already
            // have items when the form data arrives.
            LoadStateList();
            LoadTypeList();
            LoadGroupList();
            LoadObjectData();
        }

        /// <summary>
        ///     状态
        /// </summary>
        private void LoadStateList()
        {
            // The Any() guard keeps a repeated Loaded event from adding the two states a second
            // time.
            if (!StateList.Any())
            {
                StateList.Add(new Selector
                {
                    Value = (int)QuavenorEnums.AssistantState.Use,
                    Text = QuavenorEnums.GetDescription(typeof(QuavenorEnums.AssistantState), (int)QuavenorEnums.AssistantState.Use)
                });
                StateList.Add(new Selector
                {
                    Value = (int)QuavenorEnums.AssistantState.Deactivate,
                    Text = QuavenorEnums.GetDescription(typeof(QuavenorEnums.AssistantState), (int)QuavenorEnums.AssistantState.Deactivate)
                });
                cmb_state.ItemsSource = StateList;
            }
        }

        /// <summary>
        ///     类型
        /// </summary>
        private void LoadTypeList()
        {
            if (!TypeList.Any())
            {
                TypeList.Add(new Selector
                {
                    Value = (int)QuavenorEnums.AssistantType.General,
                    Text =
                        QuavenorEnums.GetDescription(typeof(QuavenorEnums.AssistantType), (int)QuavenorEnums.AssistantType.General)
                });
                TypeList.Add(new Selector
                {
                    Value = (int)QuavenorEnums.AssistantType.Middle,
                    Text =
                        QuavenorEnums.GetDescription(typeof(QuavenorEnums.AssistantType), (int)QuavenorEnums.AssistantType.Middle)
                });
                TypeList.Add(new Selector
                {
                    Value = (int)QuavenorEnums.AssistantType.Higher,
                    Text = QuavenorEnums.GetDescription(typeof(QuavenorEnums.AssistantType), (int)QuavenorEnums.AssistantType.Higher)
                });
                cmb_type.ItemsSource = TypeList;
            }
        }

        /// <summary>
        /// 客手分组
        /// </summary>
        private void LoadGroupList()
        {
            if (!GroupList.Any())
            {
                // Group entries come from the service on each first fill; the Selector Value is
                // the group Id, which is what gets stored in AssistantGroup.
                var dbModelList = PosClient.PosService.GetAllAssistantGroup(); //获取客手组全部数据
                foreach (var dbModel in dbModelList)
                {
                    GroupList.Add(new Selector { Value = dbModel.Id, Text = dbModel.Title });
                }
                cmb_group.ItemsSource = GroupList;
            }
        }

        /// <summary>
        ///     加载表单数据
        /// </summary>
        private void LoadObjectData()
        {
            // If the resource is missing or is not an ObjectDataProvider, nothing is bound and the
            // form stays empty.
            AssistantProvider = FindResource("AssistantData") as System.Windows.Data.ObjectDataProvider;
            if (AssistantProvider == null)
            {
                return;
            }
            AssistantProvider.ObjectInstance = currentAssistant;
        }

        /// <summary>
        ///     取得表单数据
        /// </summary>
        private Assistant GetAssistant()
        {
            // Returns null when the provider resource cannot be found.
            AssistantProvider = FindResource("AssistantData") as System.Windows.Data.ObjectDataProvider;
            if (AssistantProvider == null)
            {
                return null;
            }
            return AssistantProvider.ObjectInstance as Assistant;
        }

        /// <summary>
        ///     检查非有效
        /// </summary>
        private bool CheckData()
        {
            // The serial number is required and is checked first, so only one message shows at a
            // time.
            if (string.IsNullOrWhiteSpace(currentAssistant.Sn))
            {
                txt_SN.Focus();
                ShowMessage("请输入终端编码！", true);
                return false;
            }
            if (!string.IsNullOrWhiteSpace(currentAssistant.Ip))
            {
                var regex =
                    new Regex(
                        @"^(?:(?:[1-9]?[0-9]|1[0-9]{2}|2(?:[0-4][0-9]|5[0-5]))\.){3}(?:[1-9]?[0-9]|1[0-9]{2}|2(?:[0-4][0-9]|5[0-5]))$");
                if (!regex.IsMatch(currentAssistant.Ip))
                {
                    txt_IP.Focus();
                    txt_IP.SelectAll();
                    ShowMessage("请输入正确的IP信息！", true);
                    return false;
                }
            }
            return true;
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same path as the register button; marking it handled stops the key
            // from going on to other handlers.
            if (e.Key == Key.Return)
                //client组合键，操作完成按键Enter。
            {
                btn_Regedit_Click(new object(), new RoutedEventArgs());
                e.Handled = true;
            }
        }

        //注册
        private void btn_Regedit_Click(object sender, RoutedEventArgs e)
        {
            // The form object is read back from the provider, and the trimmed text box values
            // overwrite its Ip and Sn.
            currentAssistant = GetAssistant();
            currentAssistant.Ip = txt_IP.Text.Trim();
            currentAssistant.Sn = txt_SN.Text.Trim();

            // A selection is copied only when it is past the first entry in its list; otherwise
            // the object keeps the value it already holds.
            if (cmb_state.SelectedIndex > 0)
                currentAssistant.State = ((Selector)cmb_state.SelectedItem).Value;
            if (cmb_group.SelectedIndex > 0)
                currentAssistant.AssistantGroup = ((Selector)cmb_group.SelectedItem).Value;
            if (cmb_type.SelectedIndex > 0)
                currentAssistant.AssistantType = ((Selector)cmb_type.SelectedItem).Value;

            if (currentAssistant == null)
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
                // For a new terminal, a serial number that already exists is rejected before
                // insertion. The creation time is stamped locally, and the object returned by the
                // insert replaces the working copy.
                if (currentAssistant.Id == 0)
                {
                    var existAssistant = PosClient.PosService.CheckAssistantBySn(currentAssistant.Sn);
                    if (existAssistant)
                    {
                        txt_SN.Focus();
                        txt_SN.SelectAll();
                        ShowMessage("输入的终端编码已存在！");
                        return;
                    }
                    currentAssistant.CreateTime = DateTime.Now;
                    currentAssistant = PosClient.PosService.InsertAssistant(currentAssistant);
                }
                else
                {
                    PosClient.PosService.UpdateAssistant(currentAssistant);
                }
                // Setting DialogResult closes the dialog and reports success to the caller.
                DialogResult = true;
            }
            catch (Exception)
            {
                // Any service error leaves the dialog open so the user can retry.
                ShowMessage("编辑终端数据错误,请重试！");
            }
        }

        //取消
        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        /// <summary>
        ///     键盘
        /// </summary>
        private void KeyboradTool()
        {
            // Toggles the on-screen keyboard: it closes it if open, otherwise it opens a full
            // keyboard docked below this window with a horizontal offset of -10 and the window
            // locked.
            if (Custom.KeyboardUtils.isKeyboardOpen)
            {
                Custom.KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                const double x = -10;
                const bool lockWindow = true;
                Custom.KeyboardUtils.StartKeyboardHelper(this, Custom.KeyboardUtils.EnumConfiguration.FullKeyboard,
                                                         Custom.KeyboardUtils.EnumDirection.Bottom, lockWindow, false, x,
                                                         0, false);
            }
        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }

        #region 提示

        /// <summary>
        /// Puts the text in the HintCenter banner and plays the hint storyboard if that resource
        /// exists.
        /// </summary>
        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            var story4Show = FindResource("Story4Hint") as System.Windows.Media.Animation.Storyboard;
            if (story4Show != null)
                story4Show.Begin(this);
        }

        private void ShowMessage(string message, bool isWarring = false)
        {
            // Green is used for ordinary notices and red for warnings, such as validation
            // failures.
            Color color = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
                color = Color.FromArgb(255, 226, 78, 48);
            HintCenter.Background = new SolidColorBrush(color);
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }

        #endregion
    }
}
