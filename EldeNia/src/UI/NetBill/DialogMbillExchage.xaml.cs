/*
 * Lets the user pick one non-package dish to replace an order line, returning it through
 * ExchangedDish with DialogResult true. The constructor copies the line's name, unit, count and
 * price and seeds the search box with its price. On Loaded, LoadData sizes the result page from
 * the list height and runs the first search, and each later text change searches again. Selecting
 * a dish sets ExchangedDish unless it is sold out with too few left, and OK or Return closes only
 * when a dish is set.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;
using EldeNia.UIL.UI.Order;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Contracts.Entry;

#endregion

namespace EldeNia.UIL.UI.NetBill
{
    /// <summary>
    ///     Interaction logic for DialogMbillExchage.xaml
    /// </summary>
    public partial class DialogMbillExchage
    {
        #region Init
        private ControlHint.DelegateMessageTrigger messageTrigger;

        /// <summary>
        /// Shows the message as the hint title and plays Story4Hint if that resource is a
        /// Storyboard.
        /// </summary>
        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            var sb = FindResource("Story4Hint") as Storyboard;
            if (sb != null)
                sb.Begin(this);
        }

        private void MessageInfoShow(string message)
        {
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }

        public MBillDish CurrentMBillDish;
        string dishName;
        string dishUnit;
        double dishPrice;
        /// <summary>
        /// The count of the line being replaced, compared against a sold-out dish's remaining
        /// number on selection.
        /// </summary>
        double dishNumber;
        private bool isExchangingFlag;

        private ObservableCollection<Dish> dishCollection = new ObservableCollection<Dish>();
        private int itemCount;
        string dishSourceTaste;
        string dishSourcePractice;

        /// <summary>
        /// Stays null until an acceptable selection is made; ButtonSure_OnClick refuses to close
        /// while it is null.
        /// </summary>
        public Dish ExchangedDish;

        public DialogMbillExchage()
        {
            InitializeComponent();
            Loaded += DialogSetPackageDish_Loaded;
            KeyDown += DialogSetPackageDish_KeyDown;
        }

        public DialogMbillExchage(MBillDish mbillDish)
            : this()
        {
            CurrentMBillDish = mbillDish;
            dishName = mbillDish.Name;
            dishUnit = mbillDish.Unit;
            dishNumber = mbillDish.Count;
            dishPrice = mbillDish.Price;
            // The price text becomes the first search code, so a line priced 18 starts by
            // searching "18".
            txtSearch.Text = mbillDish.Price.ToString();
        }

        private void DialogSetPackageDish_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
        }

        #region Methods

        private void LoadData()
        {
            // Rows of 30 pixels that fit the list: the height is truncated before dividing, so
            // 295.5 gives 295 / 30 = 9.
            itemCount = (int)ListBoxDish.ActualHeight / 30;
            ListBoxDish.ItemsSource = dishCollection;
            // The handler is added on each Loaded event, so a window loaded twice would handle
            // each selection twice.
            ListBoxDish.SelectionChanged += ListBoxDish_SelectionChanged;
            SearchDish(txtSearch.Text.Trim());
        }

        #endregion

        void DialogSetPackageDish_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Return runs the same check as the OK button, so it also refuses to close without
                // a chosen dish.
                ButtonSure_OnClick(sender, new RoutedEventArgs());
            }
        }

        void ListBoxDish_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectedDish = ListBoxDish.SelectedItem as Dish;
            if (selectedDish != null)
            {
                // A sold-out dish with too few left is refused, for example 3 needed and 2 left;
                // ExchangedDish is cleared, so OK asks for another pick.
                if (selectedDish.IsSoldout && dishNumber > selectedDish.RemainNumber)
                {
                    ExchangedDish = null;
                    MessageInfoShow(
                        "菜品数量不够了！");
                    return;
                }
                ExchangedDish = selectedDish;
            }
        }
        #endregion
        #region Event Handler


        /// <summary>
        ///     关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonCannel_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        /// <summary>
        ///     确认提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonSure_OnClick(object sender, RoutedEventArgs e)
        {
            if (ExchangedDish == null)
            {
                MessageInfoShow("请选择菜品！");
                return;
            }
            DialogResult = true;
        }


        /// <summary>
        ///     搜索菜品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextSearch_OnHandler(object sender, TextChangedEventArgs e)
        {
            var code = txtSearch.Text.Trim();
            SearchDish(code);
        }

        /// <summary>
        /// 按照编码搜索菜品
        /// </summary>
        /// <param name="code"></param>
        private void SearchDish(string code)
        {
            try
            {
                // The list is cleared first, so a search with no hits leaves it empty and selects
                // the search text for retyping.
                dishCollection.Clear();
                int count = itemCount;
                bool isLocal = true;
                // Searches all categories (Id 0) locally, up to itemCount results; package dishes
                // are filtered out afterwards, so fewer than itemCount may show.
                List<ViewDish> localdish =
                    PageOrderDefault.SearchDishDeeply(new ViewDishCategory { Id = 0 }, code, count, isLocal).Where(d => d.IsPackage == false).ToList();

                if (!localdish.Any())
                {
                    txtSearch.Focus();
                    txtSearch.SelectAll();
                    return;
                }
                localdish.ForEach(d => dishCollection.Add(d));
            }
            catch (Exception ex)
            {

                // Any failure in the search or while filling the list ends in this hint; results
                // already added stay in the list.
                MessageInfoShow("搜索菜品错误。");
            }
        }
        #endregion

        #region 小键盘生成

        private void KeyboradTool()
        {
            // Toggles the on-screen keyboard: an open one is closed, otherwise a full keyboard
            // opens below the window with an offset of -10.
            if (Custom.KeyboardUtils.isKeyboardOpen)
            {
                Custom.KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                double offSet = -10;
                var focus = true;
                Custom.KeyboardUtils.StartKeyboardHelper(this, Custom.KeyboardUtils.EnumConfiguration.FullKeyboard,
                                                         Custom.KeyboardUtils.EnumDirection.Bottom, focus, false, offSet, 0,
                                                         false);
            }
        }
        #endregion

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }

    }
}
