/*
 * Shows a dialog for one package dish on a bill, where the user sets a quantity and can swap
 * individual dishes inside the package before confirming. The constructor deep-copies the selected
 * bill dish into currentDish, moving each component's Dishes into an observable PackageDishList
 * that the list box binds to once the dialog has loaded. Double-clicking a package item opens
 * DialogSetPackageDish and edits that item in place. Confirming rebuilds ExchangeMBillDish from
 * the edited lists, then checks each nonzero item against the sold-out list for the chosen
 * quantity, and closes with a true result only if none runs short.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.Order;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.NetBill
{
    public partial class DialogMbillPakcageDish : BaseDialog
    {
        /// <summary>
        /// Sets the hint control's title and plays the Story4Hint storyboard on this dialog;
        /// FindResource throws when the key is missing, so the null check only covers a resource of
        /// another type.
        /// </summary>
        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            var sb = FindResource("Story4Hint") as Storyboard;
            if (sb != null) sb.Begin(this);
        }
        private void MessageInfoShow(string message)
        {
            // A new delegate is created on every call and invoked at once, so messageTrigger
            // always points at OnMessageTrigger here.
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger(message);
        }
        private ControlHint.DelegateMessageTrigger messageTrigger;
        //Temp变量
        private MBillDish currentDish;
        /// <summary>
        /// The bill dish passed to the constructor; the dialog edits currentDish, a copy of it,
        /// instead.
        /// </summary>
        private MBillDish srouceMBillDish;
        /// <summary>
        /// 有变化的时候对应的新套餐产生的MBillDish
        /// </summary>
        public MBillDish ExchangeMBillDish;
        private List<MBillPackageDish> BillPackageDishList;
        /// <summary>
        /// Starts at 1, is replaced by the constructor argument, and is overwritten with the parsed
        /// box value when confirm runs the stock check.
        /// </summary>
        public double number = 1;
        private string dishName;
        public double price;
        private string waringMessage;

        /// <summary>
        /// Bound to ListBoxPackageComponent in LoadData, and it holds the very component objects of
        /// currentDish.PackageObj, so edits made through the list reach currentDish.
        /// </summary>
        private ObservableCollection<MBillPackageComponent> viewPackageComponentCollection = new ObservableCollection<MBillPackageComponent>();
        /// <summary>
        /// 记录此套餐对应的品项差异比
        /// </summary>
        private Dictionary<int, float> packageDishDifferPriceDict = new Dictionary<int, float>();

        /// <summary>
        /// 保存要在菜品分铺需要更新后餐厅的服务器菜品状态，白名单制。
        /// </summary>
        public Dictionary<int, float> DictUpdatePackageDishSoldOutNumber = new Dictionary<int, float>();

        public DialogMbillPakcageDish()
        {
            InitializeComponent();
            Loaded += DialogPackageDish_Loaded;
            KeyDown += DialogPackageDish_KeyDown;
        }
        /// <summary>
        /// selectDish must be non-null, since its Name and Price are read directly; if the copy
        /// fails, currentDish is null, and LoadPackageDishDetail and ButtonSure_OnClick both report
        /// that instead of going on.
        /// </summary>
        public DialogMbillPakcageDish(MBillDish selectDish, double number)
            : this()
        {
            srouceMBillDish = selectDish;

            currentDish = ToNewViewMBillDish(selectDish);
            this.dishName = selectDish.Name;
            this.number = number;
            price = selectDish.Price;
        }

        private void DialogPackageDish_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
            LoadPackageDishDetail(currentDish);
            DefaultFocus();
            //重新计算价格
            txtDishNumber_TextChanged(txtDishNumber, null);
            ShowWaringMeesage();
        }

        private void LoadData()
        {
            txtDishName.Text = dishName;
            txtDishNumber.Text = number.ToString();
            // Text is set before TextChanged is attached, so the assignment above does not run the
            // handler; the Loaded handler calls it explicitly instead.
            txtDishNumber.PreviewTextInput += txtDishNumber_PreviewTextInput;
            txtDishNumber.TextChanged += txtDishNumber_TextChanged;

            ListBoxPackageComponent.ItemsSource = viewPackageComponentCollection;
        }

        /// <summary>
        /// 快捷键绑定事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DialogPackageDish_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same path as the OK button without marking the key handled; the
            // switch below still sees the key but matches no case.
            if (e.Key == Key.Enter)
            {
                ButtonSure_OnClick(sender, new RoutedEventArgs());
            }

            switch (e.Key)
            {
                case Key.Add:
                    {
                        // Numeric keypad plus and minus step the quantity through
                        // PageOrderDefault.AutoGropingTextNumber, with true for Add and false for
                        // Subtract, and the key is marked handled.
                        PageOrderDefault.AutoGropingTextNumber(txtDishNumber, true);
                        e.Handled = true;
                    }
                    break;
                case Key.Subtract:
                    {
                        PageOrderDefault.AutoGropingTextNumber(txtDishNumber, false);
                        e.Handled = true;
                    }
                    break;
            }
        }
        /// <summary>
        /// 双击套餐选项框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EventPackageDishDoubleClick_OnHandler(object sender, MouseButtonEventArgs e)
        {
            // The sender's Content is the MBillPackageDish shown, which is the same object held in
            // a PackageDishList of currentDish.
            var item = sender as ContentControl;
            if (item != null)
            {
                var selectPackageDish = item.Content as MBillPackageDish;
                if (selectPackageDish != null)
                {
                    //通过ID获取品项信息
                    var dish = PosClient.ViewDishList.FirstOrDefault(d => d.Id.Equals(selectPackageDish.DishId));
                    // Price stays 0 when the dish id is not found in PosClient.ViewDishList.
                    var price = 0f;
                    if (dish != null)
                    {
                        price = dish.Price;
                    }
                    // Amount goes through Convert.ToInt32, which rounds to the nearest whole
                    // number, halves to even, if Amount holds a fraction.
                    var initialPackageDish = new ViewPackageDish
                    {
                        Id = selectPackageDish.DishId,
                        Unit = selectPackageDish.Unit,
                        Name = selectPackageDish.Name,
                        Amount = Convert.ToInt32(selectPackageDish.Amount),
                        Price = price
                    };
                    var packagedishDialog = new DialogSetPackageDish(initialPackageDish, "套餐品项", false);
                    packagedishDialog.Owner = this;
                    var dialogResult = packagedishDialog.ShowDialog();
                    //如果用户确认了继续处理
                    if (dialogResult ?? false)
                    {
                        // Only Name, DishId and Unit are swapped and the item's Amount is kept;
                        // since the shown object is changed, BuildExchangeMBillDish picks it up on
                        // confirm. The hint appears after any confirmed dialog, even when
                        // ExchangedDish is null.
                        var newDish = packagedishDialog.ExchangedDish;
                        if (newDish != null)
                        {
                            selectPackageDish.Name = newDish.Name;
                            selectPackageDish.DishId = newDish.Id;
                            selectPackageDish.Unit = newDish.Unit;
                        }
                        MessageInfoShow("设置已生效！");
                    }
                }
            }
        }
        private void ButtonCannel_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
        private void ButtonSure_OnClick(object sender, RoutedEventArgs e)
        {
            // currentDish is null only when the copy in the constructor failed.
            if (currentDish == null)
            {
                MessageInfoShow("套餐内容不能为空。");
                return;
            }
            // Built before the check, so ExchangeMBillDish already holds the edits when
            // DialogResult becomes true.
            BuildExchangeMBillDish();
            if (!CheckPackageData())
            {
                return;
            }
            // Setting DialogResult closes a dialog that was opened with ShowDialog.
            DialogResult = true;
        }

        //只能输入数值判断方法 必须加void
        private void txtDishNumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            var txt = (TextBox)sender;
            var result = 0f;
            // For example, an empty box or "abc" fails to parse; the hint is shown and the text
            // selected so the next keystroke replaces it.
            if (!float.TryParse(txt.Text.Trim(), out result))
            {
                MessageInfoShow("输入数值！");
                txt.SelectAll();
                return;
            }
            // A zero quantity becomes 1. Writing Text here raises TextChanged again; it settles
            // because the second pass sees 1 and writes nothing.
            if (result == 0)
            {
                txt.Text = "1";
                txt.SelectAll();
            }
        }

        private void txtDishNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            var result = 0f;
            var txt = (TextBox)e.Source;
            // Tests the current text with the new characters appended at the end, whatever the
            // caret or selection; "12" then "a" gives "12a", which fails to parse, so the key is
            // dropped.
            e.Handled = !float.TryParse(txt.Text + e.Text, out result);
        }

        /// <summary>
        /// 根据所选套餐信息左侧套餐部分
        /// </summary>
        /// <param name="selectDish"></param>
        private void LoadPackageDishDetail(MBillDish selectDish)
        {
            if (selectDish == null)
            {
                MessageInfoShow("套餐内容不能为空。");
                return;
            }
            viewPackageComponentCollection.Clear();
            // Clears, then adds the same component objects rather than copies, so edits in the
            // list change currentDish.
            foreach (var dishPack in selectDish.PackageObj)
            {
                viewPackageComponentCollection.Add(dishPack);
            }
        }
        /// <summary>
        /// 显示警告信息
        /// </summary>
        private void ShowWaringMeesage()
        {
            // A hint appears only when waringMessage has visible text; null, empty or whitespace
            // shows nothing.
            var exitsWaringMessage = !string.IsNullOrWhiteSpace(waringMessage);
            if (exitsWaringMessage)
            {
                MessageInfoShow(waringMessage);
            }
        }

        private void DefaultFocus()
        {
            txtDishNumber.Focus();
            txtDishNumber.SelectAll();
        }
        /// <summary>
        /// 校验套餐数量
        /// </summary>
        /// <returns></returns>
        private bool CheckPackageData()
        {
            try
            {
                // float.Parse throws on bad text, and the catch turns that into a hint and false;
                // number keeps the parsed value even if the stock check later fails.
                number = float.Parse(txtDishNumber.Text.Trim());
                // Reset to an empty list on each check and not filled here.
                BillPackageDishList = new List<MBillPackageDish>();
                var isOutOfStock = false;
                var sb = new StringBuilder();
                foreach (var item in viewPackageComponentCollection)
                {
                    foreach (var packageDish in item.PackageDishList)
                    {
                        // Zero-amount items need no stock and are skipped.
                        if (packageDish.Amount.Equals(0)) continue;
                        // Only items found in PosClient.DishSoldoutList are limited; any other
                        // item passes.
                        var soldOutDish = PosClient.DishSoldoutList.FirstOrDefault(d => d.Id.Equals(packageDish.DishId));
                        //如果此套餐品项估清
                        if (soldOutDish != null)
                        {
                            // Quantity 3 with Amount 2 needs 6; with RemainNumber 5 the item
                            // fails, and with 6 it passes, since only a greater need counts.
                            var realCount = number * packageDish.Amount;
                            //需要的大于剩余的
                            if (realCount > soldOutDish.RemainNumber)
                            {
                                isOutOfStock = true;
                                sb.AppendFormat("[{0}]需求{1} 剩余{2},不可用", packageDish.Name, realCount, soldOutDish.RemainNumber);
                                sb.AppendLine();
                            }
                        }
                    }
                }
                // All shortages are collected first, then one message dialog lists them together.
                if (isOutOfStock)
                {
                    DialogMessage.DialogMessageHelper("估清提示", sb.ToString());
                    return false;
                }
                return true;
            }
            catch (Exception exp)
            {
                MessageInfoShow(exp.Message);
                return false;
            }
        }
        /// <summary>
        /// 生成新的的MbillDish对象【不应该是MBILL】
        /// </summary>
        /// <param name="old"></param>
        /// <returns></returns>
        private MBillDish BuildMBillDish(MBillDish old)
        {
            // Copies only these fields; PackageObj and anything not listed is not copied, so
            // callers attach the package components themselves.
            return new MBillDish
            {
                DishId = old.DishId,
                Count = old.Count,
                IsExchange = old.IsExchange,
                IsPackage = old.IsPackage,
                Memo = old.Memo,
                Name = old.Name,
                PaySource = old.PaySource,
                PayState = old.PayState,
                Price = old.Price,
                Unit = old.Unit,
                State = old.State
            };
        }
        /// <summary>
        /// Copies only Id and Name; the caller attaches the dish list.
        /// </summary>
        private MBillPackageComponent BuildMBillPackageComponent(MBillPackageComponent component)
        {
            return new MBillPackageComponent { Id = component.Id, Name = component.Name };
        }
        private MBillPackageDish BuildMBillPackageDish(MBillPackageDish packageDish)
        {
            return new MBillPackageDish
            {
                Amount = packageDish.Amount,
                DishId = packageDish.DishId,
                Name = packageDish.Name,
                Unit = packageDish.Unit
            };
        }
        /// <summary>
        /// Same deep copy as ToNewViewMBillDish, but it fills Dishes instead of PackageDishList; on
        /// any exception it shows a hint and returns null.
        /// </summary>
        private MBillDish ToNewMBillDish(MBillDish old)
        {
            try
            {
                var newMbillDish = BuildMBillDish(old);
                newMbillDish.PackageObj = new List<MBillPackageComponent>();
                foreach (var component in old.PackageObj)
                {
                    var viewPackageComponent = BuildMBillPackageComponent(component);
                    viewPackageComponent.Dishes = new List<MBillPackageDish>();
                    foreach (var packageDish in component.Dishes)
                    {
                        var viewPackageDish = BuildMBillPackageDish(packageDish);

                        viewPackageComponent.Dishes.Add(viewPackageDish);
                    }
                    newMbillDish.PackageObj.Add(viewPackageComponent);
                }
                return newMbillDish;
            }
            catch
            {
                MessageInfoShow("处理套餐内容错误。");
                return null;
            }
        }

        /// <summary>
        /// Reads each source component's Dishes and puts copies into PackageDishList, the
        /// collection the view binds and edits; Dishes is not copied. A null PackageObj or Dishes
        /// throws inside the try, so the result is null and a hint is shown.
        /// </summary>
        private MBillDish ToNewViewMBillDish(MBillDish old)
        {
            try
            {
                var newMbillDish = BuildMBillDish(old);
                newMbillDish.PackageObj = new List<MBillPackageComponent>();
                foreach (var component in old.PackageObj)
                {
                    var viewPackageComponent = BuildMBillPackageComponent(component);
                    viewPackageComponent.PackageDishList=new ObservableCollection<MBillPackageDish>();
                    foreach (var packageDish in component.Dishes)
                    {
                        var viewPackageDish = BuildMBillPackageDish(packageDish);
                        
                        viewPackageComponent.PackageDishList.Add(viewPackageDish);
                    }
                    newMbillDish.PackageObj.Add(viewPackageComponent);
                }
                return newMbillDish;
            }
            catch
            {
                MessageInfoShow("处理套餐内容错误。");
                return null;
            }
        }
        private void BuildExchangeMBillDish()
        {
            // Rebuilt from PackageDishList, the edited view list, back into Dishes, so swapped
            // dishes carry over. This runs on every confirm attempt with a loaded package, including ones the stock
            // check then rejects.
            ExchangeMBillDish = BuildMBillDish(currentDish);
            ExchangeMBillDish.PackageObj = new List<MBillPackageComponent>();
            // Walks currentDish, not srouceMBillDish, and leaves currentDish unchanged; each
            // confirm replaces ExchangeMBillDish with a fresh copy.
            foreach (var component in currentDish.PackageObj)
            {
                var viewPackageComponent = BuildMBillPackageComponent(component);
                viewPackageComponent.Dishes = new List<MBillPackageDish>();
                foreach (var packageDish in component.PackageDishList)
                {
                    var viewPackageDish = BuildMBillPackageDish(packageDish);

                    viewPackageComponent.Dishes.Add(viewPackageDish);
                }
                ExchangeMBillDish.PackageObj.Add(viewPackageComponent);
            }
        }
        /// <summary>
        /// 弹出键盘
        /// </summary>
        private void KeyboradTool()
        {
            // Toggles the on-screen keyboard: closes it if KeyboardUtils reports it open,
            // otherwise starts a full keyboard at the bottom of this dialog, using the offset and
            // flag held in the locals.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                var _bottomOffsetHelper = -10d;
                bool _isFocusedEventNeeded = true;
                KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, _isFocusedEventNeeded, false, _bottomOffsetHelper, 0, false);
            }
        }

        /// <summary>
        /// Button handler that forwards to KeyboradTool.
        /// </summary>
        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }
    }
}
