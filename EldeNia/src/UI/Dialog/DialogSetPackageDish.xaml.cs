/*
 * Edits one dish inside a package. The user can change its taste and practice memo and, after an
 * authorization check, swap it for another dish found by search, with the price difference shown
 * and editable. The constructor copies the package dish's name, quantity, price, unit and memo
 * values into fields. On Loaded, LoadData binds the result list and fills the labels,
 * LoadDishMemoData fills the taste and practice pick lists, and the memo box takes focus. Picking
 * a taste or practice toggles it in DishTaste or DishPractice and rewrites txtDishMemo, whose
 * TextChanged handler parses the text back into those two fields. On confirm, ReLoadData settles
 * the memo fields and parses the difference, and the caller reads the public DishTaste,
 * DishPractice, DishDifferPrice and ExchangedDish.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Quavenor.Contracts.Entry;
using static Quavenor.Contracts.QuavenorEnums;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.Order;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.Dialog
{
    /// <summary>
    /// DialogSetPackageDish.xaml 的交互逻辑
    /// </summary>
    public partial class DialogSetPackageDish : BaseDialog
    {
        #region **********变量定义

        private ControlHint.DelegateMessageTrigger messageTrigger;

        /// <summary>
        /// Set only by the parameterized constructor; the parameterless one leaves it null.
        /// </summary>
        public ViewPackageDish CurrentViewPackageDish;
        private string dishName;    //当前套餐内的菜品名称
        private string dishUnit;    //当前套餐内的菜品单位
        private float dishPrice;    //当前套餐内的菜品价格
        /// <summary>
        /// Total quantity, Number times Amount, for example 2 × 3 = 6; a sold-out replacement must
        /// have at least this many remaining.
        /// </summary>
        private float dishNumber;   //当前套餐内的菜品数量

        public string DishTaste;//当前菜品对应的口味做法
        public string DishPractice;//当前菜品对应的口味做法
        public float DishDifferPrice;//当前菜品与对应替换菜品的差价

        /// <summary>
        /// Flipped by ExchangedPackageDish; true while the search and difference panels are shown.
        /// </summary>
        private bool isExchangingFlag = false;//菜品是否正在替换的标识

        /// <summary>
        /// How many 30-pixel rows fit in ListBoxDish; used as the result limit for SearchDish.
        /// </summary>
        private int itemCount;
        /// <summary>
        /// The package dish's original taste and practice options, used to rebuild the pick lists
        /// when an exchange is cancelled.
        /// </summary>
        private string dishSourceTaste;
        private string dishSourcePractice;

        /// <summary>
        /// Null until a dish is picked in exchange mode, and reset to null when exchange mode is
        /// left.
        /// </summary>
        public Dish ExchangedDish;//替换菜品

        /// <summary>
        /// Bound to ListBoxDish in LoadData; SearchDish clears and refills it.
        /// </summary>
        private ObservableCollection<Dish> dishCollection = new ObservableCollection<Dish>();

        #endregion 

        #region **********提示信息

        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            Storyboard storyboard = this.FindResource("Story4Hint") as Storyboard;
            if (storyboard != null)
            {
                storyboard.Begin(this);
            }
        }

        private void MessageInfoShow(string message)
        {
            // Builds a new delegate each call and invokes it at once, so the hint is shown
            // synchronously.
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger.Invoke(message);
        }

        #endregion

        #region **********页面加载

        public DialogSetPackageDish()
        {
            InitializeComponent();
            this.Loaded += DialogSetPackageDish_Loaded;
            // Handled at window level, so Enter pressed in any control, including the memo box,
            // confirms the dialog.
            this.KeyDown += DialogSetPackageDish_KeyDown;
        }

        private void DialogSetPackageDish_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
            LoadDishMemoData(dishSourceTaste, dishSourcePractice);
            DefaultFocus();
        }

        private void DialogSetPackageDish_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                ButtonSure_OnClick(sender, new RoutedEventArgs());
            }
        }

        public DialogSetPackageDish(ViewPackageDish viewPackage, string title, bool showTaste = true)
            : this()
        {
            Title = title;
            CurrentViewPackageDish = viewPackage;
            dishName = CurrentViewPackageDish.Name;
            dishNumber = CurrentViewPackageDish.Number*CurrentViewPackageDish.Amount;
            dishPrice = CurrentViewPackageDish.Price;
            dishUnit = CurrentViewPackageDish.Unit;
            DishTaste = CurrentViewPackageDish.DishTaste;
            DishPractice = CurrentViewPackageDish.DishPractice;
            dishSourceTaste = CurrentViewPackageDish.Taste;
            dishSourcePractice = CurrentViewPackageDish.Practice;
            // Runs after dishNumber is set because it may replace that value when the memo panel
            // is hidden.
            SetDishMemoPanelVisiable(showTaste);
        }

        /// <summary>
        /// 加载数据界面
        /// </summary>
        private void LoadData()
        {
            // ActualHeight is only known after layout, which is why this runs from Loaded; the
            // height is truncated before integer division, so 305 pixels gives 305 / 30 = 10 rows.
            itemCount = (int)ListBoxDish.ActualHeight / 30;

            ListBoxDish.ItemsSource = dishCollection;
            // Attached in code rather than markup; LoadData is only called from the Loaded
            // handler.
            ListBoxDish.SelectionChanged += ListBoxDish_SelectionChanged;

            //设置当前菜品的显示值
            txtDishMemo.Text = string.Format("{0} {1}", DishTaste, DishPractice);
            // Shows the original dish, not a replacement.
            txtDishName.Content = dishName;
            txtDishNumber.Text = dishNumber.ToString();
            txtDishPrice.Text = dishPrice.ToString();
        }

        private void SetDishMemoPanelVisiable(bool showTaste)
        {
            DishMemoPanel.Visibility = showTaste ? Visibility.Visible : Visibility.Collapsed;

            // With the memo panel hidden the quantity is recomputed: Amount 0 gives 0, Number 0
            // gives 1, otherwise Number × Amount, so Number 0 and Amount 3 yields 1.
            if (showTaste == false)
            {
                if (CurrentViewPackageDish.Amount == 0)
                {
                    dishNumber = 0;
                    return;
                }
                dishNumber = CurrentViewPackageDish.Number.Equals(0) ? 1 : CurrentViewPackageDish.Number * CurrentViewPackageDish.Amount;
            }
        }

        #region ********** 菜品选择

        /// <summary>
        /// 选择菜品操作
        /// </summary>
        private void ListBoxDish_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Dish selectedDish = ListBoxDish.SelectedItem as Dish;
            if (selectedDish == null)
            {
                return;
            }

            // A sold-out dish is accepted only when its remaining stock covers the full quantity;
            // needing 6 with 4 remaining shows a hint and keeps the previous ExchangedDish.
            if (selectedDish.IsSoldout && dishNumber > selectedDish.RemainNumber)
            {
                MessageInfoShow("菜品数量不够了！");
                return;
            }

            ExchangedDish = selectedDish;
            txtDishName.Content = ExchangedDish.Name;

            bool reload = true;

            // reload is true so the taste and practice handlers are not attached a second time.
            LoadDishMemoData(ExchangedDish.Taste, ExchangedDish.Approach, reload);
            
            SetDifferPackageDish(selectedDish);

        }

        /// <summary>
        /// 替换菜品之后设置菜品的价格差
        /// </summary>
        private void SetDifferPackageDish(Dish exchangedDish)
        {
            // New price minus the original, for example 18 − 12 = 6; it is negative when the
            // replacement is cheaper. Focus moves to the box so the user can adjust the difference
            // directly.
            DishDifferPrice = exchangedDish.Price - dishPrice;

            txtDishDifferPrice.Text = DishDifferPrice.ToString();
            txtDishDifferPrice.Focus();
            txtDishDifferPrice.SelectAll();
        }



        /// <summary>
        /// Each list starts with the dish's own comma-separated options, followed by every global
        /// taste or practice name, without removing duplicates. The selection handlers are attached
        /// only when reload is false, which is the first call from Loaded.
        /// </summary>
        private void LoadDishMemoData(string dishTaste, string dishPractice, bool reload = false)
        {
            List<string> tastesSource = new List<string>();

            if (!string.IsNullOrWhiteSpace(dishTaste))
            {
                List<string> tas = dishTaste.Split(',').ToList();

                if (tas.Any())
                {
                    tastesSource.AddRange(tas);
                }
            }

            tastesSource.AddRange(PosClient.TasteList.Select(t => t.Name));

            ListBoxTaste.ItemsSource = tastesSource;
            if (!reload)
                ListBoxTaste.SelectionChanged += ListBoxTaste_SelectionChanged;

            List<string> practiceSource = new List<string>();

            if (!string.IsNullOrWhiteSpace(dishPractice))
            {
                List<string> dps = dishPractice.Split(',').ToList();

                if (dps.Any())
                {
                    practiceSource.AddRange(dps);
                }
            }

            practiceSource.AddRange(PosClient.PracticeList.Select(t => t.Name));

            ListBoxPractice.ItemsSource = practiceSource;
            if (!reload)
                ListBoxPractice.SelectionChanged += ListBoxPractice_SelectionChanged;
        }

        private void ListBoxPractice_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // UnselectAll below raises SelectionChanged again with no selected item; the blank
            // check ignores that second call.
            string practice = ListBoxPractice.SelectedItem as string;

            if (!string.IsNullOrWhiteSpace(practice))
            {
                string dpText = DishPractice ?? string.Empty;
                IList<string> dps = dpText.Split(',').ToList();

                // Toggle behaviour: clicking an entry that is already present removes it,
                // otherwise it is appended.
                if (dps.Contains(practice))
                {
                    dps.Remove(practice);

                    // Rejoins the remaining entries by folding them through
                    // PageOrderDefault.AddToString from a null seed.
                    string result = dps.Aggregate((string) null, PageOrderDefault.AddToString);

                    dpText = result;
                }
                else
                {
                    dpText = PageOrderDefault.AddToString(dpText, practice);
                }

                DishPractice = dpText;
                // Writing the memo raises TextChanged, so SubMemo immediately re-splits this text
                // into DishTaste and DishPractice.
                txtDishMemo.Text = string.Format("{0} {1}", DishTaste, DishPractice);
                // Clearing the selection lets the same item be clicked again to toggle it back.
                ListBoxPractice.UnselectAll();
            }
        }

        private void ListBoxTaste_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Mirrors the practice handler for tastes, including the ignored second event raised
            // by UnselectAll.
            string taste = ListBoxTaste.SelectedItem as string;

            if (!string.IsNullOrWhiteSpace(taste))
            {
                string tasteText = DishTaste ?? string.Empty;
                IList<string> tas = tasteText.Split(',').ToList();

                if (tas.Contains(taste))
                {
                    tas.Remove(taste);

                    string result = tas.Aggregate((string)null, PageOrderDefault.AddToString);

                    tasteText = result;
                }
                else
                {
                    tasteText = PageOrderDefault.AddToString(tasteText, taste);
                }

                DishTaste = tasteText;
                txtDishMemo.Text = string.Format("{0} {1}", DishTaste, DishPractice);
                ListBoxTaste.UnselectAll();
            }
        }

        private void txtDishMemo_TextChanged(object sender, TextChangedEventArgs e)
        {
            SubMemo();
        }

        /// <summary>
        /// Text before the first space becomes the taste and the rest becomes the practice.
        /// "spicy,mild less-oil" gives taste "spicy,mild" and practice "less-oil", "A B C" gives
        /// practice "B C", and text without a space is all taste.
        /// </summary>
        private void SubMemo()
        {
            //没有备注的情况
            if (string.IsNullOrEmpty(txtDishMemo.Text.TrimEnd(' ')))
            {
                DishTaste = string.Empty;
                DishPractice = string.Empty;
                return;
            }

            //拆分出做法和口味
            string src = txtDishMemo.Text.TrimEnd(' ');
            if (src.IndexOf(' ') == -1)
            {
                DishTaste = src;
                DishPractice = string.Empty;
                return;
            }
            DishTaste = src.Substring(0, src.IndexOf(' ')).Trim(' ');
            DishPractice = src.Substring(src.IndexOf(' ')).Trim(' ');
        }

        private void DefaultFocus()
        {
            // Puts the caret at the end of the memo so typing appends.
            txtDishMemo.Focus();
            txtDishMemo.ScrollToEnd();
        }

        #endregion

		/// <summary>
		/// Toggles exchange mode. The difference is reset to 0 on every toggle, even when
		/// authorization is refused. Entering requires an employee authorized for ChangeDish;
		/// without one the flag is reverted and nothing else changes. Leaving discards the
		/// replacement and restores the original pick lists, but keeps the memo text.
		/// </summary>
		private void ExchangedPackageDish()
		{
		    isExchangingFlag = !isExchangingFlag;
			DishDifferPrice =0.0f;
			txtDishDifferPrice.Text=DishDifferPrice.ToString();

			//表示点击之前的状态是更改，要判断操作员有没有更改菜品的权限
		    var color = Color.FromArgb(255, 255, 255, 255);
			string title;

		    if (isExchangingFlag)
		    {
		        Employee sysOperator = Authorization.GetAuthorizationEmployee(EnumAuthorization.ChangeDish);
		        if (sysOperator == null)
		        {
		            isExchangingFlag = false;
		            return;
		        }

		        DishSearchPanel.Visibility = Visibility.Visible;
		        txtNameTitle.Text = "替换";
		        title = "取消";

		        if (string.IsNullOrWhiteSpace(txtSearch.Text.Trim()))
		        {
		            // An empty search box is prefilled with the original price as the search code.
		            txtSearch.Text = dishPrice.ToString();
		        }
		        DifferPanel.Visibility = Visibility.Visible;
		        // Both boxes are narrowed to make room for the difference panel, and restored to
		        // 200 when the mode is left.
		        txtDishNumber.Width = txtDishPrice.Width = 120;
		    }
		    else
		    {
				color = Color.FromArgb(255, 133, 192, 59);
				DishSearchPanel.Visibility = Visibility.Collapsed;
		        txtNameTitle.Text = "菜品";
		        title = "更改";
		        txtDishName.Content = dishName;
		        ExchangedDish = null;

		        bool reload = true;
                LoadDishMemoData(dishSourceTaste, dishSourcePractice, reload);

		        DifferPanel.Visibility = Visibility.Collapsed;
				txtDishNumber.Width = txtDishPrice.Width = 200;
		    }

			ButtonDishExchanged.Background =new SolidColorBrush(color);
			ButtonDishExchanged.Content=title;
		}
		#endregion

		#region ********** 菜品类型与搜索
		private void SearchDish(string code)
		{
			// Results replace the previous list. The query uses a category with Id 0, the row
			// limit from LoadData and the deep flag. An empty result leaves the list empty and
			// returns focus to the search box. Each result is cast to Dish, so a non-Dish result
			// throws.
			dishCollection.Clear();

			var dishCategory = new ViewDishCategory { Id = 0 };
		    int top = itemCount;
		    bool deeplyFlag = true;

			var dishs = PageOrderDefault.SearchDishDeeply(dishCategory, code, top, deeplyFlag);

		    if (!dishs.Any())
		    {
		        txtSearch.Focus();
		        txtSearch.SelectAll();
		        return;
		    }

		    dishs.ForEach(d =>
		    {
		        dishCollection.Add((Dish)d);
		    });
		}
		#endregion

		#region********** 重新加载数据
		private bool ReLoadData()
		{
		    // Returns false only when something throws, after showing the exception message, which
		    // keeps the dialog open.
		    try
		    {
		        if (string.IsNullOrWhiteSpace(DishTaste) && string.IsNullOrWhiteSpace(DishPractice))
		        {
		            DishTaste = txtDishMemo.Text;
		        }
		        // When DishPractice is blank, the whole memo text is stored as DishTaste.
		        if (string.IsNullOrWhiteSpace(DishPractice))
		        {
		            DishTaste = txtDishMemo.Text;
		        }

		        if (!string.IsNullOrWhiteSpace(txtDishDifferPrice.Text.Trim()))
		        {
		            // A text that does not parse throws here and is caught below; a blank box
		            // keeps the difference already set.
		            DishDifferPrice = float.Parse(txtDishDifferPrice.Text.Trim());
		        }

		        // A blank memo clears both fields, overriding the fallbacks above.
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
		#endregion

		#region ********** 控件事件

		private void TextSearch_OnHandler(object sender, TextChangedEventArgs e)
		{
			string code = txtSearch.Text.Trim();

			SearchDish(code);
		}

		private void ButtonExchangedPackageDish_OnClick(object sender, RoutedEventArgs e)
		{
			ExchangedPackageDish();
		}

		private void TxtDishDifferPrice_OnPreviewTextInput(object sender, TextCompositionEventArgs e)
		{
			float result = 0.0f;
            TextBox editor = (TextBox)e.Source;
            // Rejects a keystroke if the existing text with the new characters appended would not
            // parse as a float. "12" + "a" is blocked, while "1" + "." gives "1." and is accepted.
            // The check always appends at the end, whatever the caret position.
            e.Handled = !float.TryParse(editor.Text + e.Text, out result);
		}

		private void ButtonCannel_OnClick(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
		}

		private void ButtonSure_OnClick(object sender, RoutedEventArgs e)
		{
			// A false result leaves the dialog open so the user can correct the difference.
			if (!ReLoadData())
			{
				return;
			}
			DialogResult = true;
		}
		#endregion

		#region ********** 触摸屏键盘调用

		private void KeyboradTool()
		{
            // Toggles the on-screen keyboard: an open one is closed, otherwise a full keyboard is
            // docked at the bottom with an offset of -10.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
                return;
            }
            double offset = -10;
            bool isOverride = true;
            KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, isOverride, false, offset);
		}

		private void btnKeyboard_Click(object sender, RoutedEventArgs e)
		{
			KeyboradTool();
		}
		#endregion

	}
}
