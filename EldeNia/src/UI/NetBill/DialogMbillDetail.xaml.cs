/*
 * Shows one online order in a dialog, lets staff swap its dishes, and hands a rebuilt copy back to
 * the caller through public fields. The Mbill constructor fetches the order from
 * PosClient.PosService and copies its dishes into the observable dishes list. On Loaded, FillData
 * binds the header and list, and LoadControlBox picks the buttons from the order state,
 * QuaveNorMode and any bill found on the table. Swaps go through two child dialogs and edit only
 * the dishes list, which Recover rebuilds from currentMbill. The order buttons set orderState and
 * currentMBillState, confirm dish validity, build ConvertedMbill and close with DialogResult true.
 */
#region

using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;
using Quavenor.Contracts;
using static Quavenor.Contracts.QuavenorEnums;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Contracts.Entry;

#endregion

namespace EldeNia.UIL.UI.NetBill
{
    /// <summary>
    /// 详细订单处理入口
    /// </summary>
    public partial class DialogMbillDetail
    {
        #region Init

        /// <summary>
        /// Order as fetched by id. Recover rebuilds the dish list from its DishList, which still
        /// holds the lines that exchanges removed from dishes.
        /// </summary>
        Mbill currentMbill;
        /// <summary>
        /// Read by the caller after the dialog closes: 3 from Discard, or the integer of
        /// EnumCompleted from Prepared, Required and Order.
        /// </summary>
        public int currentMBillState;
        /// <summary>
        /// Set to true only by CheckMBill in NORMAL mode when the table has at least one bill;
        /// currentBill is then the first of those bills.
        /// </summary>
        public bool hasBill = false;
        Bill currentBill;
        /// <summary>
        /// Built only by BuildOrderMbill, which runs only after an order button passes CheckDish;
        /// it stays null after Discard, Close or Escape.
        /// </summary>
        public Mbill ConvertedMbill;
        private ControlHint.DelegateMessageTrigger messageTrigger;

        /// <summary>
        /// Puts the text on the hint control and plays the Story4Hint storyboard; if that resource
        /// is not a Storyboard, only the title changes.
        /// </summary>
        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            var sb = FindResource("Story4Hint") as Storyboard;
            if (sb != null)
                sb.Begin(this);
        }

        /// <summary>
        /// 24*7弹幕效果
        /// </summary>
        /// <param name="message"></param>
        private void ShowInfoMessage(string message, bool isWarring = false)
        {
            // Default hint background; a warning swaps in the second color, so the same hint shows
            // both normal and warning messages.
            Color c = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                c = Color.FromArgb(255, 226, 78, 48);
            }
            HintCenter.Background = new System.Windows.Media.SolidColorBrush(c);
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }

        /// <summary>
        ///  菜品列表
        /// </summary>
        ObservableCollection<MBillDish> dishes = new ObservableCollection<MBillDish>();
        /// <summary>
        /// Starts as Waiting, is overwritten with the found bill's state by CheckMBill, and is set
        /// again by the Prepared, Required and Order buttons.
        /// </summary>
        public EnumBillState orderState = EnumBillState.EnumWaiting;

        /// <summary>
        /// Only wires Loaded; with this constructor currentMbill stays null and FillData
        /// substitutes an empty Mbill.
        /// </summary>
        public DialogMbillDetail()
        {
            InitializeComponent();
            Loaded += DialogMbillDetail_Loaded;
        }

        public DialogMbillDetail(Mbill mbill)
            : this()
        {
            // Only mbill.Id is read; header and dishes come from the service call, not from the
            // passed instance.
            Mbill MBills = PosClient.PosService.MBill_GetMBill(mbill.Id);
            currentMbill = MBills;
            InitDishes(MBills);

        }

        /// <summary>
        /// 获取订单详细菜品
        /// </summary>
        /// <param name="mbill"></param>
        private void InitDishes(Mbill mbill)
        {
            //菜品
            try
            {
                // Each dish is stamped with the order's pay state and source and has IsExchange
                // cleared. A null DishList or other failure stops the loop and shows a warning,
                // leaving whatever was already added.
                foreach (var d in mbill.DishList)
                {
                    d.IsExchange = false;
                    d.PayState = mbill.PayState;
                    d.PaySource = mbill.PaySource;
                    dishes.Add(d);
                }
            }
            catch (Exception ex)
            {
                ShowInfoMessage("加载菜品失败。", true);
            }
        }

        void DialogMbillDetail_Loaded(object sender, RoutedEventArgs e)
        {
            // FillData must run first because LoadControlBox reads currentMbill, which FillData
            // replaces with an empty Mbill when it is null.
            FillData();
            LoadControlBox();
        }

        #endregion

        #region Methods

        private void FillData()
        {
            if (currentMbill == null)
            {
                currentMbill = new Mbill();
            }

            txtState.Content = currentMbill.State.ToString();
            txtTime.Text = currentMbill.CreateTime.ToString("HH:mm");
            txtTable.Text = currentMbill.TableName;
            txtCustomerNumber.Text = currentMbill.Number + "人";
            txtPhone.Text = currentMbill.CustomerPhone;
            // GetAppName only prefixes the id, so appId 12 gives "来自12".
            txtAppId.Text = GetAppName(currentMbill.Appp_AppId);

            txtDishCount.Text = currentMbill.DishCount.ToString();
            txtTotalPrice.Text = currentMbill.TotalPrice.ToString();
            txtPayAmount.Text = currentMbill.PayAmount.ToString();
            // The three pay-amount elements show only for a positive amount; Hidden rather than
            // Collapsed keeps their space in the layout.
            if (currentMbill.PayAmount > 0)
            {
                txtPayAmountTitle.Visibility = Visibility.Visible;
                txtPayAmount.Visibility = Visibility.Visible;
                txtPayAmountUnit.Visibility = Visibility.Visible;
            }
            else
            {
                txtPayAmountTitle.Visibility = Visibility.Hidden;
                txtPayAmount.Visibility = Visibility.Hidden;
                txtPayAmountUnit.Visibility = Visibility.Hidden;
            }
            // Binding the observable collection lets later Add and Remove calls from exchanges
            // update the list without rebinding.
            DishList.ItemsSource = dishes;
        }

        private string GetAppName(int appId)
        {
            string appName = string.Empty;
            try
            {
                appName = "来自" + appId;
            }
            catch (Exception)
            {

            }
            return appName;
        }

        /// <summary>
        /// 加载button栏
        /// </summary>
        private void LoadControlBox()
        {
            // Orders in state 2 or 3 get Discard and Order disabled, and no bill lookup is done
            // for them.
            if (currentMbill.State == 3 || currentMbill.State == 2)
            {
                btnDiscard.IsEnabled = false;
                btnOrder.IsEnabled = false;
            }
            else
            {
                // CheckMBill must run before hasBill and currentBill are read below.
                CheckMBill();


                //=======================有账单或重新下单======================
                if (hasBill)
                {
                    // When an existing bill is in state 2, only Required is made visible; the
                    // other buttons keep their XAML settings.
                    if (currentBill.State == 2)
                    {
                        btnRequired.Visibility = Visibility.Visible;
                    }
                }
                else
                {

                    // Mode strings are compared exactly; any value other than NORMAL or POS leaves
                    // all three buttons as declared in XAML.
                    if (PosClient.QuaveNorMode.Equals("NORMAL"))
                    {
                        btnPrepared.Visibility = Visibility.Visible;
                        btnRequired.Visibility = Visibility.Visible;
                        btnOrder.Visibility = Visibility.Collapsed;
                    }
                    else if (PosClient.QuaveNorMode.Equals("POS"))
                    {
                        btnPrepared.Visibility = Visibility.Collapsed;
                        btnRequired.Visibility = Visibility.Collapsed;
                        btnOrder.Visibility = Visibility.Visible;
                    }
                }
            }

        }

        #endregion

        #region Event Handles

        /// <summary>
        /// ESC退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            Key k = e.Key;
            switch (k)
            {
                case Key.Escape:
                    // Escape closes as a cancel, so the caller sees DialogResult false and
                    // ConvertedMbill is not built.
                    DialogResult = false;
                    break;

            }
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // WPF's DragMove throws unless the left button is down, so the state is checked first.
            if (MouseButtonState.Pressed == e.LeftButton)
            {
                this.DragMove();
            }
        }

        private void EventSetter_OnHandler(object sender, MouseButtonEventArgs e)
        {
            // Exchanging needs an employee authorized for EnumExchangeDish; a null result means no
            // exchange, and nothing changes.
            var authorizationEmployee = Authorization.GetAuthorizationEmployee(EnumAuthorization.EnumExchangeDish);
            if (authorizationEmployee == null)
                return;
            var selectedItem = DishList.SelectedItem as MBillDish;
            // Package lines go to the package dialog and single dishes to the exchange dialog;
            // only one of them runs per click.
            if (selectedItem != null)
            {
                //套菜
                if (selectedItem.IsPackage)
                {
                    ExchangePackage(selectedItem);
                    return;
                }
                //单菜
                ExchangeDish(selectedItem);
            }
        }

        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            ShowInfoMessage("已发送打印机！");
        }

        private void btnDiscard_Click(object sender, RoutedEventArgs e)
        {
            // Discard reports state 3 and closes without building ConvertedMbill.
            currentMBillState = 3;
            DialogResult = true;
        }

        private void btnPrepared_Click(object sender, RoutedEventArgs e)
        {
            // Prepared and Required differ only in orderState (Completed or Waiting); both report
            // currentMBillState as Completed.
            orderState = EnumBillState.EnumCompleted;
            currentMBillState = (int)EnumBillState.EnumCompleted;
            if (CheckDish())
            {
                BuildOrderMbill();
                DialogResult = true;
            }
        }

        private void btnRequired_Click(object sender, RoutedEventArgs e)
        {
            orderState = EnumBillState.EnumWaiting;
            currentMBillState = (int)EnumBillState.EnumCompleted;
            if (CheckDish())
            {
                BuildOrderMbill();
                DialogResult = true;
            }
        }

        private void btnOrder_Click(object sender, RoutedEventArgs e)
        {
            // POS mode forces Waiting; in other modes orderState keeps the value from CheckMBill
            // or the default.
            if (PosClient.QuaveNorMode.Equals("POS"))
            {
                orderState = EnumBillState.EnumWaiting;
            }
            currentMBillState = (int)EnumBillState.EnumCompleted;
            // If the user declines in CheckDish, the dialog stays open, but orderState and
            // currentMBillState are already changed.
            if (CheckDish())
            {
                BuildOrderMbill();
                DialogResult = true;
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void btnRecover_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing and reloading from currentMbill restores the lines removed by exchanges
                // and drops every replacement line, including package swaps.
                dishes.Clear();
                InitDishes(currentMbill);
                DishList.ItemsSource = dishes;
                ShowInfoMessage("订单菜品恢复到换菜前。");
                btnRecover.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                ShowInfoMessage("恢复失败，请关闭窗口，重新点击【详细】。");
            }
        }

        #endregion
        #region MBill Exchange Methods

        /// <summary>
        ///     换菜处理，调出配菜窗口选择配菜
        /// </summary>
        /// <param name="selectBillDish"></param>
        private void ExchangeDish(MBillDish selectBillDish)
        {
            // A single dish is replaced only when the exchange dialog returns true; cancelling
            // leaves the list unchanged.
            var window = new DialogMbillExchage(selectBillDish);
            window.Owner = this;
            bool? result = window.ShowDialog();
            if (result == true)
            {
                var newdish = window.ExchangedDish;
                string tempName = string.Empty;
                double number = 0;
                double price = 0;
                // The selected line is the one replaced.
                var dish = selectBillDish;
                // The flag lands on an object still held in currentMbill.DishList; InitDishes
                // clears it again on Recover.
                dish.IsExchange = true;
                tempName = dish.Name;
                number = dish.Count;
                price = dish.Price;
                dishes.Remove(dish);

                // The replacement keeps the old count and price and takes its id, unit, name and
                // package flag from the chosen dish. For example, 2 of a dish at 18 swapped for
                // another gives 2 of the new dish at 18. State true lets CheckDish accept it.
                var newBillDish = new MBillDish
                {
                    Count = number,
                    DishId = newdish.Id,
                    IsExchange = false,
                    Unit = newdish.Unit,
                    Name = newdish.Name,
                    Price = price,
                    IsPackage = newdish.IsPackage,
                    State = true,
                    PayState = currentMbill.PayState,
                    PaySource = currentMbill.PaySource
                };
                // The new line is appended, so it moves to the end of the list rather than taking
                // the old position.
                dishes.Add(newBillDish);
                ShowInfoMessage(string.Format("{0}替换为{1}。", tempName, newdish.Name));
                btnRecover.Visibility = Visibility.Visible;
            }
        }

        private void ExchangePackage(MBillDish selectBillDish)
        {
            // The package dialog gets the line and its count and returns a whole replacement line,
            // which is swapped in as given.
            var dialog = new DialogMbillPakcageDish(selectBillDish, selectBillDish.Count);
            dialog.Owner = this;
            var result = dialog.ShowDialog();
            if (result == true)
            {
                var exmbilldish = dialog.ExchangeMBillDish;
                var dish = selectBillDish;
                dishes.Remove(dish);
                dishes.Add(exmbilldish);
                btnRecover.Visibility = Visibility.Visible;
            }
        }

        private void BuildOrderMbill()
        {
            // Copies the header fields listed in ToNewMbill, then rebuilds DishList from the
            // current dishes list, so exchanges are carried into the result.
            ConvertedMbill = ToNewMbill(currentMbill);
            ConvertedMbill.DishList = new List<MBillDish>();
            foreach (var item in dishes)
            {
                ConvertedMbill.DishList.Add(ToNewMBillDish(item));
            }
            if (PosClient.QuaveNorMode.Equals("POS"))
            {
                // In POS mode the result is detached from any table by zeroing TableId.
                ConvertedMbill.TableId = 0;
            }
        }

        private Mbill ToNewMbill(Mbill old)
        {
            return new Mbill()
            {
                BillId = old.BillId,
                CreateTime = old.CreateTime,
                CustomerName = old.CustomerName,
                CustomerPhone = old.CustomerPhone,
                DishCount = old.DishCount,
                Id = old.Id,
                Memo = old.Memo,
                ModifyTime = old.ModifyTime,
                Number = old.Number,
                PayAmount = old.PayAmount,
                PaySource = old.PaySource,
                PayState = old.PayState,
                PrintCount = old.PrintCount,
                State = old.State,
                TableId = old.TableId,
                TableName = old.TableName,
                TableZoneId = old.TableZoneId,
                TotalPrice = old.TotalPrice
            };
        }

        /// <summary>
        /// Each copied dish takes its pay state and source from currentMbill, not from the item
        /// being copied.
        /// </summary>
        private MBillDish ToNewMBillDish(MBillDish old)
        {
            return new MBillDish()
            {
                Count = old.Count,
                DishId = old.DishId,
                IsExchange = old.IsExchange,
                Unit = old.Unit,
                Name = old.Name,
                Price = old.Price,
                IsPackage = old.IsPackage,
                State = old.State,
                Memo = old.Memo,
                PackageObj = old.PackageObj,
                 PayState=currentMbill.PayState,
                 PaySource=currentMbill.PaySource
            };
        }

        private void CheckMBill()
        {
            // In NORMAL mode the first bill on the table decides hasBill, currentBill and
            // orderState. POS mode clears hasBill, and other modes leave it as it was.
            if (PosClient.QuaveNorMode == "NORMAL")
            {
                var billList = PosClient.PosService.GetBillListByTableId(currentMbill.TableId);
                if (billList.Any())
                {
                    hasBill = true;
                    currentBill = billList.FirstOrDefault();
                    orderState = (EnumBillState)currentBill.State;
                    return;
                }
            }
            else if(PosClient.QuaveNorMode == "POS")
            {
                hasBill = false;
            }

            
        }

        /// <summary>
        /// Lists the names of dishes whose State is false, for example "A,B", and asks whether to
        /// continue. An empty list or all valid dishes returns true without asking.
        /// </summary>
        private bool CheckDish()
        {
            var dishState = true;
            string unValidDishName = string.Empty;
            foreach (var d in dishes)
            {
                if (!d.State)
                {
                    unValidDishName += d.Name + ",";
                }
            }
            // Drops the comma added after the last name, so "A,B," becomes "A,B".
            unValidDishName = unValidDishName.TrimEnd(',');
            if (!string.IsNullOrEmpty(unValidDishName))
            {
                var dialog = new DialogConfirm(string.Format("菜品:{0}不存在，不加入账单;\n是否继续？", unValidDishName), false, "");
                dialog.Owner = Application.Current.MainWindow;
                dialog.ShowDialog();
                // Only an explicit true from the confirm dialog counts as continue; closing it any
                // other way returns false.
                dishState = dialog.DialogResult == true;
            }
            return dishState;
        }

        #endregion
    }
}
