/*
 * Lets the user move dish quantities from a bill's current list into a separate break list and
 * back. It keeps a running selected count and total price in a helper object that is published
 * through an ObjectDataProvider resource. The list constructor stores what ConvertClass.DeepClone
 * returns for the incoming dishes. On Loaded, the two list boxes are bound, the current list is
 * filled from that stored list, and the helper is attached. Entries are matched across the lists
 * by CopyCode, so a quantity is merged into an existing entry or added as a copy. Enter or the
 * confirm button closes with DialogResult true, leaving BreakDishCollection and isNewTable public
 * for the caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Media.Animation;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI.Order;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.Dialog
{
    /// <summary>
    /// DialogBreakViewBill.xaml 的交互逻辑
    /// </summary>
    public partial class DialogBreakViewBill : BaseDialog
    {
        #region 字段
        /// <summary>
        /// 拆单菜品
        /// </summary>
        public ObservableCollection<ViewBillDish> BreakDishCollection = new ObservableCollection<ViewBillDish>();
        /// <summary>
        /// Dishes still left on the bill; bound to ListBoxDish and shrinks as quantities move into
        /// BreakDishCollection.
        /// </summary>
        private ObservableCollection<ViewBillDish> currentViewDishCollection=new ObservableCollection<ViewBillDish>();

        /// <summary>
        /// Holds SelectCount and SelectPrice for the moved dishes; the XAML resource receives this
        /// same instance, so its bindings show what RefershBreakBillHepler changes.
        /// </summary>
        private ViewBreakBillHelper breakBillHelper = new ViewBreakBillHelper();


        private ControlHint.DelegateMessageTrigger messageTrigger;
        #endregion

        #region 属性
        /// <summary>
        /// 新桌
        /// </summary>
        public bool isNewTable = false;
        #endregion

        /// <summary>
        /// Sets the hint title and plays the Story4Hint storyboard only when that resource is
        /// found.
        /// </summary>
        void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            Storyboard storyEntry4 = this.FindResource("Story4Hint") as Storyboard;
            if (storyEntry4 != null) storyEntry4.Begin(this);
        }
        private void MessageInfoShow(string message)
        {
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger(message);
        }

        public DialogBreakViewBill()
        {
            InitializeComponent();
            this.Loaded += DialogBreakViewBill_Loaded;
            this.KeyDown += DialogBreakViewBill_KeyDown;
        }

        /// <summary>
        /// Runs on Loaded rather than in a constructor, because the list constructor sets
        /// originalViewBillDishList only after this() has already run.
        /// </summary>
        void DialogBreakViewBill_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
            LoadTableDish();
            ViewBreakBillHelperProvider();
        }

        private void DialogBreakViewBill_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter confirms the dialog just as the sure button does.
            if (e.Key == System.Windows.Input.Key.Return)
            {
                ButtonSure_OnClick(sender, new RoutedEventArgs());
            }
        }

        IList<ViewBillDish> originalViewBillDishList;
        public DialogBreakViewBill(IList<ViewBillDish> viewBillDishList, string title = "新拆单")
            : this()
        {
            this.Title = title;
            // LoadTableDish reads this stored list later, when the dialog loads.
            this.originalViewBillDishList = ConvertClass.DeepClone<ViewBillDish>(viewBillDishList);
        }


        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            ListBoxDish.ItemsSource = currentViewDishCollection;
            ListBoxBreakDish.ItemsSource = BreakDishCollection;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadTableDish()
        {
            // Passes true to PageOrderDefault.DistantViewBillDishList and shows each returned item
            // in the current list.
            List<ViewBillDish> currentViewDishList = PageOrderDefault.DistantViewBillDishList(this.originalViewBillDishList, true);
            currentViewDishList.ForEach(v =>
                                            {
                                                this.currentViewDishCollection.Add(v);
                                            }
                );

        }

        private void ViewBreakBillHelperProvider()
        {
            var dataProvider = this.FindResource("ViewBreakBillHelper") as System.Windows.Data.ObjectDataProvider;
            if (dataProvider != null)
            {
                dataProvider.ObjectInstance = breakBillHelper;
            }
        }

        #region 拆单相关
        /// <summary>
        /// 拆单菜品
        /// </summary>
        /// <param name="breakViewBillDish"></param>
        private void BreakViewBillDish(ViewBillDish breakViewBillDish)
        {
            float breakNumber = breakViewBillDish.Number;
            // The unit price is captured up front, so the helper update uses it whatever happens
            // to Number below.
            float price = breakViewBillDish.Price;

            // Only a quantity above 1 opens the amount dialog, with breakNumber passed twice; a
            // false result moves nothing, and otherwise DishNumber replaces breakNumber. A
            // quantity of 1 or less moves whole.
            if (breakNumber > 1)
            {
                var dialog = new DialogSetViewBillDish(breakViewBillDish, "拆单菜品", breakNumber, breakNumber, false,false);
                dialog.Owner = this;
                bool? dialogResult = dialog.ShowDialog();
                if (dialogResult == false) return;
                breakNumber = dialog.DishNumber;
            }

            // Example: with Number 3, choosing 3 removes the dish from the current list, while
            // choosing 1 leaves it there with Number 2.
            if (breakNumber.Equals(breakViewBillDish.Number))
            {
                currentViewDishCollection.Remove(breakViewBillDish);
            }
            else
            {
                breakViewBillDish.Number -= breakNumber;
            }

            // CopyCode ties entries across both lists, so moving 1 and then 1 more of the same
            // dish yields one break entry with Number 2.
            var breakDish = BreakDishCollection.FirstOrDefault(d => d.CopyCode.Equals(breakViewBillDish.CopyCode));
            if (breakDish == null)
            {
                float copyNumber = breakNumber;
                breakDish=ViewBillDish.CopyToViewBillDish(breakViewBillDish,copyNumber);
                BreakDishCollection.Add(breakDish);
            }
            else
            {
                breakDish.Number += breakNumber;
            }
            this.ListBoxBreakDish.ScrollIntoView(breakDish);
            // Adds breakNumber times price to the helper; for example, 2 at 15.5 adds 2 to
            // SelectCount and 31 to SelectPrice.
            RefershBreakBillHepler(breakNumber, price);

        }

        /// <summary>
        /// Returning always moves the whole break entry back, with no amount prompt.
        /// </summary>
        private void ReBreakViewBillDish(ViewBillDish reViewBillDish)
        {
            float returnNumber = reViewBillDish.Number;
            float price = reViewBillDish.Price;

            BreakDishCollection.Remove(reViewBillDish);
            bool isBreak = false;
            // Subtracts the entry's full number times its price, reversing what was added when
            // those quantities were moved.
            RefershBreakBillHepler(returnNumber, price, isBreak);

            // Merges the returned quantity into the current-list entry with the same CopyCode, or
            // adds a copy if there is none.
            var curDish = currentViewDishCollection.FirstOrDefault(d => d.CopyCode.Equals(reViewBillDish.CopyCode));
            if (curDish == null)
            {
                float copyNumber = returnNumber;
                curDish = ViewBillDish.CopyToViewBillDish(reViewBillDish, copyNumber);
                currentViewDishCollection.Add(curDish);
            }
            else
            {
                curDish.Number += returnNumber;
            }
            this.ListBoxDish.ScrollIntoView(curDish);
        }


        /// <summary>
        /// With isBreak true, adds affectNumber and affectNumber times affectPrice to the helper;
        /// with false, subtracts them.
        /// </summary>
        private void RefershBreakBillHepler(float affectNumber, float affectPrice, bool isBreak = true)
        {
            float affectTotal = 0.0f;
            affectTotal = affectNumber * affectPrice;

            if (isBreak)
            {
                breakBillHelper.SelectCount += affectNumber;
                breakBillHelper.SelectPrice += affectTotal;
            }
            else
            {
                breakBillHelper.SelectCount -= affectNumber;
                breakBillHelper.SelectPrice -= affectTotal;
            }
        }
        #endregion

        #region 界面操作事件
        private void EventRemoveCurrentDish_OnHandler(object sender, RoutedEventArgs e)
        {
            // The clicked element's DataContext is the list item it sits in; any other DataContext
            // is ignored.
            var viewBillDish = (sender as FrameworkElement).DataContext as ViewBillDish;
            if (viewBillDish != null)
            {
                this.BreakViewBillDish(viewBillDish);
            }
        }

        private void EventRemoveSelectDish_OnHandler(object sender, RoutedEventArgs e)
        {
            var viewBillDish = (sender as FrameworkElement).DataContext as ViewBillDish;
            if (viewBillDish != null)
            {
                this.ReBreakViewBillDish(viewBillDish);
            }
        }

        private void CheckBoxIsNewTable_OnClick(object sender, RoutedEventArgs e)
        {
            // An indeterminate (null) check state counts as not a new table.
            isNewTable = CheckBoxIsNewTable.IsChecked ?? false;
        }

        private void ButtonCannel_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
        private void ButtonSure_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
        #endregion

    }
}
