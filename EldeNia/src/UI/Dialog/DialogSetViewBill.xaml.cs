/*
 * Dialog that collects a bill's table name, guest count and memo, either when a table is opened
 * (with or without a booking) or when an existing bill is edited. Each constructor copies its
 * source object into the public and private fields. The Loaded handler then writes those fields
 * into the controls, fills the taste list and shows the optional panels. On confirmation,
 * ReLoadData reads the edited text back into the public fields so the caller can use them once
 * DialogResult is true. Hints are shown through the Story4Hint storyboard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI.Order;
using EldeNia.UIL.UI.UC;
using EldeNia.UIL.Custom;


namespace EldeNia.UIL.UI.Dialog
{
    /// <summary>
    /// DialogSetViewBill.xaml 的交互逻辑
    /// </summary>
    public partial class DialogSetViewBill : BaseDialog
    {
        /// <summary>
        /// Reassigned to OnMessageTrigger on every MessageInfoShow call, and then invoked with the
        /// message.
        /// </summary>
        private ControlHint.DelegateMessageTrigger messageTrigger;
        public int BillCustomer, BillTableId;
        public string BillMemo, BillTableName;
        /// <summary>
        /// Set only by the ViewTable constructor; when true, the copy-dishes check box is shown.
        /// </summary>
        private bool isConnect;
        /// <summary>
        /// Non-zero only when built from an existing ViewBill; it controls whether the id suffix is
        /// added to the table name and stripped from it again.
        /// </summary>
        private int billId;
        private float billMinimumConsumption;
        private bool minimumType;
        /// <summary>
        /// Starts as true and is changed only by the copy-dishes check box.
        /// </summary>
        public bool AllowCopyDish = true;

        public DialogSetViewBill()
        {
            InitializeComponent();
            // The controls are filled on Loaded rather than in the constructor because the
            // overloaded constructors set the fields only after this one returns.
            Loaded += DialogSetViewBill_Loaded;
            KeyDown += DialogSetViewBill_KeyDown;
        }

        private void DialogSetViewBill_Loaded(object sender, RoutedEventArgs e)
        {
            LoadDishBase();
            LoadTaste();
            LoadMiniConsumePanel();
            LoadConnectCopyDishFlag();
            DefaultFocus();
        }

        private void DialogSetViewBill_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter confirms the dialog; the switch below still runs for the same key.
            if (e.Key == Key.Return)
            {
                ButtonSure_OnClick(new object(), new RoutedEventArgs());
            }

            switch (e.Key)
            {
                case Key.Add:
                    // The keypad plus and minus keys step the guest count up or down, and are
                    // marked handled so no character reaches the text box.
                    PageOrderDefault.AutoGropingTextNumber(txtBillCustomer, true);
                    e.Handled = true;
                    break;
                case Key.Subtract:
                    PageOrderDefault.AutoGropingTextNumber(txtBillCustomer, false);
                    e.Handled = true;
                    break;
            }
        }

        public DialogSetViewBill(ViewBill viewBill, string titel)
            : this()
        {
            Title = titel;
            BillTableName = viewBill.TableName;
            BillCustomer = viewBill.CustomerNumber;
            BillMemo = viewBill.Memo;
            billId = viewBill.Id;
            // Only this constructor sets billId, so only an edited bill shows its id after the
            // table name.
            billMinimumConsumption = Convert.ToSingle(viewBill.MinimumConsumption);
        }

        public DialogSetViewBill(ViewTable viewTable, string titel, bool isConnect = false)
            : this()
        {
            Title = titel;
            BillTableName = viewTable.Name;
            // The guest count defaults to the table's seat count.
            BillCustomer = viewTable.MaxSeats;
            BillMemo = "";
            billId = 0;
            billMinimumConsumption = Convert.ToSingle(viewTable.MinimumConsumption);
            minimumType = viewTable.MinimumType;
            this.isConnect = isConnect;
        }
        /// <summary>
        /// 无预订新开台
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="number"></param>
        /// <param name="memo"></param>
        /// <param name="vt"></param>
        public DialogSetViewBill(string tableName, int number, string memo, Quavenor.Contracts.ViewEntry.ViewTable vt)
            : this()
        {
            Title = "新开台";
            BillTableName = tableName;
            BillCustomer = number;
            BillMemo = memo;
            billMinimumConsumption = Convert.ToSingle(vt.MinimumConsumption);
            // Runs inside the constructor, so a missing table name in NORMAL mode shows the
            // pick-a-table hint before the dialog is loaded.
            InitControlVisiable(tableName);
        }

        /// <summary>
        /// 有预订新开台
        /// </summary>
        /// <param name="viewTable"></param>
        /// <param name="title"></param>
        /// <param name="vb"></param>
        public DialogSetViewBill(ViewTable viewTable, string title, ViewBook vb)
            : this()
        {
            Title = title;
            BillTableName = viewTable.Name;
            BillCustomer = viewTable.MaxSeats;
            BillMemo = viewTable.Memo;
            billMinimumConsumption = Convert.ToSingle(viewTable.MinimumConsumption);
            // LoadViewBook may replace BillMemo with the booking memo; LoadDishBase later copies
            // it into the memo box.
            LoadViewBook(vb);
        }

        private void DefaultFocus()
        {
            TextBox focus = txtBillCustomer;
            //当Pos环境下，且不自动流程号，可编辑桌台名称
            if (PageOrderDefault.IsPosEnvironment() && !PosClient.IsAutoSerialNumber)
            {
                focus = txtBillTableName;
                txtBillTableName.IsEnabled = true;
            }

            focus.Focus();
            focus.SelectAll();
        }

        #region 基本信息加载

        private void LoadDishBase()
        {
            // The bill id is appended in full-width brackets only outside the POS environment and
            // only for a non-zero id, for example "A1（1024）". ReLoadData strips the suffix again
            // when it reads this text back.
            txtBillTableName.Text = string.Format("{0}{1}", BillTableName, PageOrderDefault.IsPosEnvironment() || billId.Equals(0) ? null : string.Format("（{0}）", billId));
            txtBillCustomer.Text = BillCustomer.ToString();
            txtBillCustomer.PreviewTextInput += txtBillCustomer_PreviewTextInput;
            txtBillMemo.Text = BillMemo;
            // "#.##" drops trailing zeros, so 12.5 with a per-person minimum shows "12.5元/人". A
            // value of 0 would format as empty, but the panel stays hidden in that case.
            txtBillMiniCosume.Text = string.Format("{0}元{1}", billMinimumConsumption.ToString("#.##"), (minimumType ? "/人" : ""));
        }

        #endregion

        #region MyRegion
        /// <summary>
        /// 1、是否带有最低消费的桌台
        /// 2、开台页面面板加载
        /// </summary>
        private void LoadMiniConsumePanel()
        {
            // The exact float comparison only tells zero apart from non-zero; any non-zero minimum
            // shows the panel.
            if (!billMinimumConsumption.Equals(0f))
            {
                MiniConsumePanle.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 连接桌或且复制已下菜请求
        /// </summary>
        private void LoadConnectCopyDishFlag()
        {
            if (this.isConnect)
            {
                CheckBoxCopyDishAllow.Visibility = Visibility.Visible;
            }
        }

        #endregion

        #region 口味加载、操作

        private void LoadTaste()
        {
            IEnumerable<string> tastes = PosClient.TasteList.Select(t => t.Name);
            var flist = new List<string>();
            foreach (string t in tastes)
            {
                // The check runs before each add, so at most six tastes are listed: when the count
                // reaches 6 the loop stops.
                if (flist.Count > 5)
                {
                    break;
                }
                flist.Add(t);
            }
            ListBoxTaste.ItemsSource = flist;
            ListBoxTaste.SelectionChanged += ListBoxTaste_SelectionChanged;
        }

        private void ListBoxTaste_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectedStr = ListBoxTaste.SelectedItem as string;
            // UnselectAll below raises this event again with no selected item, and this check
            // ignores that second call.
            if (!string.IsNullOrWhiteSpace(selectedStr))
            {
                // The memo is built from the text box, so text typed into txtBillMemo is kept on a
                // toggle.
                var memo = txtBillMemo.Text ?? string.Empty;
                // The memo is treated as comma-separated parts; a taste already present is
                // removed, otherwise it is appended.
                IList<string> memos = memo.Split(',').ToList();
                if (memos.Contains(selectedStr))
                {
                    memos.Remove(selectedStr);
                    // The remaining parts are rejoined through AddToString, starting from a null
                    // seed.
                    string join = memos.Aggregate((string)null, PageOrderDefault.AddToString);
                    memo = join;
                }
                else
                {
                    memo = PageOrderDefault.AddToString(memo, selectedStr);
                } 
                BillMemo = memo;
                txtBillMemo.Text = BillMemo;
                ListBoxTaste.UnselectAll();
            }
        }

        #endregion

        #region 保留实例地方的字段
        private bool ReLoadData()
        {
            try
            {
                // int.Parse throws on empty or out-of-range text. The catch shows the message and
                // returns false, so the dialog stays open.
                BillCustomer = int.Parse(txtBillCustomer.Text.Trim());
                BillMemo = txtBillMemo.Text.Trim();
                var tableName = txtBillTableName.Text.Trim();
                // For example, with billId 1024 the text "A1（1024）" is stored back as "A1".
                var idSuffix = string.Format("（{0}）", billId);
                if (!PageOrderDefault.IsPosEnvironment() && !billId.Equals(0) && tableName.EndsWith(idSuffix))
                {
                    tableName = tableName.Substring(0, tableName.Length - idSuffix.Length);
                }
                BillTableName = tableName;
                return true;
            }
            catch (Exception e)
            {
                MessageInfoShow(e.Message);
                return false;
            }
        }
        #endregion

        #region 加载预定信息
        /// <summary>
        /// Shows the booking panel in booking mode. With a booking it fills in the name, phone and
        /// arrival time; without one it hides those fields and asks whether to open the table by
        /// hand.
        /// </summary>
        private void LoadViewBook(ViewBook vb)
        {
            this.BookControlPanel.Visibility = Visibility.Visible;
            ExchanedBookContorl();
            if (vb != null)
            {
                BillMemo = vb.Memo;
                txtBookName.Text = String.Format("{0} {1}", vb.Name, vb.CustomerGender ? "先生" : "女士");
                txtBookPhone.Text = vb.Phone;
                txtBookTime.Text = vb.ArriveTime.ToString("t");
                // Connected tables are listed only when the booking covers more than one table.
                if (vb.BookTableList.Count() > 1)
                {
                    txtBookConnect.Text = string.Join(",", vb.BookTableList.Select(c => c.TableName));
                }
            }
            else
            {
                txtBookName.Visibility = Visibility.Hidden;
                txtBookPhone.Visibility = Visibility.Hidden;
                txtBookTime.Visibility = Visibility.Hidden;
                txtBookConnect.Text = "预订信息未读取，是否需要人工开台？";
                txtBookConnect.Tag = "";
            }

        }

        /// <summary>
        /// Switches between the booking information and the digit keyboard. When the keyboard is
        /// shown, focus is put back on the default input box.
        /// </summary>
        private void ExchanedBookContorl(bool visiableBooked = true)
        {
            this.BookInfo.Visibility = visiableBooked ? Visibility.Visible : Visibility.Collapsed;
            this.DigitKeyboard.Visibility = visiableBooked ? Visibility.Collapsed : Visibility.Visible;
            if (!visiableBooked)
            {
                DefaultFocus();
            }
        }
        #endregion

        #region 预订信息转换方式控件方法
        private void RadioButtonBook_OnChecked(object sender, RoutedEventArgs e)
        {
            ExchanedBookContorl();
        }

        private void RadioButtonDigit_OnChecked(object sender, RoutedEventArgs e)
        {
            ExchanedBookContorl(false);
        }

        #endregion

        private void CheckBoxCopyDishAllow_OnClick(object sender, RoutedEventArgs e)
        {
            this.AllowCopyDish = this.CheckBoxCopyDishAllow.IsChecked ?? false;
        }

        private void txtBillCustomer_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            int count;
            // The typed text is accepted only if appending it to the current text still parses as
            // an int, so "12" + "a" and a lone "-" are both rejected.
            e.Handled = !int.TryParse(txtBillCustomer.Text + e.Text, out count);
        }

        private void ButtonCannel_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void ButtonSure_OnClick(object sender, RoutedEventArgs e)
        {
            // The table check runs before the parse so that an empty table name in NORMAL mode
            // stops the dialog before any field is overwritten.
            if (!CheckSelectTable()) return;
            if (!ReLoadData()) return;
            DialogResult = true;
        }

        /// <summary>
        /// 检查是否选择桌台
        /// </summary>
        /// <returns></returns>
        private bool CheckSelectTable()
        {
            // Outside NORMAL mode a table name is not required.
            if (!PosClient.QuaveNorMode.Equals("NORMAL")) return true;
            if (string.IsNullOrWhiteSpace(txtBillTableName.Text.Trim()))
            {
                MessageInfoShow("桌台不能为空！");
                return false;
            }
            return true;
        }

        private void BtnChangeTable_OnClick(object sender, RoutedEventArgs e)
        {
            if (!PosClient.QuaveNorMode.Equals("NORMAL")) return;
            // Picks a table in a child dialog. On success, its name, id and minimum consumption
            // replace the current values.
            var dialogChoosedTable = new DialogChoosedTable((ViewBill)null, "选择桌台", true, false) { Owner = Application.Current.MainWindow };
            var result = dialogChoosedTable.ShowDialog();
            // GetValueOrDefault is true only for a non-null true result.
            if (result.GetValueOrDefault() && result.HasValue)
            {
                txtBillTableName.Text = dialogChoosedTable.SelectTable.Name;
                BillTableName = dialogChoosedTable.SelectTable.Name;
                BillTableId = dialogChoosedTable.SelectTable.Id;
                billMinimumConsumption = Convert.ToSingle(dialogChoosedTable.SelectTable.MinimumConsumption);
            }
        }

        private void InitControlVisiable(string tableName)
        {
            // The change-table button appears only in NORMAL mode when no table name was given.
            if (PosClient.QuaveNorMode.Equals("NORMAL"))
            {
                if (string.IsNullOrWhiteSpace(tableName))
                {
                    btnChangeTable.Visibility = Visibility.Visible;
                    MessageInfoShow("请选择桌台！");
                }
                else
                {
                    btnChangeTable.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                btnChangeTable.Visibility = Visibility.Hidden;
            }
        }
        #region hint
        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            var sb = FindResource("Story4Hint") as Storyboard;
            if (sb != null) sb.Begin(this);
        }

        private void MessageInfoShow(string message)
        {
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }
        #endregion

        /// <summary>
        /// Acts as a toggle: if the on-screen keyboard is open it is closed; otherwise a full
        /// keyboard opens at the bottom with a close button and a left offset of -5.
        /// </summary>
        private void KeyboradTool()
        {
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
                return;
            }
            var Left = -5.0;

            var ShowCloseButton = true;

            KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, ShowCloseButton, false, Left, 0, false);
        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }
    }
}
