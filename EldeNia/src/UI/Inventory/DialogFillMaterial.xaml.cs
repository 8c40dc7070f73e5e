/*
 * Collects a quantity for one material, plus a price, warehouse, urgency flag and memo depending
 * on the mode, and hands the values back through public fields. The constructor flags choose the
 * mode; the Loaded handler shows the matching panels and, for a return that is not a purchase,
 * fills the warehouse list from the service. The confirm button and the Return key both run
 * CheckData, which fills the fields. On a validation failure it shows a red hint and keeps the
 * dialog open, so callers should read the fields only after a true DialogResult.
 */
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.UC;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace EldeNia.UIL.UI.Inventory
{
    /// <summary>
    /// DialogFillMaterial.xaml 的交互逻辑
    /// </summary>
    public partial class DialogFillMaterial : Dialog.BaseDialog
    {
        /// <summary>
        /// 操作数
        /// </summary>
        public float Number;
        public string Memo;
        public bool IsUrgent;
        /// <summary>
        /// Price comes from txtPrice in return or purchase mode; otherwise it is the material's
        /// CostPrice cast to float.
        /// </summary>
        public float Price;
        /// <summary>
        /// 仓库Id
        /// </summary>
        public int WharehouseId;
        /// <summary>
        /// 仓库名称
        /// </summary>
        public string WarehouseName;

        //记录库存数量
        public decimal StockQuantity;

        /// <summary>
        /// Supplies the name and unit shown on load, and the CostPrice and StockQuantity copied out
        /// by CheckData.
        /// </summary>
        private Material currentMaterial;

        /// <summary>
        /// Only controls whether the urgent checkbox is shown.
        /// </summary>
        private bool isRequestion;

        private bool isReturn;

        private bool isPur;

        private string message = string.Empty;

        public DialogFillMaterial(Material material, bool isRequestion = false, bool isReturn = false, bool isPur = false)
        {
            InitializeComponent();
            this.currentMaterial = material;
            this.isRequestion = isRequestion;
            this.isReturn = isReturn;
            this.isPur = isPur;
            MathKeyBoard.Content = new UC.UCNumberKeyboard(this, 0, true);
            /*********页面事件*********/
            this.KeyDown += new KeyEventHandler(DialogFillMaterial_KeyDown);
            this.Loaded += DialogFillMaterial_Loaded;
        }

        private void DialogFillMaterial_Loaded(object sender, RoutedEventArgs e)
        {
            tbMaterialName.Text = currentMaterial.Name;
            tbUnit.Text = currentMaterial.StockUnit;
            if (isRequestion)
            {
                cbUrgent.Visibility = Visibility.Visible;
            }
            // A return that is also a purchase skips this branch and goes only through the isPur
            // branch, so no warehouse list is loaded and the memo panel keeps its default
            // visibility.
            if (isReturn && !isPur)
            {
                SpMemo.Visibility = Visibility.Collapsed;
                SpPrice.Visibility = Visibility.Visible;
                SpWh.Visibility = Visibility.Visible;
                BindWH();
            }
            if (isPur)
            {
                SpPrice.Visibility = Visibility.Visible;
            }
            // Focus goes to the quantity box so typed or keypad input lands there first.
            txtNumber.Focus();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a dialog opened with ShowDialog and returns this value
            // to the caller.
            this.DialogResult = false;
        }

        private void btnEnter_Click(object sender, RoutedEventArgs e)
        {
            if (!CheckData())
            {
                return;
            }
           
            this.DialogResult = true;
        }

        /// <summary>
        /// enter事件
        /// </summary>
        void DialogFillMaterial_KeyDown(object sender, KeyEventArgs e)
        {
            //回车键
            if (e.Key == Key.Return)
            {
                // When the confirm button is hidden, Return cancels the dialog instead of
                // confirming it; the handler ignores the sender and event arguments it is given.
                if (btnEnter.IsVisible)
                {
                    btnEnter_Click(new object(), new RoutedEventArgs());
                }
                else
                {
                    this.DialogResult = false;
                }
            }
        }

        private void BindWH()
        {
            try
            {
                //先加载仓库
                int branchId = PosClient.CurrentBranch.Id;
                // A null result becomes an empty list, so nothing is selected and CheckData later
                // asks the user to choose a warehouse; an exception leaves the combo unbound, with
                // the same outcome.
                var list = PosClient.PosService.Inventory_GetWarehouseByBranchId(out message, branchId);
                if (list == null)
                {
                    list = new List<Warehouse>();
                }
                cbWH.ItemsSource = list;
                cbWH.DisplayMemberPath = "Name";
                // Because SelectedValuePath is Id, CheckData can parse SelectedValue into
                // WharehouseId.
                cbWH.SelectedValuePath = "Id";
                if (list.Count > 0)
                {
                    cbWH.SelectedIndex = 0;
                }
            }
            catch (Exception e)
            {
                var error = "加载仓库错误。";
                Quavenor.Common.LogHelper.Error(error + e.ToString());
            }
        }

        /// <summary>
        /// 检查数据
        /// </summary>
        public bool CheckData()
        {
            if (txtNumber.Text.Trim() == "")
            {
                ShowInfoMessage("请填写数量！", true);
                return false;
            }

            // Parsing uses the current culture, so with a dot separator "12.5" gives 12.5; the out
            // parameter overwrites Number even when parsing fails.
            if (!float.TryParse(txtNumber.Text, out Number))
            {
                ShowInfoMessage("数量填写有误！", true);
                return false;
            }

            // Return mode needs a price, and a warehouse unless it is also a purchase;
            // purchase-only mode needs just a price; every other mode falls back to the cost
            // price.
            if (isReturn)
            {
                if (!float.TryParse(txtPrice.Text, out Price))
                {
                    ShowInfoMessage("价格填写有误！", true);
                    return false;
                }

                if (!isPur)
                {
                    // Convert.ToString turns a null selection into an empty string, which fails to
                    // parse and triggers the warning.
                    if (!int.TryParse(Convert.ToString(cbWH.SelectedValue), out WharehouseId))
                    {
                        ShowInfoMessage("请选择仓库！", true);
                        return false;
                    }
                    try
                    {
                        // If the selected item is not a Warehouse, the resulting exception is
                        // caught and WarehouseName keeps its earlier value.
                        WarehouseName = (cbWH.SelectedItem as Warehouse).Name;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else if (!isReturn && isPur)
            {
                if (!float.TryParse(txtPrice.Text, out Price))
                {
                    ShowInfoMessage("价格填写有误！", true);
                    return false;
                }
            }
            else
            {
                Price = (float)currentMaterial.CostPrice;
            }

            // Memo is read even when its panel is hidden, and IsUrgent treats an indeterminate
            // (null) checkbox as false.
            Memo = txtMemo.Text;
            StockQuantity = currentMaterial.StockQuantity;
            IsUrgent = Convert.ToBoolean(cbUrgent.IsChecked);
            return true;
        }

        /// <summary>
        /// 键盘
        /// </summary>
        private void KeyboradTool()
        {
            // Toggles the on-screen keyboard: it closes it if open, otherwise opens a full
            // keyboard docked at the bottom with a -10 offset.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                //调整键盘位置
                double keyPoint_1 = -10;
                bool keyBottom_1 = true;
                KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, keyBottom_1, false, keyPoint_1, 0, false);
            }
        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }

        #region Hint
        /// <summary>
        /// 信息回调
        /// </summary>
        /// <param name="message"></param>
        private void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            // The hint text is set first, then the Story4Hint animation plays if the resource is
            // found.
            Storyboard storyboardHint = this.FindResource("Story4Hint") as Storyboard;
            if (storyboardHint != null)
            {
                storyboardHint.Begin(this);
            }
        }
        private void ShowInfoMessage(string message, bool isWarring = false)
        {
            // The hint is green by default and red for warnings; every call in this class passes
            // true.
            Color color = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                color = Color.FromArgb(255, 226, 78, 48);
            }
            HintCenter.Background = new SolidColorBrush(color);
            // The delegate is rebuilt on each call and invoked at once, so this amounts to a
            // direct synchronous call to OnMessageTrigger.
            messageTrigger = new UC.ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger.Invoke(message);
        }
        private UC.ControlHint.DelegateMessageTrigger messageTrigger;
        #endregion
    }
}
