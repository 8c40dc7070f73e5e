/*
 * A WPF dialog that collects a handover shift (date, shift type, start and end time, handover
 * employee) and turns it into StartTime, EndTime and TransferEmployee. On load it fills the date
 * picker, then the hour, minute and day-offset lists, then the shift list, then the employee list.
 * Choosing the custom shift shows the manual time panel and refills it from the clock and the last
 * handover end. The print button runs CheckData, which validates the choices and writes the three
 * public fields before the dialog result is set to true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;
using Quavenor.Contracts.Entry;

namespace EldeNia.UIL.UI.Transfer
{
    /// <summary>
    /// DialogTransferHighPrint.xaml 的交互逻辑
    /// </summary>
    public partial class DialogTransferHighPrint : BaseDialog
    {
        #region 提示

        private ControlHint.DelegateMessageTrigger messageTrigger;

        /// <summary>
        /// Shows a validation message by putting it in the hint control's title and playing the
        /// Story4Hint storyboard, if that resource exists.
        /// </summary>
        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            (this.FindResource("Story4Hint") as Storyboard)?.Begin(this);
        }

        private void ShowMessage(string message, bool isWarring = false)
        {
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }
        #endregion

        /// <summary>
        /// StartTime, EndTime and TransferEmployee are written only by CheckData, so the caller
        /// should read them after the dialog returns true.
        /// </summary>
        public DateTime StartTime;
        public DateTime EndTime;
        public Employee TransferEmployee;

        /// <summary>
        /// 上次交接班结束时间
        /// </summary>
        DateTime lastDate;

        public DialogTransferHighPrint()
        {
            InitializeComponent();
            this.Loaded += DialogTransferHighPrint_Loaded;
        }

        /// <summary>
        /// Without this constructor lastDate stays DateTime.MinValue, so the custom start time
        /// defaults to 00:00.
        /// </summary>
        public DialogTransferHighPrint(DateTime lastDate) : this()
        {
            this.lastDate = lastDate;
        }

        void DialogTransferHighPrint_Loaded(object sender, RoutedEventArgs e)
        {
            LoadDate();
        }

        /// <summary>
        /// 加载日期时间
        /// </summary>
        private void LoadDate()
        {
            // LoadTransferTime must run before LoadTransferType, because LoadTransferType may call
            // InitTransferTime, which selects items in the hour and minute lists.
            LoadTransferDate();
            LoadTransferTime();
            LoadTransferType();
            LoadTransfer();
        }

        /// <summary>
        /// 默认当前时间
        /// </summary>
        private void LoadTransferDate()
        {
            dpStartDate.SelectedDate = DateTime.Now.Date;
        }

        /// <summary>
        /// 加载班次类型
        /// </summary>
        private void LoadTransferType()
        {
            var list = new List<BusinessHours>();
            list.AddRange(PosClient.BusinessHoursList);
            // The custom entry uses Id 0, which is how the selection handler and CheckData
            // recognise it.
            list.Add(new BusinessHours() { Name = "自定义", Id = 0 });//加自定义
            cbTransferStartType.ItemsSource = list;
            cbTransferStartType.SelectedIndex = 0;
            // The handler is attached after the initial selection, so selecting index 0 here does
            // not toggle the time panel.
            cbTransferStartType.SelectionChanged += cbTransferStartType_SelectionChanged;
            //如果只有1个自定义，则默认显示
            if (list.Count.Equals(1))
            {
                TransferTimePanel.Visibility = Visibility.Visible;
                InitTransferTime();
            }
        }

        /// <summary>
        /// 当选择班次时联动结束时间
        /// </summary>
        void cbTransferStartType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var businessHours = cbTransferStartType.SelectedItem as BusinessHours;
            if (businessHours != null)
            {
                // Example: picking the custom entry shows the panel and resets the end time to now
                // and the start time to the last handover end; picking a configured shift hides
                // the panel.
                var isCustom = businessHours.Id.Equals(0);
                TransferTimePanel.Visibility = isCustom ? Visibility.Visible : Visibility.Collapsed;
                if (isCustom) InitTransferTime();
            }
        }

        /// <summary>
        /// 加载时间
        /// </summary>
        private void LoadTransferTime()
        {
            //时间 0-23
            List<int> list = new List<int>();
            for (int i = 0; i < 24; i++)
            {
                list.Add(i);
            }
            cbEndHourTime.ItemsSource = cbStartHourTime.ItemsSource = list;

            //分钟 0-59
            list = new List<int>();
            for (int i = 0; i < 60; i++)
            {
                list.Add(i);
            }
            cbEndMinsTime.ItemsSource = cbStartMinsTime.ItemsSource = list;

            //次日 0-1
            List<KeyValuePair<int, string>> items = new[]
            {
                new KeyValuePair<int, string>(0, "同日"),
                new KeyValuePair<int, string>(1, "次日")
            }.Select(b => b).ToList();
            cbTransferDayType.ItemsSource = items;
            cbTransferDayType.SelectedIndex = 0;

            InitTransferTime();
        }

        /// <summary>
        /// 初始化班次时间
        /// </summary>
        private void InitTransferTime()
        {
            var now = DateTime.Now;
            cbEndHourTime.SelectedItem = now.Hour;
            cbEndMinsTime.SelectedItem = now.Minute;

            // The start time is taken from the end of the previous handover, so a new shift
            // continues from where the last one stopped.
            cbStartHourTime.SelectedItem = lastDate.Hour;
            cbStartMinsTime.SelectedItem = lastDate.Minute;
        }

        /// <summary>
        /// 加载交接人
        /// </summary>
        private void LoadTransfer()
        {
            var list = PosClient.PosService.GetEmployeeList().Where(e => e.IsCashRegister).ToList();
            // The entry with Id 0 stands for all employees and sits first, so index 0 is the
            // fallback when the logged-in user is not a cash-register employee.
            list.Insert(0, new Employee { Name = "所有", Id = 0 });
            cbTransfer.ItemsSource = list;
            
            var employee = list.FirstOrDefault(e => e.Id.Equals(PosClient.LoginedEmployee.Id));
            if (employee == null)
            {
                if (list.Any()) cbTransfer.SelectedIndex = 0;
            }
            else
            {
                cbTransfer.SelectedItem = employee;
            }
        }

        /// <summary>
        /// 检查数据
        /// </summary>
        private bool CheckData()
        {
            var date = dpStartDate.SelectedDate;
            if (!date.HasValue)
            {
                ShowMessage("请选择时间！");
                return false;
            }
            var businessHours = cbTransferStartType.SelectedItem as BusinessHours;
            if (businessHours == null)
            {
                ShowMessage("请选择班次！");
                return false;
            }
            try
            {
                if (businessHours.Id.Equals(0))  //自定义
                {
                    // An unselected list falls back to a default text, so the start defaults to
                    // 00:00 and the end defaults to 23:59.
                    var startHour = cbStartHourTime.SelectedItem ?? "00";
                    var startMins = cbStartMinsTime.SelectedItem ?? "00";
                    StartTime = Convert.ToDateTime(string.Format("{0} {1}:{2}:00", date.GetValueOrDefault().ToString("yyyy-MM-dd"), startHour, startMins));

                    var daysAfter = cbTransferDayType.SelectedValue ?? 0;
                    var endHour = cbEndHourTime.SelectedItem ?? "23";
                    var endMins = cbEndMinsTime.SelectedItem ?? "59";
                    // The end second is 59, so the chosen minute is fully covered. Example: start
                    // 22:30, day type 1 and end 2:15 give an EndTime of 02:15:59 on the day after
                    // the selected date.
                    EndTime = Convert.ToDateTime(string.Format("{0} {1}:{2}:59", date.GetValueOrDefault().AddDays(Convert.ToInt32(daysAfter)).ToString("yyyy-MM-dd"), endHour, endMins));
                }
                else
                {
                    // Configured shifts take their start and end text from BusinessHours and
                    // append seconds. The end date is shifted by DaysAfter for shifts that run
                    // past midnight.
                    StartTime = Convert.ToDateTime(string.Format("{0} {1}:00", date.GetValueOrDefault().ToString("yyyy-MM-dd"), businessHours.StartTime));
                    EndTime = Convert.ToDateTime(string.Format("{0} {1}:00", date.GetValueOrDefault().AddDays(businessHours.DaysAfter).ToString("yyyy-MM-dd"), businessHours.EndTime));
                }
            }
            catch (Exception)
            {
                // Any parse or conversion failure in building either time ends up here.
                ShowMessage("班次时间错误！");
                return false;
            }

            TransferEmployee = cbTransfer.SelectedItem as Employee;
            if (TransferEmployee == null)
            {
                ShowMessage("请选择交接人！");
                return false;
            }
            return true;

        }


        private void ButtonPrint_OnClick(object sender, RoutedEventArgs e)
        {
            // The dialog result is set only when validation has passed, so a failed check leaves
            // the dialog open with the hint shown.
            if (!CheckData()) return;

            DialogResult = true;
        }

        private void ButtonCannel_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
