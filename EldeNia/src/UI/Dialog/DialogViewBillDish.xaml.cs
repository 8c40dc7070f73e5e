/*
 * Edits one dish's quantity, price and taste/practice memo in a modal dialog, filled either from
 * an existing bill line or from a menu dish. Each constructor overload sets a mode flag, and the
 * Loaded handler uses it to choose which source fills the shared fields. Those fields are then
 * copied into the text boxes and the input handlers are attached. Picking items in the list boxes
 * toggles entries in the taste and practice strings that form the memo. Confirming parses the
 * boxes back into the public Dish* fields, which the caller reads once DialogResult is true.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.Order;
using EldeNia.UIL.UI.UC;

#endregion

namespace EldeNia.UIL.UI.Dialog
{
    /// <summary>
    ///     Interaction logic for DialogViewBillDish.xaml
    /// </summary>
    public partial class DialogViewBillDish : BaseDialog
    {
        
        #region Member Variables

        private ControlHint.DelegateMessageTrigger messageTrigger;

        /// <summary>
        /// Default quantity; both data constructors overwrite it with the passed number.
        /// </summary>
        private float currentNumber = 1;
        /// <summary>
        /// The public Dish* fields are the dialog's result and are final only after
        /// ButtonSure_OnClick validates and sets DialogResult to true.
        /// </summary>
        public float DishNumber;
        public float DishPrice;
        public string DishTaste;
        public string DishPractice;
        /// <summary>
        /// Starts true and changes only through the print checkbox, which only the menu-dish
        /// constructor makes visible.
        /// </summary>
        public bool DishIsPrint = true;

        /// <summary>
        /// 1 loads from a bill line and 2 from a menu dish; with the parameterless constructor it
        /// stays 0, so LoadData fills nothing and shows the defaults.
        /// </summary>
        private int checkFlag;

        private ViewBillDish currentViewBillDish;

        private Dish selectDish;
        /// <summary>
        /// Null means there is no upper limit on the quantity.
        /// </summary>
        private float? dishRemainNumber = null;

        /// <summary>
        /// Set only by the bill-line constructor; in menu-dish mode it stays 0, so the limit is the
        /// remaining number alone.
        /// </summary>
        private float sourceNumber;

        private string waringMessage;

        private string dishName = null;
        private bool isCustomPrice = false;

        #endregion

        #region Constructors

        public DialogViewBillDish()
        {
            InitializeComponent();
            Loaded += DialogViewBillDish_Loaded;
            KeyDown += DialogViewBillDish_KeyDown;
        }

        private void DialogViewBillDish_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData(checkFlag);
        }

        void DialogViewBillDish_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // ButtonSure is hidden for bill lines whose State is neither 0 nor 1, so Return
                // then closes the dialog as cancelled.
                if (ButtonSure.IsVisible)
                {
                    // The switch below still runs for Return, but it has no case for that key.
                    ButtonSure_OnClick(new object(), new RoutedEventArgs());
                }
                else
                    DialogResult = false;
            }
            switch (e.Key)
            {
                case Key.Add:
                    // Numeric keypad + and - step the quantity; setting Handled keeps the sign
                    // character out of the text box.
                    PageOrderDefault.AutoGropingTextNumber(txtDishNumber, true);
                    e.Handled = true;
                    break;
                case Key.Subtract:
                    PageOrderDefault.AutoGropingTextNumber(txtDishNumber, false);
                    e.Handled = true;
                    break;
            }
        }

        public DialogViewBillDish(ViewBillDish viewBillDish, string title, float number, float? remainNumber)
            : this()
        {
            Title = title;
            currentViewBillDish = viewBillDish;
            checkFlag = 1;
            dishRemainNumber = remainNumber;
            currentNumber = number;
            sourceNumber = number;
        }

        public DialogViewBillDish(Dish dish, string title, float number, float? remainNumber, string waringMessage = null)
            : this()
        {
            Title = title;
            selectDish = dish;
            checkFlag = 2;
            dishRemainNumber = remainNumber;
            currentNumber = number;
            CheckBoxAllowPrint.Visibility = Visibility.Visible;
            this.waringMessage = waringMessage;
        }

        #endregion

        #region Data Load

        /// <summary>
        /// Order matters: the source load fills the fields, LoadDishBase copies them into the
        /// boxes, then focus is set and any warning is shown.
        /// </summary>
        private void LoadData(int checkFlag)
        {
            switch (checkFlag)
            {
                    //ViewBillDish 
                case 1:
                    LoadViewBillDish(currentViewBillDish);
                    break;
                    //Dish
                case 2:
                    LoadDish(selectDish);
                    break;
            }

            LoadDishBase();

            DefaultFocus();

            ShowWaringMeesage();
        }

        private void ShowWaringMeesage()
        {
            if (!string.IsNullOrWhiteSpace(waringMessage))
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
        /// load数据到字段
        /// </summary>
        /// <param name="viewBillDish"></param>
        private void LoadViewBillDish(ViewBillDish viewBillDish)
        {

            dishName = viewBillDish.DishName;
            isCustomPrice = viewBillDish.IsCustomPrice;
            DishNumber = currentNumber;
            DishPrice = viewBillDish.Price;
            DishTaste = viewBillDish.Taste;
            DishPractice = viewBillDish.Practice;

            // Lines in any other state become view-only because the confirm button is hidden.
            if (!viewBillDish.State.Equals(0) && !viewBillDish.State.Equals(1))
            {
                ButtonSure.Visibility = Visibility.Hidden;
            }

            // Package lines show their component dishes instead of the taste and practice pickers.
            if (viewBillDish.IsPackage)
                LoadDishPackageDish(viewBillDish);
            else
                LoadDishMemoSuroce(viewBillDish.DishId);
        }

        /// <summary>
        /// load数据到字段
        /// </summary>
        /// <param name="dish"></param>
        private void LoadDish(Dish dish)
        {
            dishName = dish.Name;
            isCustomPrice = dish.IsCustomPrice;
            DishNumber = currentNumber;
            DishPrice = dish.Price;
            DishTaste = "";
            DishPractice = "";

            // No id is passed; selectDish is already set, so the lookup by id inside is skipped.
            LoadDishMemoSuroce();
        }

        /// <summary>
        /// load数据到textbox
        /// </summary>
        private void LoadDishBase()
        {
            txtDishName.Text = dishName;
            txtDishNumber.Text = DishNumber.ToString();
            txtDishPrice.Text = DishPrice.ToString();
            // Price can be edited only for custom-price dishes, and ReLoadData reads it back only
            // in that case.
            txtDishPrice.IsEnabled = isCustomPrice;
            txtDishNumber.PreviewTextInput += txtDishNumber_PreviewTextInput;
            txtDishPrice.PreviewTextInput += txtDishPrice_PreviewTextInput;
            txtDishNumber.TextChanged += txtDishNumber_TextChanged;
        }

        void txtDishNumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            var textbox = (TextBox) sender;
            // A quantity is capped only when a remaining amount is known; the cap is the remaining
            // amount plus the line's original quantity, which is counted back. Example: remaining
            // 3 and source 2 give a cap of 5, so typing 7 resets the text to 5. Assigning Text
            // raises this event again, but 5 is not above 5, so it stops there.
            if (dishRemainNumber.HasValue)
            {
                float n = 0;
                // Text that does not parse, including an empty box after deleting, shows a hint
                // and selects the text without changing it.
                if (!float.TryParse(textbox.Text.Trim(), out n))
                {
                    MessageInfoShow("输入数值！");
                    textbox.SelectAll();
                    return;
                }
                var isLarge = n > (dishRemainNumber.GetValueOrDefault()+sourceNumber);
                n = isLarge ? dishRemainNumber.GetValueOrDefault() + sourceNumber : n;

                if (isLarge)
                {
                    var message = string.Format("{0} 数量过多！", Title);
                    MessageInfoShow(message);
                    textbox.Text = n.ToString();
                    textbox.SelectAll();
                }
            }
        }

        void txtDishNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            float n = 0;
            // Rejects the keystroke when the text plus the new character would not parse as a
            // float; it checks as if the character were appended at the end, whatever the caret
            // position or selection.
            e.Handled = !float.TryParse(txtDishNumber.Text + e.Text, out n);
        }

        void txtDishPrice_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            float n = 0;
            e.Handled = !float.TryParse(txtDishPrice.Text + e.Text, out n);
        }

        /// <summary>
        /// 加载菜品口味，做法
        /// </summary>
        /// <param name="dishId"></param>
        private void LoadDishMemoSuroce(int dishId = 0)
        {
            DishMemoPanel.Visibility = Visibility.Visible;
            // Taste and practice are joined by a single space; SubMemo later splits the memo text
            // at the first space to recover them.
            txtDishMemo.Text = string.Format("{0} {1}", DishTaste, DishPractice);

            // In bill-line mode the menu dish is found by id; if none matches, selectDish stays
            // null and only the global lists are offered.
            if (null == selectDish) //指定id的菜品
                selectDish = PosClient.ViewDishList.FirstOrDefault(d => d.Id.Equals(dishId));

            //口味允许
            List<string> listTaste = new List<string>();
            if (null != selectDish && !string.IsNullOrWhiteSpace(selectDish.Taste))
            {
                // The dish's own comma-separated options come first, followed by all global
                // options; duplicates are kept.
                List<string> tasteList = selectDish.Taste.Split(',').ToList();
                if (tasteList.Any())
                    listTaste.AddRange(tasteList);
            }
            listTaste.AddRange(PosClient.TasteList.Select(t => t.Name));
            ListBoxTaste.ItemsSource = listTaste;
            ListBoxTaste.SelectionChanged += ListBoxTaste_SelectionChanged;

            //做法允许
            List<string> listApproach = new List<string>();
            if (null != selectDish && !string.IsNullOrWhiteSpace(selectDish.Approach))
            {
                List<string> practiceList = selectDish.Approach.Split(',').ToList();
                if (practiceList.Any())
                    listApproach.AddRange(practiceList);
            }
            listApproach.AddRange(PosClient.PracticeList.Select(t => t.Name));
            ListBoxPractice.ItemsSource = listApproach;
            ListBoxPractice.SelectionChanged += ListBoxPractice_SelectionChanged;
        }

        private void ListBoxPractice_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var item = ListBoxPractice.SelectedItem as string;
            if (!string.IsNullOrWhiteSpace(item))
            {
                // Toggles the clicked item in the comma-separated practice string. Example:
                // "Fried,Mild" with "Fried" clicked leaves ["Mild"], which is folded back with
                // AddToString starting from null; clicking "Hot" instead appends it to the
                // existing string.
                string memo = DishPractice ?? string.Empty;
                IList<string> listMemo = memo.Split(',').ToList();
                if (listMemo.Contains(item))
                {
                    listMemo.Remove(item);
                    memo = listMemo.Aggregate<string, string>(null, PageOrderDefault.AddToString);
                }
                else
                    memo = PageOrderDefault.AddToString(memo, item);
                DishPractice = memo;
                txtDishMemo.Text = string.Format("{0} {1}", DishTaste, DishPractice);
                // Clearing the selection lets the same item be clicked again to toggle it off; the
                // resulting SelectionChanged has a null item and is skipped by the check above.
                ListBoxPractice.UnselectAll();
            }
        }

        private void ListBoxTaste_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var item = ListBoxTaste.SelectedItem as string;
            if (!string.IsNullOrWhiteSpace(item))
            {
                string memo = DishTaste ?? string.Empty;
                IList<string> listMemo = memo.Split(',').ToList();
                if (listMemo.Contains(item))
                {
                    listMemo.Remove(item);
                    // The same toggle as in ListBoxPractice_SelectionChanged, applied to the taste
                    // string.
                    memo = listMemo.Aggregate<string, string>(null, PageOrderDefault.AddToString);
                }
                else
                    memo = PageOrderDefault.AddToString(memo, item);
                DishTaste = memo;
                txtDishMemo.Text = string.Format("{0} {1}", DishTaste, DishPractice);
                ListBoxTaste.UnselectAll();
            }
            
        }

        private void txtDishMemo_TextChanged(object sender, TextChangedEventArgs e)
        {
            SubMemo();
        }

        private void SubMemo()
        {
            // Trailing spaces are trimmed, so a blank memo clears both parts.
            if (string.IsNullOrEmpty(txtDishMemo.Text.TrimEnd(' ')))
            {
                DishTaste = string.Empty;
                DishPractice = string.Empty;
            }
            else
            {
                var sub = txtDishMemo.Text.TrimEnd(' ');
                // With no space, the whole text is the taste. Because only the end is trimmed, "
                // Fried" has its space at index 0, giving taste "" and practice "Fried".
                if (sub.IndexOf(' ') == -1)
                {
                    DishTaste = sub;
                    DishPractice = string.Empty;
                }
                else
                {
                    DishTaste = sub.Substring(0, sub.IndexOf(' ')).Trim(' ');
                    DishPractice = sub.Substring(sub.IndexOf(' ')).Trim(' ');
                }
            }
        }

        private void LoadDishPackageDish(ViewBillDish viewBillDish)
        {
            DishDetailPanel.Visibility = Visibility.Visible;
            if (null != viewBillDish)
            {
                // Uses the package details already carried by the line and fetches them from the
                // service by bill id, dish id and copy code only when the list is null or empty.
                IList<BillPackageDish> list = viewBillDish.BillPackageDishList;
                if (null == list || !list.Any())//套餐明细
                    list = PosClient.PosService.GetBillPackageDishList(viewBillDish.BillId, viewBillDish.DishId, viewBillDish.CopyCode);

                listBoxViewPackageDishDetail.ItemsSource = list;
            }
        }

        #endregion

        private bool ReLoadData()
        {
            try
            {
                // float.Parse throws on invalid text; the catch below shows the message and
                // returns false, so the dialog stays open.
                DishNumber = float.Parse(txtDishNumber.Text.Trim());
                if (DishNumber.Equals(0))
                {
                    MessageInfoShow("数量不能是0！");
                    txtDishNumber.Focus();
                    txtDishNumber.SelectAll();
                    return false;
                }

                if (isCustomPrice)
                    DishPrice = float.Parse(txtDishPrice.Text.Trim());

                if (string.IsNullOrWhiteSpace(DishTaste) && string.IsNullOrWhiteSpace(DishPractice))
                    DishTaste = txtDishMemo.Text;

                // When practice is empty, the whole memo text becomes the taste.
                if (string.IsNullOrWhiteSpace(DishPractice))
                    DishTaste = txtDishMemo.Text;

                // A blank memo clears both parts, overriding the assignments above.
                if (string.IsNullOrWhiteSpace(txtDishMemo.Text.Trim()))
                {
                    DishTaste = string.Empty;
                    DishPractice = string.Empty;
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageInfoShow(ex.Message);
                return false;
            }
        }


        #region  MessageInfo

        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            // The as cast yields null if the resource is not a Storyboard; the hint title is still
            // set, but nothing animates.
            var storyboard = FindResource("Story4Hint") as Storyboard;
            if (null != storyboard)
                storyboard.Begin(this);
        }

        //显示错误信息
        private void MessageInfoShow(string message)
        {
            // Assigning the delegate and invoking it amounts to calling OnMessageTrigger directly.
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }

        #endregion

        //打印开关
        private void CheckBoxAllowPrint_OnClick(object sender, RoutedEventArgs e)
        {
            // A null IsChecked counts as not printing.
            DishIsPrint = CheckBoxAllowPrint.IsChecked ?? false;
        }

        private void ButtonCannel_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void ButtonSure_OnClick(object sender, RoutedEventArgs e)
        {
            // When validation fails the dialog stays open and DialogResult is left unset.
            if (!ReLoadData()) return;
            DialogResult = true;
        }

        // 点餐键盘
        private void KeyboradTool()
        {
            // Works as a toggle: an open on-screen keyboard is closed; otherwise a full keyboard
            // opens below the dialog, locking the interface, with -10 padding.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
                return;
            }

            double padding = -10;
            var enumDirection = KeyboardUtils.EnumDirection.Bottom;
            var enumConfiguration = KeyboardUtils.EnumConfiguration.FullKeyboard;

            bool lockInterface = true;
            KeyboardUtils.StartKeyboardHelper(this, enumConfiguration, enumDirection, lockInterface, false, padding);
        }
        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }
    }
}
