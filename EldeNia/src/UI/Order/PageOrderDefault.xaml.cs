/*
 * Runs an ordering screen: it lists a table's unfinished bills, shows the selected bill's dish
 * lines, hosts a dish picker page in ContentFrame, and turns picker events, keys and menu clicks
 * into PosClient.PosService calls. In "POS" mode the page keeps one local bill with Id 0 that can
 * be parked, retrieved and paid. Other modes load a table's bills and offer connect, add, break,
 * transfer and reminder printing. Operations share currentViewBill, viewBillDishCollection and
 * currentViewBillHelper, whose totals are bound to the view. Quantity changes pass through
 * DishSoldoutHelper first, and lines in state 需要点菜 stay local until they are submitted.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using GalaSoft.MvvmLight.Messaging;
using Quavenor.Common;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;
using Application = System.Windows.Application;
using Button = System.Windows.Controls.Button;
using CheckBox = System.Windows.Controls.CheckBox;
using Color = System.Windows.Media.Color;
using ContextMenu = System.Windows.Controls.ContextMenu;
using Frame = System.Windows.Controls.Frame;
using MenuItem = System.Windows.Controls.MenuItem;
using MessageBox = System.Windows.MessageBox;
using MessageBoxImage = System.Windows.MessageBoxImage;
using MessageBoxResult = System.Windows.MessageBoxResult;
using MouseButtonEventArgs = System.Windows.Input.MouseButtonEventArgs;
using Page = System.Windows.Controls.Page;
using RadioButton = System.Windows.Controls.RadioButton;
using TextBox = System.Windows.Controls.TextBox;
using UIElement = System.Windows.UIElement;

namespace EldeNia.UIL.UI.Order
{
    /// <summary>
    /// PageOrderDefault.xaml 的交互逻辑
    /// </summary>
    public partial class PageOrderDefault : Page
    {
        /// <summary>
        /// Gate for InitPosData. While true, the next InitPosData call replaces the local POS bill
        /// with a fresh empty one and sets the flag back to false. The constructor and
        /// ReSetInitDataFlag set it to true, which is how parking (RestBill) and clearing
        /// (PosBillClear) get a blank bill afterwards.
        /// </summary>
        public static bool HasInitPosData = false;
        /// <summary>
        /// Gate for the one-time control setup in SetSoftEnvironment (LoadPosControl and
        /// SetPosNavigate). The constructor sets it to true, so each new page runs that setup once.
        /// ReSetSoftEnvironment re-arms it from outside.
        /// </summary>
        public static bool HasInitSoftEnvironment = true;

        private IList<Bill> bills = null;
        /// <summary>
        /// Bills shown in ListBoxBill. It holds the current table's unfinished bills plus any bills
        /// on other tables that are connected to them. LoadBillList clears and rebuilds it only
        /// when called with isFirst set to true.
        /// </summary>
        private ObservableCollection<ViewBill> viewBillCollecion = new ObservableCollection<ViewBill>();

        /// <summary>
        /// Strings shown in ListBoxBillMenu. LoadBillMenu rebuilds them for each bill, and picking
        /// one routes the string itself through BillMenuOperate.
        /// </summary>
        private ObservableCollection<string> viewBillMenuCollecion = new ObservableCollection<string>();

        // 当前选中桌台
        private ViewTable currentViewTable = null;

        /// <summary>
        /// Bill id carried in by the ViewTable. In "POS" mode a positive value makes the Loaded
        /// handler retrieve that parked bill with UnRestBill(id) instead of starting empty.
        /// </summary>
        private int BillIdViaMBill = 0;
        // 账单
        private ViewBill currentViewBill = null;
        // 账单状态提示
        private ViewBillHelper currentViewBillHelper = new ViewBillHelper();

        /// <summary>
        /// Records whether ListBoxBill_SelectionChanged is attached. LoadBillList can then detach
        /// it before rebuilding the list and setting SelectedItem, which stops that programmatic
        /// selection from re-entering LoadBillList, and it reattaches the handler only once.
        /// </summary>
        private bool isLoadViewBillChanageEvent = false;
        /// <summary>
        /// Same guard for LstBillMeunList_SelectionChanged. It keeps LoadBillMenu from stacking one
        /// more subscription each time a bill is reloaded.
        /// </summary>
        private bool isLoadViewBillMenuChangedEvent = false;
        /// <summary>
        /// True when the table has more than one unfinished bill. It is set during a full reload
        /// and chooses which entries LoadBillMenu offers.
        /// </summary>
        private bool isMoreBill = false;

        // 账单菜品
        private ObservableCollection<ViewBillDish> viewBillDishCollection = new ObservableCollection<ViewBillDish>();

        // 选中的账单菜品
        private ViewBillDish currentViewBillDish = null;

        // 变动时账单菜品
        private IList<ViewBillDish> addViewBillDishList = new List<ViewBillDish>();

        // 当前账单菜品
        private IList<BillDish> currentBillDishList = null;

        /// <summary>
        /// Delegate that MessageInfoShow assigns to OnMessageTrigger just before invoking it with
        /// the hint text.
        /// </summary>
        private ControlHint.DelegateMessageTrigger messageTrigger = null;
        /// <summary>
        /// One-second timer created by Interval_RefreshBillCostTime, which only the non-POS path
        /// calls. It stays null in "POS" mode, which is why both the Unloaded and Loaded handlers
        /// check it for null.
        /// </summary>
        private DispatcherTimer tm = null;

        // 份数输入缓存
        private string loadedNumber;

        /// <summary>
        /// Set-up order matters: ViewBillProvider binds the three collections and the helper before
        /// InitSoftEnvironment fills them. BillIdViaMBill is taken from the table last, so the
        /// Loaded handler can see it.
        /// </summary>
        public PageOrderDefault(ViewTable viewTable)
        {
            this.InitializeComponent();
            this.Loaded += PageOrderDefault_Loaded;
            this.Unloaded += (s, e) =>
            {
                // Stops the elapsed-time refresh while the page is not in the visual tree. The
                // Loaded handler restarts it if it is not running.
                if (tm != null) tm.Stop();
            };

            // Forcing both gates to true makes InitSoftEnvironment run the control setup and, in
            // "POS" mode, build a new local bill for this page instance.
            HasInitPosData = true;
            HasInitSoftEnvironment = true;

            // 估清数绑定
            viewBillDishCollection.CollectionChanged += delegate(object s, NotifyCollectionChangedEventArgs e)
            {
                // Recomputes the item count whenever lines are added, removed or cleared.
                // Convert.ToInt32 rounds half to even, so lines of 1.5 and 2 give 3.5, which shows
                // as 4, and a total of 2.5 shows as 2. Changing Number on an existing line does
                // not raise CollectionChanged, so the methods that do that recompute
                // BillTotalCount themselves.
                currentViewBillHelper.BillTotalCount =
                    Convert.ToInt32(viewBillDishCollection.Sum(p => p.Number));
            };

            ViewBillProvider();
            InitSoftEnvironment(viewTable);
            // A null table leaves the id at 0, which the Loaded handler reads as "nothing to
            // retrieve".
            BillIdViaMBill = viewTable == null ? 0 : viewTable.BillIdViaMBill;
        }

        void PageOrderDefault_Loaded(object sender, RoutedEventArgs e)
        {
            // Builds a new dish picker page on every load, as a list or as graphics depending on
            // AppConfig.IsDishListShow.
            this.LoadDishList();
            if (tm != null && !tm.IsEnabled) tm.Start();

            // The menu header text follows BillType: only BillType 1 shows the cancel wording
            // "取消宴会单(F4)". This mirrors what BindCustomerBill sets after it saves or cancels.
            MenuItemCustomerBill.Header = currentViewBill == null || currentViewBill.BillType != 1 ? "宴会单(F4)" : "取消宴会单(F4)";
            // Both conditions must hold: the page is in "POS" mode and the table carried a
            // positive bill id. Only then is that parked bill pulled back into the page.
            if (PosClient.QuaveNorMode.Equals("POS") && BillIdViaMBill > 0)
            {
                this.UnRestBill(BillIdViaMBill);
            }
        }

        private void ChangeMainConcent(EnumMainPage mainPage, object obj)
        {
            // Navigation is done by message, not directly. The page name string is the
            // notification, obj is the content, and "NavigationService" is the token, so only a
            // recipient registered on that token reacts.
            Messenger.Default.Send<NotificationMessage<object>>(new NotificationMessage<object>(obj, mainPage.ToString()), "NavigationService");
        }

        void OnMessageTrigger(string message)
        {
            // Shows the text in the hint bar, then plays the "Story4Hint" storyboard if the
            // resource exists. If it does not, the text is set but nothing animates.
            HintCenter.Title = message;
            //提示状态栏
            var sb = FindResource("Story4Hint") as Storyboard;
            if (sb != null)
            {
                sb.Begin(this);
            }
        }

        private void MessageInfoShow(string message, bool isWarring = false)
        {
            // Normal messages use a green background and warnings use a red one. Only the brush
            // differs; the same hint animation plays in both cases.
            Color setColor = Color.FromArgb(0xFF, 0x85, 0xC0, 0x3b);

            if (isWarring)
            {
                setColor = Color.FromArgb(0xFF, 0xe2, 0x4e, 0x30);
            }
            HintCenter.Background = new SolidColorBrush(setColor);
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }

        private void PageOrderDefault_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Keyboard shortcuts for the page. Keys that are handled here but should not travel
            // further set e.Handled, while keys such as Escape and F6 are left unhandled.
            switch (e.Key)
            {
                case Key.Back:
                    // Backspace is swallowed so it does not reach the frame, where it could
                    // trigger backward navigation.
                    e.Handled = true;
                    break;

                case Key.Enter:
                    BillNextOparete();
                    e.Handled = true;
                    break;

                case Key.Escape:
                    BackViewTable();
                    break;

                // 数字键盘
                case Key.Multiply:
                    // Multiply on the number pad, and Shift+8 below, both open the temporary dish
                    // dialog.
                    AddTempDish();
                    e.Handled = true;
                    break;

                case Key.D8:
                    // D8 is always marked handled, even without Shift, so a plain 8 never reaches
                    // other controls from this page-level handler.
                    if (Keyboard.Modifiers == ModifierKeys.Shift)
                    {
                        AddTempDish();
                    }
                    e.Handled = true;
                    break;

                // Shift+T opens the bill memo, like F8. It is only marked handled when Shift is
                // held, so a plain T keeps working in text boxes.
                case Key.T:
                    if (Keyboard.Modifiers == ModifierKeys.Shift)
                    {
                        this.SetBillMemo();
                        e.Handled = true;
                    }
                    break;

                case Key.F6:
                    RestBill();
                    break;

                case Key.F7:
                    UnRestBill();
                    break;

                case Key.F8:
                    this.SetBillMemo();
                    break;

                case Key.F9:
                    BillRePrint();
                    break;

                // WPF reports F10 as Key.System, with the real key in SystemKey, so the reminder
                // print is matched here. Any other system key (such as Alt combinations) is
                // swallowed too.
                case Key.System:
                    if (e.SystemKey == Key.F10)
                    {
                        this.BillHurryPrint();
                    }
                    e.Handled = true;
                    break;

                case Key.F11:
                    BillClear();
                    break;

                case Key.F12:
                    BillTransfer();
                    break;

                case Key.F4:
                    // The banquet bill toggle is not available in "POS" mode, matching its hidden
                    // menu item.
                    if (IsPosEnvironment()) break;
                    this.BindCustomerBill();
                    break;
                // F5, and F10 when it arrives as Key.F10, are ignored on purpose.
                case Key.F5:
                case Key.F10:
                    break;
            }
        }

        #region

        /// <summary>
        ///     初始化设置
        /// </summary>
        public void InitSoftEnvironment(ViewTable viewTable)
        {
            // SetSoftEnvironment runs before either data path, so currentViewBillHelper already
            // carries the environment flags when bills are loaded.
            var isPos = IsPosEnvironment();
            this.SetSoftEnvironment(isPos);
            switch (PosClient.QuaveNorMode)
            {
                case "POS":
                    if (viewTable != null)
                    {
                        // Only in "POS" mode does a non-null table override the stored bill id.
                        // The constructor later assigns it again from the same table.
                        this.BillIdViaMBill = viewTable.BillIdViaMBill;
                    }
                    // "POS" mode never calls LoadBillList. It works only on the local bill created
                    // by InitPosData.
                    this.SetPOSViewTable();
                    break;

                case "KDS":
                default:
                    // Any mode other than "POS", including "KDS", takes the table-based path.
                    SetViewTable(viewTable);
                    break;
            }
        }

        /// <summary>
        ///     初始化设置
        /// </summary>
        private void SetViewTable(ViewTable viewTable)
        {
            // Creates and starts a new timer on each call. It is only reached from SetViewTable,
            // so once per page here.
            Interval_RefreshBillCostTime();

            currentViewTable = viewTable;
            // currentViewTable is set before LoadBillList because the bills it builds copy that
            // table reference.
            LoadBillList(currentViewTable);
        }

        /// <summary>
        ///     POS环境初始化
        /// </summary>
        private void SetPOSViewTable()
        {
            // InitPosData does nothing unless HasInitPosData is true. ReLoadViewBillHelper then
            // recomputes the totals from whatever lines remain.
            this.InitPosData();
            this.ReLoadViewBillHelper();
        }

        /// <summary>
        ///     加载模块信息提示绑定
        /// </summary>
        private void SetViewBillHelper(bool setPos = true)
        {
            // Every call resets HasAddFoodFlag. Calling this while lines are unsubmitted would
            // hide them from the confirmation prompts.
            currentViewBillHelper.ShowPackageDetail = PosClient.CurrentBranch.ShowPackageDetail;
            currentViewBillHelper.IsPrePayEnvironment = IsPrePayEnvironment();
            currentViewBillHelper.HasAddFoodFlag = false;
            currentViewBillHelper.IsPosEnvironment = setPos;
            // IsAffectNextOpearte ends up false in "POS" mode and true otherwise.
            currentViewBillHelper.IsAffectNextOpearte = true;
            if (setPos)
            {
                currentViewBillHelper.IsAffectNextOpearte = false;
            }
        }

        /// <summary>
        ///     初始化POS账单数据
        /// </summary>
        private void InitPosData()
        {
            // Runs once per arming of HasInitPosData. Clearing the flag first means a second call
            // (for example from SetPOSViewTable after a construction) keeps the existing bill.
            if (!HasInitPosData) return;
            HasInitPosData = false;
            this.viewBillDishCollection.Clear();
            // With automatic serial numbers the table name is fixed. Without them it stays null,
            // and LoadPosBillFinshing later opens the memo dialog so a name can be entered.
            this.currentViewTable = new ViewTable()
            {
                Name = PosClient.IsAutoSerialNumber ? "快餐" : null,
                CategoryId = 0
            };
            // Id 0 marks the bill as not yet saved. SetBillMemo, PosBillClear, RestBill and
            // PrintBill all test for this before calling the server. The SerialNumber suffix
            // "(堂食)" matters because UnRestBill reads "堂食" back to set the take-out radios.
            this.currentViewBill = new ViewBill()
            {
                State = (int)QuavenorEnums.EnumBillState.开台,
                Id = 0,
                CustomerNumber = 1,
                IsFromCashRegister = true,
                IsTakeOut = false,
                EmployeeId = PosClient.LoginedEmployee.Id,
                EmployeeTitle = PosClient.LoginedEmployee.Name,
                StartTime = DateTime.Now,
                TableName = currentViewTable.Name,
                SerialNumber = String.Format("{0} (堂食)", currentViewTable.Name)
            };
            // The helper's BillState drives BillNextOparete, so it must match the new bill's state
            // (开台), which sends Enter straight to payment.
            this.currentViewBillHelper.BillState = currentViewBill.State;
            this.RadUnTakeOut.IsChecked = !currentViewBill.IsTakeOut;
        }

        /// <summary>
        ///     初始化设置， 判断POS，KDS销售端显示的功能
        /// </summary>
        /// setPos ：  是否设置为POS环境
        /// 
        private void SetSoftEnvironment(bool setPos = true)
        {
            // The helper flags are refreshed on every call, but the control visibility and
            // navigation are set only while HasInitSoftEnvironment is still true.
            this.SetViewBillHelper(setPos);
            if (!HasInitSoftEnvironment)
                return;
            HasInitSoftEnvironment = false;
            this.LoadPosControl(setPos);
            this.SetPosNavigate(setPos);
        }

        /// <summary>
        /// 加载POS显示设置
        /// </summary>
        /// <param name="setPos"></param>
        private void LoadPosControl(bool setPos = true)
        {
            // Park, retrieve and reprint buttons appear only in "POS" mode.
            BtnRestBill.Visibility = setPos ? Visibility.Visible : Visibility.Collapsed;
            BtnUnRestBill.Visibility = setPos ? Visibility.Visible : Visibility.Collapsed;
            BtnRePrintBill.Visibility = setPos ? Visibility.Visible : Visibility.Collapsed;
            // The taller top row in "POS" mode (90 instead of 58) makes room for PosBillTypePanel,
            // the dine-in/take-out choice.
            this.BillTopDefinition.Height = new GridLength(setPos ? 90 : 58);

            this.PosBillTypePanel.Visibility = setPos ? Visibility.Visible : Visibility.Collapsed;
            MenuItemMemoBill.Visibility = setPos ? Visibility.Visible : Visibility.Collapsed;
            MenuItemTempDish.Visibility = setPos ? Visibility.Visible : Visibility.Collapsed;

            // These three menu items have the inverse visibility: reminder print, table transfer
            // and banquet bill exist only outside "POS" mode, matching the guards inside their
            // methods.
            MenuItemHurryPrintBill.Visibility = setPos ? Visibility.Collapsed : Visibility.Visible;
            MenuItemTransferBill.Visibility = setPos ? Visibility.Collapsed : Visibility.Visible;
            MenuItemCustomerBill.Visibility = setPos ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// 加载POS侧导航栏显示
        /// </summary>
        /// <param name="setPos"></param>
        private void SetPosNavigate(bool setPos = true)
        {
            // "POS" mode swaps the navigation panel for a frame hosting a new UCMainMenu. Other
            // modes just show the panel and return.
            this.NavigateContentPanel.Visibility = setPos ? Visibility.Collapsed : Visibility.Visible;
            this.NavigateContentFrame.Visibility = setPos ? Visibility.Visible : Visibility.Collapsed;

            if (!setPos)
            {
                return;
            }
            var mainMenu = new UCMainMenu();
            NavigateContentFrame.Content = mainMenu;
        }
        #endregion

        #region 加载Bill数据域

        /// <summary>
        ///     加载账单数据域
        /// </summary>
        private void ViewBillProvider()
        {
            // ItemsSource is set once, to collections that are never replaced, only cleared and
            // refilled. Bindings therefore survive every reload.
            ListBoxBill.ItemsSource = viewBillCollecion;
            ListBoxBillMenu.ItemsSource = viewBillMenuCollecion;
            ListBoxBillDish.ItemsSource = viewBillDishCollection;
            // Subscribed in code rather than in XAML, and only once per page instance.
            ListBoxBillDish.SelectionChanged += ListBoxBillDish_SelectionChanged;
            ViewBillHelperProvider();
        }

        void ListBoxBillDish_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Tracks the selected line for every per-line operation. When nothing is selected the
            // field becomes null, and PageOrderDefault_OperateDishEvent refuses to act.
            currentViewBillDish = this.ListBoxBillDish.SelectedItem as ViewBillDish;
            if (currentViewBillDish != null)
            {
                // After a new selection, the graphics picker (if shown) reloads its operation menu
                // for this line, and the quantity keypad buffer is emptied so digits start a new
                // number.
                NoticePageOrderGraphicsDishMenuReLoad();
                ReLoadSetMenuNumber();
            }
        }

        /// <summary>
        ///     加载账单菜品套餐菜数据域
        /// </summary>
        private void ListBoxBillPackageDishItem_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clicking a package component selects its parent line: the parent is the line with
            // the same CopyCode. If no parent is found, IndexOf(null) returns -1 and the selection
            // is cleared.
            var sboxBillPackageDishList = sender as ListBox;
            if (sboxBillPackageDishList != null)
            {
                var pkgItem = sboxBillPackageDishList.SelectedItem as BillPackageDish;
                if (pkgItem != null)
                    this.ListBoxBillDish.SelectedIndex =
                        viewBillDishCollection.IndexOf(viewBillDishCollection.FirstOrDefault(
                            b => b.CopyCode == pkgItem.CopyCode));
            }
        }

        /// <summary>
        ///     加载账单提示栏绑定
        /// </summary>
        private void ViewBillHelperProvider()
        {
            // Binds the "ViewBillHelper" resource to currentViewBillHelper. If the resource is
            // missing, the bound totals simply show nothing.
            var dataProvider = FindResource("ViewBillHelper") as ObjectDataProvider;

            if (dataProvider != null)
            {
                dataProvider.ObjectInstance = currentViewBillHelper;
            }
        }

        private void BackViewTable()
        {
            // Leaving asks for confirmation only while unsubmitted lines exist. If the user
            // declines, nothing below runs.
            if (CheckBillOrderState())
            {
                this.ChangeMainConcent(EnumMainPage.Home, null);
                //清除本地估清
                this.ClearSoldoutCache();
                // Called without a list, which resets the second screen.
                App.SendSecondScreen();
            }
        }

        #endregion 加载Bill数据域

        #region  加载账单

        private void LoadBillList(ViewTable table, bool isFirst = true, int selectBillId = 0)
        {
            // isFirst true rebuilds the bill list from PosClient.UnFinishedBillList for table.Id.
            // isFirst false skips the rebuild, which callers use after they have already set
            // currentViewBill. Both paths end by reloading the menu and dish lines of
            // currentViewBill.
            ViewBill selectViewBill = null;
            if (isFirst)
            {
                viewBillCollecion.Clear();
                var billList = PosClient.UnFinishedBillList;
                var curBillList = billList.Where(t => t.TableId.Equals(table.Id)).ToList();
                // A table with no unfinished bills returns here with a warning. The list stays
                // empty and currentViewBill keeps its old value.
                if (!curBillList.Any())
                {
                    MessageInfoShow("此桌台无账单", isWarring: true);
                    return;
                }

                isMoreBill = curBillList.Count > 1;
                // Detached so that Clear and the SelectedItem assignment below do not fire
                // ListBoxBill_SelectionChanged, which would call back into this method.
                if (isLoadViewBillChanageEvent)
                    this.ListBoxBill.SelectionChanged -= ListBoxBill_SelectionChanged;

                foreach (Bill bill in curBillList)
                {
                    var viewBill = ViewBill.CopyToViewBill(bill);
                    this.viewBillCollecion.Add(viewBill);
                    if (viewBill.IsConnectBill)
                    {
                        // ConnectBill is a comma-separated id list. For bill 7 with ConnectBill
                        // "7,9", id 7 is skipped as the bill itself, and bill 9 is looked up in
                        // the cache and added with its own table from PosClient.TableList. Entries
                        // that do not parse, and ids no longer in the cache, are skipped.
                        var connectBillIdList = viewBill.ConnectBill.Split(',').ToList();
                        foreach (string connectBillId in connectBillIdList)
                        {
                            int billId = 0;
                            if (int.TryParse(connectBillId, out billId))
                            {
                                if (!billId.Equals(bill.Id))
                                {
                                    var selectCacheBill = PosClient.UnFinishedBillList.FirstOrDefault(b => b.Id.Equals(billId));
                                    if (selectCacheBill != null)
                                    {
                                        var selectTable = PosClient.TableList.FirstOrDefault(t => t.Id.Equals(selectCacheBill.TableId));
                                        var cacheViewBill = ViewBill.CopyToViewBill(selectCacheBill);
                                        cacheViewBill.ViewTable = ViewTable.CopyToViewTable(selectTable);
                                        this.viewBillCollecion.Add(cacheViewBill);
                                    }
                                }
                            }
                        }
                    }

                    // Bills of this table get the page's currentViewTable. Connected bills keep
                    // the table found for their own TableId.
                    viewBill.ViewTable = this.currentViewTable;
                }

                // Selects the requested bill if it is in the rebuilt list, otherwise the first
                // one. A new bill id that was not listed therefore lands on the first bill.
                selectViewBill = viewBillCollecion.FirstOrDefault(b => b.Id.Equals(selectBillId)) ??
                                 viewBillCollecion.First();
                this.ListBoxBill.SelectedItem = selectViewBill;
                // The handler is attached after SelectedItem is set, so that assignment does not
                // trigger a second load.
                this.ListBoxBill.SelectionChanged += ListBoxBill_SelectionChanged;
                this.isLoadViewBillChanageEvent = true;
                this.currentViewBill = selectViewBill;
            }
            // Both paths need currentViewBill to be non-null here. The helper state, menu and
            // lines are always refreshed from it.
            this.currentViewBillHelper.BillState = currentViewBill.State;
            this.LoadBillMenu(isMoreBill, currentViewBill.IsConnectBill);
            this.LoadBillDish();
            // The table is stored last. Callers such as the break, transfer and disconnect flows
            // may pass a stub holding only Id (and sometimes Name), and that stub becomes
            // currentViewTable.
            this.currentViewTable = table;
        }

        void ListBoxBill_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // isMore false keeps the list as it is and just switches menu and lines to the clicked
            // bill. Its id is passed along so that bill stays selected.
            var viewBill = this.ListBoxBill.SelectedItem as ViewBill;
            if (viewBill != null)
            {
                currentViewBill = viewBill;
                var isMore = false;
                var selectBillId = viewBill.Id;
                LoadBillList(this.currentViewTable, isMore, selectBillId);
            }
        }

        private void LoadBillDish()
        {
            // Lines are rebuilt from the server, so any unsubmitted local lines are dropped here.
            // ReLoadViewBillDish relies on this after it has submitted them.
            this.viewBillDishCollection.Clear();
            currentViewBillHelper.BillDishShouldPayment = 0;
            currentViewBillHelper.BillDishPrePayment = 0;
            this.currentBillDishList = PosClient.PosService.GetBillDishListByBillId(currentViewBill.Id);
            IList<BillPackageDish> billPackageDishList = null;
            if (currentViewBillHelper.ShowPackageDetail)
            {
                // The bill's package component rows are fetched once with -1 and null, the same
                // arguments PrintBill and ResetSoldoutBill use for the whole bill. They are then
                // matched to lines by CopyCode.
                billPackageDishList = PosClient.PosService.GetBillPackageDishList(currentViewBill.Id, -1, null);
            }

            // In a pre-pay branch, HasBillDishPrePay is true when at least one line is not yet
            // IsPaying.
            currentViewBillHelper.HasBillDishPrePay = IsPrePayEnvironment() &&
                                                      currentBillDishList.Any(c => !c.IsPaying);
            foreach (BillDish billDish in this.currentBillDishList)
            {
                var viewBillDish = ViewBillDish.CopyToViewBillDish(billDish, 0, 0, null, null);
                var amount = viewBillDish.GetAmount(true);
                // ShouldPayment sums GetAmount(true) of every line. PrePayment sums only the
                // IsPaying lines: lines with amounts 30 (paying) and 20 give 50 and 30.
                currentViewBillHelper.BillDishShouldPayment += amount;
                if (IsPrePayEnvironment()
                    && (billDish.IsPaying))
                    currentViewBillHelper.BillDishPrePayment += amount;
                //完整显示套餐
                if (currentViewBillHelper.ShowPackageDetail && billDish.IsPackage && billDish.Number > 0)
                {
                    var viewBillPackageDishList =
                        billPackageDishList.Where(c => c.CopyCode.Equals(billDish.CopyCode)).ToList();
                    viewBillDish.BillPackageDishList = viewBillPackageDishList;
                }
                viewBillDishCollection.Add(viewBillDish);
            }

            // If no line-level prepayment was found, the bill's own PayAmount is used instead.
            if (currentViewBillHelper.BillDishPrePayment <= 0)
            {
                currentViewBillHelper.BillDishPrePayment += (float)currentViewBill.PayAmount;
            }

            //次屏显示
            #region 次屏显示 
            PosClient.GuestLCDDisplay(currentViewBillHelper.BillDishShouldPayment.ToString(),
                GuestLCDHelper.EnumType.消费);
            // The customer display gets the total, and the second screen gets a copy of the lines.
            App.SendSecondScreen(viewBillDishCollection.ToList());
            #endregion 次屏显示
        }

        private float CalcBillDish(IList<BillDish> billDishList)
        {
            // Returns the sum of Price × Number, or 0 for a null list. For example, 2 × 12.5 plus
            // 1 × 8 gives 33. Discounts and materials are not considered here.
            float setAmout = 0F;
            if (billDishList != null)
            {
                foreach (BillDish billDish in billDishList)
                {
                    var setPrice = (billDish.Price * billDish.Number);
                    setAmout += setPrice;
                }
            }
            return setAmout;
        }

        private void ReLoadViewBillHelper(float viewBillDishAmount = 0)
        {
            // A non-zero argument is treated as a change and added to the total. Zero, the
            // default, recomputes the total from every line. Adding a line worth 12 to a total of
            // 50 gives 62, and a change that is exactly 0 triggers a full recompute.
            if (!viewBillDishAmount.Equals(0))
            {
                currentViewBillHelper.BillDishShouldPayment += viewBillDishAmount;
            }
            else
            {
                currentViewBillHelper.BillDishShouldPayment = 0;
                foreach (ViewBillDish viewBillDish in viewBillDishCollection)
                {
                    viewBillDishAmount = viewBillDish.GetAmount(true);
                    currentViewBillHelper.BillDishShouldPayment += viewBillDishAmount;
                }
            }
            // The count is recomputed here because Number changes on existing lines do not raise
            // CollectionChanged. When OrderDish calls this before adding its new line, the later
            // Add refreshes the count through the constructor's handler.
            currentViewBillHelper.BillTotalCount = Convert.ToInt32(viewBillDishCollection.Sum(p => p.Number));

            //次屏显示
            #region 次屏显示 
            PosClient.GuestLCDDisplay(currentViewBillHelper.BillDishShouldPayment.ToString(),
                GuestLCDHelper.EnumType.消费);
            #endregion 次屏显示
        }

        /// <summary>
        ///     菜单切换
        /// </summary>
        private void LoadBillMenu(bool isMoreBill, bool isConnectBill)
        {
            // The entries depend on the bill. A connected bill offers only "新联台". A table with
            // several bills offers "新搭台" and "新拆单". A single plain bill offers all three.
            viewBillMenuCollecion.Clear();

            // Detached while the list is cleared and refilled, so those changes cannot start an
            // operation. It is reattached once at the end.
            if (isLoadViewBillMenuChangedEvent)
                this.ListBoxBillMenu.SelectionChanged -= LstBillMeunList_SelectionChanged;

            if (isConnectBill)
            {
                viewBillMenuCollecion.Add("新联台");
            }
            else if (isMoreBill)
            {
                viewBillMenuCollecion.Add("新搭台");
                viewBillMenuCollecion.Add("新拆单");
            }
            else
            {
                viewBillMenuCollecion.Add("新联台");
                viewBillMenuCollecion.Add("新搭台");
                viewBillMenuCollecion.Add("新拆单");
            }
            this.ListBoxBillMenu.SelectionChanged += LstBillMeunList_SelectionChanged;
            this.isLoadViewBillMenuChangedEvent = true;
        }

        private void LstBillMeunList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clicking an entry runs its operation, and UnselectAll lets the same entry be clicked
            // again. The selection change raised by UnselectAll has a null SelectedItem and is
            // ignored.
            var menuPara = this.ListBoxBillMenu.SelectedItem as string;
            if (menuPara != null)
            {
                BillMenuOperate(menuPara);
                ListBoxBillMenu.UnselectAll();
            }
        }

        private void BillMenuOperate(string operate)
        {
            // The strings must match the entries LoadBillMenu adds exactly. Anything else falls
            // through and does nothing.
            switch (operate)
            {
                case "新联台":
                    this.BillCustomMenuAddConnectBill(currentViewBill, currentViewTable);
                    break;

                case "新搭台":
                    this.BillCustomMenuAddNewBill(currentViewTable);
                    break;

                case "新拆单":
                    BillCustomMenuAddBreakBill(currentViewBill);
                    break;
            }
        }

        private void BillCustomMenuAddConnectBill(ViewBill setViewBill, ViewTable setViewTable)
        {
            string message = "";

            // Checks run in order: the bill must be usable, any unsubmitted lines must be
            // confirmed, then a target table is chosen.
            if (!CheckViewBillIsEnabledWithMessage(out message, setViewBill))
            {
                MessageInfoShow(message, isWarring: true);
                return;
            }

            var isOrder = CheckBillOrderState();
            if (!isOrder) return;

            var dialogST = new DialogChoosedTable(setViewBill, "新联台");
            dialogST.Owner = Application.Current.MainWindow;
            dialogST.ShowDialog();
            if (dialogST.DialogResult.GetValueOrDefault(false))
            {
                try
                {
                    var selectTable = dialogST.SelectTable;
                    // A bill cannot be connected to its own table.
                    if (setViewBill.TableId.Equals(selectTable.Id))
                    {
                        MessageInfoShow("同桌台不可操作！", false);
                        return;
                    }
                    var allowBillCopyDish = true;
                    //此账单备注
                    var billMemo = "";
                    var billCustomerCount = 1;
                    // A target table that already has more than one bill is refused. With exactly
                    // one bill, the defaults are used: copy dishes, empty memo, one customer. A
                    // free table opens DialogSetViewBill to collect those three values.
                    var cacheBill = PosClient.UnFinishedBillList.Where(d => d.TableId.Equals(selectTable.Id)).ToList();
                    if (cacheBill.Any())
                    {
                        if (cacheBill.Count() > 1)
                        {
                            MessageInfoShow($"桌台{selectTable.Name}已有搭台，不能联台！", false);
                            return;
                        }
                    }
                    else
                    {
                        var isCopyDishVisibled = true;
                        var dialogSV = new DialogSetViewBill(selectTable, "新联台", isCopyDishVisibled);
                        dialogSV.Owner = Application.Current.MainWindow;
                        dialogSV.ShowDialog();
                        if (!dialogSV.DialogResult.GetValueOrDefault(false))
                        {
                            return;
                        }
                        allowBillCopyDish = dialogSV.AllowCopyDish;
                        billMemo = dialogSV.BillMemo;
                        billCustomerCount = dialogSV.BillCustomer;
                    }
                    // The service may return a message even on success, and that message is shown
                    // instead of the default text.
                    var newBill = PosClient.PosService.TableConnectNewBill(out message
                        , setViewBill.Id, selectTable.Id
                        , selectTable.Name, PosClient.LoginedEmployee.Id
                        , PosClient.LoginedEmployee.Name, billCustomerCount,
                        billMemo, 1, allowBillCopyDish);

                    if (newBill == null)
                    {
                        MessageInfoShow("新建联台失败！", false);
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(message))
                    {
                        message = "新建联台成功！";
                    }
                    MessageInfoShow(message, false);
                    // Other views are told the bills changed, stock held for unsubmitted lines is
                    // released, and this table's list is rebuilt with the new bill selected if it
                    // is listed.
                    PosClient.NoticeUpdateCurrentBill();
                    //联台清除本地估清
                    ClearSoldoutCache();
                    LoadBillList(setViewTable, true, selectBillId: newBill.Id);
                }
                catch (Exception exp)
                {
                    MessageInfoShow(exp.Message, true);
                }
            }
        }

        /// <summary>
        ///     菜单添加搭台
        /// </summary>
        private void BillCustomMenuAddNewBill(ViewTable setViewTable)
        {
            // Adds another bill to the same table. BillMenuOperate passes currentViewTable, so the
            // dialog and the service call refer to the same table.
            var isOrder = CheckBillOrderState();
            if (!isOrder) return;

            var dialogSV = new DialogSetViewBill(currentViewTable, "新搭台", false);
            dialogSV.Owner = Application.Current.MainWindow;
            dialogSV.ShowDialog();

            if (dialogSV.DialogResult.GetValueOrDefault(false))
            {
                try
                {
                    var billCustomerCount = dialogSV.BillCustomer;
                    var billMemo = dialogSV.BillMemo;
                    // A null result shows a failure message and leaves the page unchanged.
                    // Exceptions are shown as warnings.
                    var newBill = PosClient.PosService.TableAddNewBill(setViewTable.Id, setViewTable.Name,
                        PosClient.LoginedEmployee.Id, PosClient.LoginedEmployee.Name, billCustomerCount, billMemo, 1);
                    if (newBill == null)
                    {
                        MessageInfoShow("新建搭台失败！", false);
                        return;
                    }

                    MessageInfoShow("新建搭台成功！", false);
                    PosClient.NoticeUpdateCurrentBill();
                    //搭台清除本地估清
                    ClearSoldoutCache();
                    // The list is rebuilt and the new bill is selected.
                    this.LoadBillList(setViewTable, true, selectBillId: newBill.Id);
                }
                catch (Exception exp)
                {
                    MessageInfoShow(exp.Message, true);
                    return;
                }
            }
        }

        /// <summary>
        ///     菜单添加拆单
        /// </summary>
        private void BillCustomMenuAddBreakBill(ViewBill setViewBill)
        {
            string message = "";

            // Splitting needs a usable bill, confirmation of unsubmitted lines, and at least one
            // line.
            if (!CheckViewBillIsEnabledWithMessage(out message, setViewBill))
            {
                MessageInfoShow(message, isWarring: true);
                return;
            }

            var isOrder = CheckBillOrderState();
            if (!isOrder) return;
            if (!viewBillDishCollection.Any())
            {
                MessageInfoShow("账单暂无菜品！", false);
                return;
            }
            // Lines still in 需要点菜 cannot be split off. In a pre-pay branch the list is replaced by
            // every line that is not yet IsPaying, whatever its state.
            var breakBilldDishList = viewBillDishCollection.Where(c => c.State != (int)QuavenorEnums.EnumBillDishState.需要点菜).ToList();
            if (IsPrePayEnvironment())
                breakBilldDishList = viewBillDishCollection.Where(c => !c.IsPaying).ToList();

            var dialogBS = new DialogBreakViewBill(breakBilldDishList, "新拆单");
            dialogBS.Owner = Application.Current.MainWindow;
            dialogBS.ShowDialog();
            if (dialogBS.DialogResult.GetValueOrDefault(false))
            {
                // Without a new table, the split bill stays on the same table and setBillId stays
                // 0. With a new table, the chosen table and SelectBillId are passed instead, and
                // cancelling the table dialog aborts the split.
                var isNewTable = dialogBS.isNewTable;
                var breakBillDishCollection = dialogBS.BreakDishCollection;
                var setTableId = setViewBill.TableId;
                var setTableName = setViewBill.TableName;
                var customerNumber = setViewBill.CustomerNumber;
                var memo = setViewBill.Memo;
                var setBillId = 0;
                if (isNewTable)
                {
                    var dialogST = new DialogChoosedTable(setViewBill, "拆单", isCheckFree: true);
                    dialogST.Owner = Application.Current.MainWindow;
                    dialogST.ShowDialog();

                    if (!dialogST.DialogResult.GetValueOrDefault(false))
                    {
                        return;
                    }

                    var selectTable = dialogST.SelectTable;
                    setTableId = selectTable.Id;
                    setTableName = selectTable.Name;
                    setBillId = dialogST.SelectBillId;
                }

                try
                {
                    // The lines chosen in the dialog are converted back to BillDish before being
                    // sent.
                    var billDishList = breakBillDishCollection.Select(ViewBillDish.CopyToBillDish).ToList();

                    var newBill = PosClient.PosService.TableBreakNewBill(setViewBill.Id, setTableId
                        , setTableName, PosClient.LoginedEmployee.Id
                        , PosClient.LoginedEmployee.Name, customerNumber,
                        memo, 1, billDishList, setBillId);

                    if (newBill == null)
                    {
                        MessageInfoShow("新建拆单失败！", false);
                        return;
                    }
                    PosClient.NoticeUpdateCurrentBill();
                    //拆单清除本地估清
                    ClearSoldoutCache();
                    // The page follows the new bill: the list is rebuilt for a stub table carrying
                    // only newBill.TableId, with the new bill selected.
                    this.LoadBillList(new ViewTable() { Id = newBill.TableId }, true, selectBillId: newBill.Id);
                    MessageInfoShow("新建拆单成功！", false);
                }
                catch (Exception exp)
                {
                    MessageInfoShow(exp.Message, true);
                    return;
                }
            }
        }

        /// <summary>
        ///     取消账单
        /// </summary>
        private void BillCustomMenuDelBill(int billId)
        {
            // Removing a bill from the list works on the cached bill, not on the view copy.
            var setBill = PosClient.UnFinishedBillList.FirstOrDefault(b => b.Id.Equals(billId));

            if (setBill == null)
            {
                this.MessageInfoShow("未找到账单！", false);
                return;
            }

            // In a pre-pay branch, a bill with a positive ShouldPayment cannot be removed.
            if (IsPrePayEnvironment() && setBill.ShouldPayment > 0)
            {
                this.MessageInfoShow("已预结账，不可操作！", false);
                return;
            }

            var setViewBill = ViewBill.CopyToViewBill(setBill);
            string message = "";

            if (!CheckViewBillIsEnabledWithMessage(out message, setViewBill))
            {
                MessageInfoShow(message, isWarring: true);
                return;
            }

            // A connected bill is detached from its group; passing its own id twice makes it both
            // the group reference and the bill to drop. Any other bill goes through BillClear,
            // which asks for confirmation.
            if (setViewBill.IsConnectBill)
            {
                if (DelConnectBill(setBill.Id, setBill.Id))
                {
                    MessageInfoShow("取消联台成功！", false);
                    return;
                }
            }
            else
            {
                BillClear(setViewBill);
            }
        }

        private bool DelConnectBill(int billId, int deleteBillId)
        {
            try
            {
                // A null result means the server refused. After success, the list is reloaded for
                // the table of the first listed bill whose id differs from deleteBillId. The
                // method returns true even if no such bill is listed.
                var setViewBill = PosClient.PosService.TableDelConnectBill(billId, deleteBillId);

                if (setViewBill == null)
                {
                    this.MessageInfoShow("取消联台失败！", false);
                    return false;
                }
                PosClient.NoticeUpdateCurrentBill();
                var cacheBill =
                    viewBillCollecion.FirstOrDefault(b => !b.Id.Equals(deleteBillId));
                if (cacheBill != null)
                {
                    var viewTable = new ViewTable() { Id = cacheBill.TableId };
                    LoadBillList(viewTable);
                }

                return true;
            }
            catch (Exception exp)
            {
                this.MessageInfoShow(exp.Message, true);
                return false;
            }
        }
        #endregion 加载账单

        #region 加载菜品Frame

        /// <summary>
        ///     加载菜品列表
        /// </summary>
        private void LoadDishList()
        {
            // The checkbox reflects the stored preference, and a null IsChecked counts as false.
            CkBoxDishDefaultList.IsChecked = AppConfig.IsDishListShow;
            InitDishList(CkBoxDishDefaultList.IsChecked ?? false);
        }

        private void InitDishList(bool isDishList)
        {
            UIElement dishListPage = null;
            // The graphics page raises both order events and line-operation events. The list page
            // raises only order events, so quantity, taste and practice changes come from the
            // graphics page or from the more-menu.
            if (!isDishList)
            {
                dishListPage = new PageOrderGraphics();
                (dishListPage as PageOrderGraphics).OrderDishEvent += PageOrderDefault_OrderDishEvent;
                (dishListPage as PageOrderGraphics).OperateDishEvent += PageOrderDefault_OperateDishEvent;
            }
            else
            {
                dishListPage = new PageOrderList();
                (dishListPage as PageOrderList).OrderDishEvent += PageOrderDefault_OrderDishEvent;
            }
            // The old page is replaced without unsubscribing its events. Focus moves to the frame
            // so keystrokes reach the new picker.
            ContentFrame.Content = dishListPage;
            ContentFrame.Focus();
        }

        private void PageOrderDefault_OperateDishEvent(string enumOperate, object operate, string message = null)
        {
            // Every line operation needs a selected line. "清除" is silently ignored when nothing is
            // selected, and any other operation shows a warning.
            if (currentViewBillDish == null)
            {
                if (!enumOperate.Equals("清除"))
                {
                    var isWarring = true;
                    MessageInfoShow("请选择账单菜品！", isWarring);
                }
                return;
            }
            // The operation names come from the picker page. The dispatch matches them literally,
            // and unknown names do nothing.
            switch (enumOperate)
            {
                case "份数":
                    this.SetMenuNumber(operate);
                    break;

                case "口味":
                    this.SetMenuTaste(operate);
                    break;

                case "做法":
                    this.SetMenuPractice(operate);
                    break;

                case "加料":
                    this.SetMenuMaterial(operate);
                    break;

                case "更多":
                    this.SetMenuMore(operate);
                    break;

                case "清除":
                    SetMenuClear(operate);
                    break;
            }
        }

        private void PageOrderDefault_OrderDishEvent(ViewDish dish, float number, string message = null)
        {
            // A null dish is ignored. Otherwise the number is passed on unchanged, and a negative
            // number means a return.
            if (dish != null)
                OrderDish(dish, number);
        }

        void Interval_RefreshBillCostTime()
        {
            // The timer runs on the dispatcher, so the tick handler can update bound ViewBill
            // properties directly.
            tm = new DispatcherTimer();
            tm.Tick += tm_RefreshBillCostTime;
            tm.Interval = TimeSpan.FromSeconds(1);
            tm.Start();
        }

        private void tm_RefreshBillCostTime(object sender, EventArgs e)
        {
            try
            {
                // Only bills whose CostTime is already set are updated. The text is total hours,
                // then minutes and seconds, so 1 h 5 min 9 s gives "1:05:09" and 26 h 3 min 4 s
                // gives "26:03:04". Any exception is ignored and the next tick tries again.
                var billT = viewBillCollecion;
                if (billT != null && billT.Any())
                    foreach (var b in billT)
                    {
                        if (!string.IsNullOrEmpty(b.CostTime))
                        {
                            TimeSpan costSpan = DateTime.Now - b.StartTime;
                            b.CostTime = string.Format("{0}:{1:mm\\:ss}", (int)costSpan.TotalHours, costSpan);
                        }
                    }
            }
            catch
            {
            }
        }

        void BillDishScroll(bool scrollUp, bool isRound = true)
        {
            // Moves the line selection by one and wraps at both ends when isRound is true. With 5
            // lines, moving up from index 0 selects 4 and moving down from 4 selects 0. With
            // isRound false, the selection stops at the ends.
            if (scrollUp)
            {
                if (this.ListBoxBillDish.SelectedIndex > 0)
                {
                    this.ListBoxBillDish.SelectedIndex -= 1;
                }
                else
                {
                    if (isRound)
                    {
                        var temp = viewBillDishCollection.Count - 1;
                        this.ListBoxBillDish.SelectedIndex = temp;
                    }
                }
            }
            else
            {
                var temp = viewBillDishCollection.Count - 1;

                if (this.ListBoxBillDish.SelectedIndex < temp)
                {
                    this.ListBoxBillDish.SelectedIndex += 1;
                }
                else
                {
                    if (isRound)
                    {
                        this.ListBoxBillDish.SelectedIndex = 0;
                    }
                }
            }
            // Brings the new selection into view. SetViewBillDishNumber relies on this to move the
            // selection before it removes a line.
            ListBoxBillDish.ScrollIntoView(this.ListBoxBillDish.SelectedItem);
        }

        
        public bool JustRemainNumber
        {
            get
            {
                // Always true. It is passed to DishSoldoutHelper and to DialogPackageDish as their
                // remaining-number switch.
                return true;
            }
        }
        private void OrderDish(ViewDish dish, float number, string message = null)
        {
            // The message argument is overwritten by this check, so after a usable-bill check the
            // caller's prompt only survives if the check passes with an empty message.
            if (!CheckViewBillIsEnabledWithMessage(out message, currentViewBill))
            {
                MessageInfoShow(message, isWarring: true);
                return;
            }
            var price = dish.Price;
            string taste = null;
            string practice = null;
            var isPrint = true;
            //点单显示弹窗
            if (AppConfig.IsDishListShow && !dish.IsPackage)
            {
                // In list mode every non-package order opens a dialog first. Cancelling either
                // dialog clears filterFlag and nothing is ordered.
                var filterFlag = true;

                //退菜金额可调整弹窗
                if(number < 0)
                {

                    // For a return in list mode, the matching line must be unsubmitted (需要点菜) with
                    // the same dish id, price and name. If there is none, the return is dropped
                    // silently. This local variable hides the currentViewBillDish field inside
                    // this block.
                    var currentViewBillDish = viewBillDishCollection.FirstOrDefault
                    (
                        d => d.DishId.Equals(dish.Id)
                             && d.Price.Equals(dish.Price)
                             && d.DishName.Equals(dish.Name)
                              && d.State.Equals((int)QuavenorEnums.EnumBillDishState.需要点菜)
                    );
                    if (currentViewBillDish == null)
                        return;
                    // The dialog starts at the requested amount and is limited by the summed
                    // number of matching lines (1 if nothing was found). The confirmed amount is
                    // turned back into a negative number.
                    float? remainNumber = DistantBillDishNumber
                        (viewBillDishCollection, currentViewBillDish);
                    var dialogVB = new DialogSetViewBillDish(dish, "退菜", Math.Abs(number)
                        , remainNumber ?? 1, false);
                    dialogVB.Owner = Application.Current.MainWindow;
                    dialogVB.ShowDialog();
                    if (dialogVB.DialogResult.GetValueOrDefault(false))
                    {
                        number = -Math.Abs(dialogVB.DishNumber);
                    }else
                    {
                        filterFlag = false;
                    }
                }else
                {
                    float? soldoutNumber;
                    // Current sold-out stock is fetched only so the dialog can show it. The dialog
                    // then decides number, price, taste, practice and whether to print.
                    DishSoldoutHelper.Context().GetDishSoldoutNumber(dish.Id, out soldoutNumber);
                    var dialogVB = new DialogViewBillDish(dish, "点餐", number, soldoutNumber, message);
                    dialogVB.Owner = Application.Current.MainWindow;
                    dialogVB.ShowDialog();
                    if (dialogVB.DialogResult.GetValueOrDefault(false))
                    {
                        number = dialogVB.DishNumber;
                        price = dialogVB.DishPrice;
                        taste = dialogVB.DishTaste;
                        practice = dialogVB.DishPractice;
                        isPrint = dialogVB.DishIsPrint;
                        // For dishes with a custom price, a price changed in the dialog is pushed
                        // to the server as the new real-time price.
                        if (dish.IsCustomPrice)
                        {
                            RefershRealTimeDishPrice(dish.Id, dish.Price, dialogVB.DishPrice);
                        }
                    }else
                    {
                        filterFlag = false;
                    }
                }

                if (!filterFlag)
                {
                    return;
                }
            }

            // The line to select and scroll to afterwards: the new line, or the existing line the
            // new quantity was merged into.
            ViewBillDish lasetoDishBill = null;
            if (number < 0)
            {
                // Package dishes cannot be returned from the picker. The user has to select the
                // package line on the bill.
                if (dish.IsPackage)
                {
                    MessageInfoShow("请选择账单套餐菜品退菜!", true);
                    return;
                }
                //菜品退菜减价
                var currentViewBillDish = viewBillDishCollection.FirstOrDefault
                    (
                        d => d.DishId.Equals(dish.Id)
                             && d.Price.Equals(dish.Price)
                             && d.DishName.Equals(dish.Name)
                              && d.State.Equals((int) QuavenorEnums.EnumBillDishState.需要点菜)
                    );
                // A return shrinks the newest matching unsubmitted line by the amount: a line of 3
                // with number -1 becomes 2, and reaching 0 removes the line. Returns with no
                // matching line are ignored, and this branch leaves without moving the selection.
                if (currentViewBillDish != null)
                {
                    var setNumber = currentViewBillDish.Number + number;
                    this.SetViewBillDishNumber(currentViewBillDish, setNumber);
                }
                return;
            }
            else
            {
                // A new line for the current bill, stamped with the logged-in employee.
                var viewBillDish = ViewBillDish.CopyToViewBillDish
                    (dish, currentViewBill.Id, PosClient.LoginedEmployee.Id, PosClient.LoginedEmployee.Name
                        , number, price, isPrint, taste, practice);

                IList<BillPackageDish> billPackageDishList = null;

                if (dish.IsPackage)
                {
                    float? originalNumber;
                    DishSoldoutHelper.Context().GetDishSoldoutNumber(((Dish)dish).Id, out originalNumber);
                    var packageDetailNumber = originalNumber;
                    bool justRemainNumber = JustRemainNumber;
                    string inputMessage = message;
                    // Package orders always open DialogPackageDish, which chooses the components
                    // and may change number, price and print flag. Setting OriginalPrice to the
                    // dialog price lets SetMenuMaterialClear restore the package price later.
                    var dialogPD = new DialogPackageDish(dish, viewBillDish.CopyCode, number
                        , "套餐", packageDetailNumber, justRemainNumber, inputMessage);
                    dialogPD.Owner = Application.Current.MainWindow;
                    dialogPD.ShowDialog();
                    if (!dialogPD.DialogResult.GetValueOrDefault(false))
                        return;
                    billPackageDishList = dialogPD.BillPackageDishList;
                    number = dialogPD.number;
                    viewBillDish.Number = dialogPD.number;
                    viewBillDish.Price = dialogPD.price;
                    viewBillDish.OriginalPrice = viewBillDish.Price;
                    viewBillDish.IsPrint = dialogPD.DishIsPrint;
                }
                // Null for non-package dishes.
                viewBillDish.BillPackageDishList = billPackageDishList;
                //估清
                #region 菜品估清校验， 同时更新次屏菜品估清数
                if (!SetSoldoutDish(viewBillDish, ref number))
                    return;
                // SetSoldoutDish takes number by reference and may lower it to the stock still
                // available, so the line takes the adjusted value. If the check fails, the method
                // has already returned before this point.
                viewBillDish.Number = number;
                #endregion

                // Marks that the bill now has unsubmitted lines. This changes Enter into "submit"
                // outside "POS" mode and makes leaving or bill operations ask for confirmation.
                currentViewBillHelper.HasAddFoodFlag = true;
                //点菜时间（POS暂无使用，相关功能）
                if (!viewBillDishCollection.Any() && IsPosEnvironment())
                {
                    // In "POS" mode the first line ordered on an empty bill resets its start time.
                    currentViewBill.StartTime = DateTime.Now;
                }

                // Despite its name, this flag is set to true when the quantity is merged into an
                // existing line that ViewBillDish.Equals considers equal. Only when it stays false
                // is a separate line added. Package lines are never merged because each has its
                // own CopyCode.
                var isAddNewViewBillDish = false;
                lasetoDishBill = viewBillDish;
                if (!dish.IsPackage)
                {
                    //存在相同菜品+数量+做法+价格
                    var cacheViewBillDish =
                        viewBillDishCollection.FirstOrDefault(vb => vb.Equals(viewBillDish));
                    if (cacheViewBillDish != null)
                    {
                        isAddNewViewBillDish = true;
                        cacheViewBillDish.Number += viewBillDish.Number;
                        lasetoDishBill = cacheViewBillDish;
                    }
                }

                // Only the amount of the new portion is added, through the change form of
                // ReLoadViewBillHelper. This runs before the Add below, so the count it sets is
                // refreshed again by the CollectionChanged handler.
                var setAmount = viewBillDish.GetAmount(true);
                this.ReLoadViewBillHelper(setAmount);
                if (!isAddNewViewBillDish)
                {
                    viewBillDishCollection.Add(viewBillDish);
                }
            }
            // Selecting the line also fires ListBoxBillDish_SelectionChanged, which resets the
            // keypad buffer for it.
            this.ListBoxBillDish.SelectedItem = lasetoDishBill;
            this.ListBoxBillDish.ScrollIntoView(lasetoDishBill);
            //次屏显示
            #region 次屏显示 
            App.SendSecondScreen(viewBillDishCollection.ToList());
            #endregion 次屏显示
        }

        /// <summary>
        ///     账单下一步操作
        /// </summary>
        private void BillNextOparete()
        {
            // Outside "POS" mode, unsubmitted lines are submitted first and nothing else happens
            // on that key press.
            if (currentViewBillHelper.HasAddFoodFlag && !IsPosEnvironment())
            {
                ReLoadViewBillDish();
                return;
            }
            // A pre-pay flag set on the helper sends the bill to payment as a pre-payment
            // (IsPreComplete false).
            if (!IsPosEnvironment() && currentViewBillHelper.BeforePrePayFlag)
            {
                this.BillNextOparetePrePay();
                return;
            }

            // Otherwise the bill state decides: 预订 and 已点菜 start cooking through BillRequired, 开台
            // goes to payment as a full payment, and any other state only shows a warning naming
            // the state.
            switch (currentViewBillHelper.BillState)
            {
                case (int)QuavenorEnums.EnumBillState.预订:
                    this.BillRequired(currentViewBill.Id);
                    break;

                case (int)QuavenorEnums.EnumBillState.已点菜:
                    this.BillRequired(currentViewBill.Id);
                    break;

                case (int)QuavenorEnums.EnumBillState.开台:
                    currentViewBill.IsPreComplete = true;
                    this.BillFinished(currentViewBill);
                    break;

                default:
                    var message = QuavenorEnums.GetDescription(typeof(QuavenorEnums.EnumBillState), currentViewBillHelper.BillState);
                    var isWarring = true;
                    MessageInfoShow($"账单{message},请返回重置！", isWarring);
                    break;
            }
        }

        private void BillNextOparetePrepare()
        {
            // Sends the whole current bill to be prepared, behind a confirmation dialog.
            this.BillPrepare(currentViewBill.Id);
        }

        private void BillNextOparetePrePay()
        {
            // IsPreComplete false marks the payment as a pre-payment. The Enter path for state 开台
            // sets it to true instead.
            this.currentViewBill.IsPreComplete = false;
            this.BillFinished(currentViewBill);
        }

        private void ReLoadViewBillDish()
        {
            try
            {
                List<BillDish> billDishList = null;
                List<BillPackageDish> billPackageDishList = null;
                List<BillDishMaterial> billDishMaterialList = null;
                // Only lines still in 需要点菜 are sent, together with their package rows and
                // materials. If there are none, nothing is ordered.
                var parseIsSucess = ParseViewBillDishList
                    (this.viewBillDishCollection, out billDishList, out billPackageDishList,
                        out billDishMaterialList, true);
                if (parseIsSucess)
                {
                    // The current sold-out dictionary is sent with the order so BillOrder can
                    // refresh stock after a successful submit. In a pre-pay branch the bill then
                    // moves straight to payment.
                    BillOrder(billDishList, billPackageDishList, billDishMaterialList, DishSoldoutHelper.CurrentSoldoutDict);
                    if (IsPrePayEnvironment())
                    {
                        this.BillNextOparetePrePay();
                    }
                }
                // The flag is only cleared when no exception occurs. On an exception the full text
                // is shown in a message box.
                currentViewBillHelper.HasAddFoodFlag = false;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }
            // Always reloads the lines from the server, replacing local copies with their
            // submitted state whether or not the submit worked.
            LoadBillDish();
        }

        /// <summary>
        ///     账单点菜
        /// </summary>
        private void BillOrder(List<BillDish> billDishList, List<BillPackageDish> billPackageDishList,
            List<BillDishMaterial> billDishMaterialList, Dictionary<int, float> dictUpdateSoldOutNumber)
        {
            try
            {
                bool isOrder = false;

                // In a pre-pay branch, the lines are stored without printing kitchen tickets.
                // Otherwise OrderBillDish is called with its last argument set to true.
                if (IsPrePayEnvironment())
                {
                    isOrder = PosClient.PosService.OrderBillDishNoPrint(currentViewBill.Id,
                        PosClient.LoginedEmployee.Id, PosClient.LoginedEmployee.Name, billDishList, billPackageDishList, billDishMaterialList);
                }else
                {
                    isOrder = PosClient.PosService.OrderBillDish(currentViewBill.Id,
                        PosClient.LoginedEmployee.Id, PosClient.LoginedEmployee.Name, billDishList, billPackageDishList,billDishMaterialList, true);
                }
                // A false result is turned into an exception so it reaches the same warning path
                // as service errors. Stock is refreshed only after success.
                if (!isOrder)
                {
                    throw new Exception("加入失败");
                }
                MessageInfoShow("已加入！", false);
                RefershSoldOutDishThread(dictUpdateSoldOutNumber);
            }
            catch (Exception exp)
            {
                var isWarring = true;
                MessageInfoShow(exp.Message, isWarring);
            }
        }

        /// <summary>
        ///     备菜
        /// </summary>
        /// <param name="billId"></param>
        private void BillPrepare(int billId)
        {
            try
            {
                // Preparing an empty bill is refused before the confirmation dialog is shown.
                if (!viewBillDishCollection.Any())
                {
                    var isWarring = true;
                    MessageInfoShow("尚未点餐！", isWarring);
                    return;
                }
                var message = $"{currentViewBill.TableName} 确定备菜吗？";
                var isConfirm = DialogConfirm.DialogConfirmHelper(message);
                if (!isConfirm)
                {
                    return;
                }

                // The server returns the updated bill. Its State is copied into both the view bill
                // and the helper, because BillNextOparete switches on the helper's copy.
                var newBill = PosClient.PosService.TablePrepare(billId);
                currentViewBill.State = newBill.State;
                this.currentViewBillHelper.BillState = newBill.State;
                MessageInfoShow($"{currentViewBill.TableName} 备菜成功！", false);
                PosClient.NoticeUpdateCurrentBill();
                LoadBillDish();
            }
            catch (Exception exp)
            {
                var isWarring = true;
                MessageInfoShow(exp.Message, isWarring);
            }
        }

        /// <summary>
        ///     起菜
        /// </summary>
        /// <param name="billId"></param>
        private void BillRequired(int billId)
        {
            try
            {
                // Same flow as BillPrepare, but it starts cooking through TableRequire. Both
                // reload the lines afterwards so each line shows its new state.
                if (!viewBillDishCollection.Any())
                {
                    var isWarring = true;
                    MessageInfoShow("尚未点餐！", isWarring);
                    return;
                }

                var message = $"{currentViewBill.TableName} 确定起菜吗？";
                var isConfirm = DialogConfirm.DialogConfirmHelper(message);
                if (!isConfirm)
                {
                    return;
                }

                var newBill = PosClient.PosService.TableRequire(billId, true);
                currentViewBill.State = newBill.State;
                this.currentViewBillHelper.BillState = newBill.State;
                MessageInfoShow($"{currentViewBill.TableName} 起菜成功！", false);
                PosClient.NoticeUpdateCurrentBill();
                LoadBillDish();
            }
            catch (Exception exp)
            {
                var isWarring = true;
                MessageInfoShow(exp.Message, isWarring);
            }
        }

        /// <summary>
        ///     账单结账
        /// </summary>
        /// <param name="viewBill"></param>
        private void BillFinished(ViewBill viewBill)
        {
            bool isOrder = false;
            string message = string.Empty;
            //POS环境预结账，不需要提交点菜
            if (IsPosEnvironment())
            {
                isOrder = LoadPosBillFinshing(out message, viewBill);
                viewBill.DictUpdateDishSoldOutNumber = DishSoldoutHelper.CurrentSoldoutDict;

            }else
            {
                isOrder = PosClient.PosService.CheckAllowedPay(out message, viewBill.Id);
            }

            if (isOrder)
            {
                // Success navigates to the payment page with the view bill as content. Failure
                // shows the server's or local message as a warning.
                ChangeMainConcent(EnumMainPage.Payment, viewBill);
            }
            else
            {
                this.MessageInfoShow(message, isWarring: true);
            }
        }

        /// <summary>
        ///     账单结账前处理
        /// </summary>
        /// <param name="message"></param>
        /// <param name="setViewBill"></param>
        private bool LoadPosBillFinshing(out string message, ViewBill setViewBill)
        {
            message = "";
            var setBillDishs = viewBillDishCollection;

            // An empty local bill cannot go to payment.
            if (!setBillDishs.Any())
            {
                message = "尚未点餐";
                return false;
            }

            // Without automatic serial numbers the bill needs a table name, so the memo dialog is
            // opened to collect it. The result is not checked, and the method still returns true.
            if (!PosClient.IsAutoSerialNumber && string.IsNullOrWhiteSpace(currentViewBill.TableName))
            {

                this.SetBillMemo();
            }
            setViewBill.ViewBillDishList = setBillDishs.ToList();

            return true;
        }

        /// <summary>
        /// 刷新时点实时菜价
        /// </summary>
        /// <param name="dishId"></param>
        /// <param name="salePrice"></param>
        /// <param name="currentSalePrice"></param>
        private void RefershRealTimeDishPrice(int dishId, float salePrice, float currentSalePrice)
        {
            // Only changes larger than 0.01 are pushed. A price going from 28 to 30 updates the
            // server price list and bumps the "数据同步更新" version, while 28 to 28.005 does nothing.
            if (Math.Abs(salePrice - currentSalePrice) > 0.01)
            {
                Dictionary<int, float> DictDishPrice = new Dictionary<int, float>();
                DictDishPrice.Add(dishId, currentSalePrice);
                PosClient.PosService.UpdateRealTimePrice(DictDishPrice);
                PosClient.PosService.UpdateVersion(QuavenorEnums.EnumVersionType.数据同步更新.ToString());
            }
        }

        #endregion 事件操作行为

        #region 菜品估清关联
        /// <summary>
        ///     刷新本地估清列表
        /// </summary>
        /// <param name="dictUpdateSoldOutNumber"></param>
        private void RefershSoldOutDishThread(Dictionary<int, float> dictUpdateSoldOutNumber)
        {
            // Hands the changed stock numbers to DishSoldoutHelper, which updates them on its own
            // thread.
            DishSoldoutHelper.Context().RefershSoldOutDishThread(dictUpdateSoldOutNumber);
        }

        /// <summary>
        ///     离开票据详情时清除本地估清缓存
        /// </summary>
        private void ClearSoldoutCache()
        {
            // Only acts while unsubmitted lines exist. It drops the helper's local stock
            // reservations for them and tells other views to refresh sold-out numbers.
            var isChanged = currentViewBillHelper.HasAddFoodFlag;
            if (isChanged)
            {
                DishSoldoutHelper.Context().ClearSoldout();
                PosClient.NoticeRefreshDishSoldOut();
            }
        }

        /// <summary>
        /// 估清货更新POS每桌菜品数
        /// </summary>
        /// <param name="billDish"></param>
        /// <param name="setNumber"></param>
        /// <param name="originalNumber"></param>
        /// <returns></returns>
        private bool SetSoldoutDish(ViewBillDish billDish, ref float setNumber, float originalNumber = 0)
        {
            try
            {

                // Checks and reserves stock for a quantity change from originalNumber (0 for a new
                // line) to setNumber. setNumber is passed by reference and may come back lowered.
                string tipMessage = null;
                //相同菜品数量变化
                var isOk = DishSoldoutHelper.Context().
                    SetDishSoldout(
                             out tipMessage
                             , billDish.DishId
                             , ref setNumber, originalNumber
                             , billDish.IsPackage
                             , currentViewBill.Id, billDish.CopyCode, billDish.BillPackageDishList, this.JustRemainNumber);
                // A null result means no stock rule applied, and the change is accepted silently.
                // False shows the helper's message and rejects the change. True shows any tip and
                // notifies sold-out listeners.
                if (isOk.HasValue)
                {
                    if (!isOk.GetValueOrDefault(true))
                    {
                        MessageInfoShow(tipMessage, true);
                        return false;
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(tipMessage))
                        {
                            MessageInfoShow(tipMessage, false);
                        }
                        PosClient.NoticeRefreshDishSoldOut();
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception during the check rejects the change.
                this.MessageInfoShow("菜品估清校验失败!", true);
                return false;
            }
            return true;
        }

        private Dictionary<int, float> ReSetSoldoutDish(ViewBillDish billDish,
      float difftNumber, bool isCache = true,bool startThread = false,bool refreshNotice = true)
        {
                Dictionary<int, float> soldoutDishDictionary;
            try { 
              // Applies a stock change of difftNumber to an existing line. isCache true treats it
              // as a local reservation for an unsubmitted line. Only for submitted lines (isCache
              // false) with startThread set is the result pushed to the refresh thread.
              var  isOk = DishSoldoutHelper.Context().
                    ReSetDishSoldout(
                             out soldoutDishDictionary
                             , billDish.DishId
                             , difftNumber
                             , billDish.IsPackage
                             , billDish.BillId, billDish.CopyCode, billDish.BillPackageDishList, isCache);
                
                if(isOk.HasValue)
                {
                    if (!isCache) {
                        if (startThread) {
                         this.RefershSoldOutDishThread(soldoutDishDictionary);
                        }
                    }
                    if (refreshNotice) { 
                        PosClient.NoticeRefreshDishSoldOut();
                    }
                }
                // Returns the helper's dictionary, or an empty one after an exception. DishView
                // passes it on to BillOrder.
                return soldoutDishDictionary;
            }
            catch (Exception exp)
            {
                this.MessageInfoShow("菜品估清校验失败!", true);
                return new Dictionary<int, float>();
            }
        }

        private void ReSetSoldoutBill(ViewBill setViewBill)
        {
            try
            {
                // The local cache is dropped first, then all stock held by the bill's server lines
                // is released. Listeners are notified here only when no refresh thread was
                // started, because a started refresh handles that itself.
                DishSoldoutHelper.Context().ClearSoldout();
                var isUpdateSoldOut = ResetSoldoutBill(setViewBill.Id);
                if (!isUpdateSoldOut)
                {
                    PosClient.NoticeRefreshDishSoldOut();
                }
            }
            catch (Exception exp)
            {
                this.MessageInfoShow("菜品估清校验失败!", true);
            }
        }

        public static bool ResetSoldoutBill(int billId)
        {
            try
            {
                #region 系统估清
                // Reads the bill's lines from the server. The package rows are fetched in one
                // call, and only if there are lines.
                var setBillDishList = PosClient.PosService.GetBillDishListByBillId(billId);

                var cacheDict = new Dictionary<int, float>();
                List<BillPackageDish> allBillPackageDishList = null;
                if (setBillDishList.Any())
                {
                    allBillPackageDishList = PosClient.PosService.GetBillPackageDishList(billId, -1, null);
                }
                foreach (BillDish v in setBillDishList)
                {
                    List<BillPackageDish> billPackageDishList = null;
                    Dictionary<int, float> soldoutDishDictionary = null;
                    if (v.IsPackage)
                    {
                        billPackageDishList = allBillPackageDishList.Where(c => c.CopyCode == v.CopyCode).ToList();
                    }
                    // Each line's stock is given back by passing its negated number: a line of 2
                    // passes -2. Results of all lines are merged into cacheDict.
                    var soldOutSetNumber = -v.Number;
                    var isSystemSetSoldout = DishSoldoutHelper.Context()
                        .ReSetDishSoldout(out soldoutDishDictionary, v.DishId,
                            soldOutSetNumber, v.IsPackage, v.BillId, v.CopyCode, billPackageDishList, false);

                    if (isSystemSetSoldout.HasValue && soldoutDishDictionary != null)
                    {
                        DishSoldoutHelper.Context().SetSoldoutCache(ref cacheDict, soldoutDishDictionary);
                    }
                }
                //系统估清更新
                if (cacheDict.Any())
                {
                    DishSoldoutHelper.Context().RefershSoldOutDishThread(cacheDict);
                    return true;
                }
                #endregion
            }
            catch (Exception exp)
            {
                LogHelper.Error("更新账单估清错误:" + exp.ToString());
            }

            return false;
        }

        #endregion

        #region 账单菜单分析
        /// <summary>
        ///     重置选中菜品加载状态，解决操作时TEXT改变触发改变时间
        /// </summary>
        private void ReLoadSetMenuNumber()
        {
            // Empties the keypad buffer, so the next digit starts a new number instead of
            // extending the old one.
            loadedNumber = string.Empty;
        }

        private void SetMenuNumber(object operate)
        {
            var viewBillDish = currentViewBillDish;

            string message = null;

            // The keypad only edits unsubmitted lines.
            if (!IsViewBillDishDefaultState(viewBillDish.State, out message))
            {
                this.MessageInfoShow(message, false);
                return;
            }

            var menuPara = operate as string;

            var originalNumber = viewBillDish.Number;
            var isClear = false;
            // Builds the quantity as text. From an empty buffer, 2 then 5 gives "25", "←" gives
            // "2", and a second "←" empties the buffer, which sets the line to 1 and clears the
            // buffer again. A second "." is ignored.
            switch (menuPara)
            {
                case "←":
                    if (string.IsNullOrWhiteSpace(loadedNumber))
                        return;
                    loadedNumber = loadedNumber.Remove(loadedNumber.Length - 1);
                    if (string.IsNullOrWhiteSpace(loadedNumber))
                    {
                        loadedNumber = "1";
                        isClear = true;
                    }
                    break;

                case ".":
                    if (loadedNumber.Contains(menuPara)) break;
                    loadedNumber += menuPara;
                    break;

                default:
                    loadedNumber += menuPara;
                    break;
            }
            var setNumber = (float)0;
            float parseNumber = 0;
            // "2." still parses as 2, so the number updates while decimals are typed. Text that
            // does not parse keeps the old number and resets the buffer.
            if (float.TryParse(loadedNumber, out parseNumber))
            {
                setNumber = parseNumber;
            }
            else
            {
                setNumber = originalNumber;
                ReLoadSetMenuNumber();
            }
            if (isClear)
            {
                this.ReLoadSetMenuNumber();
            }
            this.SetViewBillDishNumber(viewBillDish, setNumber);
            // If the stock check changed or rejected the number, the buffer is reset so the next
            // digit does not build on a value that was not applied.
            if (viewBillDish.Number != setNumber)
            {
                this.ReLoadSetMenuNumber();
            }
        }

        private void SetViewBillDishNumber(ViewBillDish setViewBillDish, float setNumber)
        {
            var originalNumber = setViewBillDish.Number;
            // The stock check runs before anything changes. If it rejects the number, the line and
            // the totals stay as they were.
            if (!SetSoldoutDish(setViewBillDish, ref setNumber, originalNumber))
                return;

            // The total changes by the amount of a temporary line with the difference as Number
            // and the same Price. Going from 3 to 1 passes the amount of -2 at that price.
            var setDiffrentNumber = setNumber - setViewBillDish.Number;

            this.ReLoadViewBillHelper(new ViewBillDish()
            {
                Number = setDiffrentNumber,
                Price = setViewBillDish.Price
            }.GetAmount(true));

            if (setNumber.Equals(0))
            {
                // The selection moves up (wrapping to the last line) before the line is removed,
                // so the selection is not left empty.
                BillDishScroll(true);
                viewBillDishCollection.Remove(setViewBillDish);
                // After a removal, HasAddFoodFlag stays set only if unsubmitted lines remain, and
                // the pre-pay flag is recomputed the same way LoadBillDish does it.
                currentViewBillHelper.HasAddFoodFlag = viewBillDishCollection.Any(d => d.State.Equals((int)QuavenorEnums.EnumBillDishState.需要点菜));
                if (IsPrePayEnvironment())
                {
                    currentViewBillHelper.HasBillDishPrePay = viewBillDishCollection.Any(c => !c.IsPaying);
                }
            }
            else
            {
                setViewBillDish.Number = setNumber;
            }
            currentViewBillHelper.BillTotalCount = Convert.ToInt32(viewBillDishCollection.Sum(p => p.Number));

            //次屏显示
            #region 次屏显示 
            App.SendSecondScreen(viewBillDishCollection.ToList());
            #endregion 次屏显示
        }

        /// <summary>
        ///     选中菜品口味功能
        /// </summary>
        /// <param name="operate"></param>
        private void SetMenuTaste(object operate)
        {
            var viewBillDish = currentViewBillDish;
            string message = null;
            // Tastes can only change on unsubmitted lines.
            if (!IsViewBillDishDefaultState(viewBillDish.State, out message))
            {
                MessageInfoShow(message, false);
                return;
            }
            //已下单的菜品不可修改
            var menuPara = operate as string;
            if (!string.IsNullOrWhiteSpace(menuPara))
            {
                // Toggles one entry in a comma list. With Taste "A,B", pressing B gives "A", and
                // pressing C gives "A,C". Removing the last entry leaves Taste null.
                var originalTaste = viewBillDish.Taste ?? string.Empty;
                var splitList = originalTaste.Split(',').ToList();

                if (splitList.Contains(menuPara))
                {
                    splitList.Remove(menuPara);
                    string setString = null;
                    foreach (string item in splitList)
                    {
                        if (string.IsNullOrWhiteSpace(setString))
                        {
                            setString = item;
                        }
                        else
                        {
                            setString = AddToString(setString, item);
                        }
                    }
                    originalTaste = setString;
                }
                else
                {
                    originalTaste = AddToString(originalTaste, menuPara);
                }
                viewBillDish.Taste = originalTaste;
            }
        }

        /// <summary>
        ///     选中菜品做法功能
        /// </summary>
        /// <param name="operate"></param>
        private void SetMenuPractice(object operate)
        {
            var viewBillDish = currentViewBillDish;
            string message = null;
            // Same toggle logic as SetMenuTaste, applied to Practice.
            if (!IsViewBillDishDefaultState(viewBillDish.State, out message))
            {
                MessageInfoShow(message, false);
                return;
            }
            //已下单的菜品不可修改
            var menuPara = operate as string;
            if (!string.IsNullOrWhiteSpace(menuPara))
            {
                // The local is named originalTaste but holds the practice list here: with Practice
                // "A", pressing A gives null, and pressing B gives "A,B".
                var originalTaste = viewBillDish.Practice ?? string.Empty;
                var splitList = originalTaste.Split(',').ToList();

                if (splitList.Contains(menuPara))
                {
                    splitList.Remove(menuPara);
                    string setString = null;
                    foreach (string item in splitList)
                    {
                        if (string.IsNullOrWhiteSpace(setString))
                        {
                            setString = item;
                        }
                        else
                        {
                            setString = AddToString(setString, item);
                        }
                    }
                    originalTaste = setString;
                }
                else
                {
                    originalTaste = AddToString(originalTaste, menuPara);
                }
                viewBillDish.Practice = originalTaste;
            }
        }

        /// <summary>
        ///     选中菜品加料/加料功能
        /// </summary>
        /// <param name="operate"></param>
        private void SetMenuMaterial(object operate)
        {
            var viewBillDish = currentViewBillDish;
            string message = null;
            // Materials can only be added to unsubmitted lines, and each click adds one unit of
            // one material.
            if (!IsViewBillDishDefaultState(viewBillDish.State, out message))
            {
                MessageInfoShow(message, false);
                return;
            }
            //已下单的菜品不可修改
            string menuPara = operate as string;
            if (string.IsNullOrWhiteSpace(menuPara))
            {
                return;
            }

            if (viewBillDish.BillDishMaterialList == null)
            {
                viewBillDish.BillDishMaterialList = new List<BillDishMaterial>();
            }

            //加料维护在账单中
            var currentBillDishMaterialList = viewBillDish.BillDishMaterialList;

            //解析菜单中格式[菜品名称][￥价格-单位]
            String reg = @"(.*)\r(\d+\.?\d*)元/(.*)[\s\S]*";
            // The menu text must be a name, a carriage return, a number, the literal "元/" and a
            // unit. For "Egg\r2.5元/份" this gives name "Egg", price 2.5 and unit "份". Text in any
            // other form is rejected with a warning.
            var match = Regex.Match(menuPara, reg);
            if (!match.Success)
            {
                var isWarringthen = true;
                MessageInfoShow("菜品解析失败！", isWarringthen);
                return;
            }

            string selectName = match.Groups[1].Value;
            float selectPrice = Convert.ToSingle(match.Groups[2].Value);
            string selectUnit = match.Groups[3].Value;

            // The material must still exist in PosClient.MaterialDishList with the same name,
            // price and unit.
            var setDish = PosClient.MaterialDishList.FirstOrDefault(d => d.Name.Equals(selectName) && d.Price.Equals(selectPrice) &&
                d.Unit.Equals(selectUnit));
            if (setDish == null)
            {
                MessageInfoShow("菜品已去除,不可用！", false);
                return;
            }

            //已点击做法[做法名称][价格][加料]组合判断
            var currentBillDishMaterial = currentBillDishMaterialList.FirstOrDefault
                (
                    m =>
                    m.DishName.Equals(selectName)
                    && m.DishPrice.Equals(selectPrice)
                );
            // A material already on the line with the same name and price gets one more unit.
            // Otherwise it is added with a count of 1.
            if (currentBillDishMaterial == null)
            {
                currentBillDishMaterial = ViewBillDish.CopyToBillDishMaterial(setDish, PosClient.LoginedEmployee.Id,
                    viewBillDish.CopyCode, 1);

                currentBillDishMaterialList.Add(currentBillDishMaterial);
            }
            else
            {
                currentBillDishMaterial.DishNumber += 1;
            }
            //重新计算加料备注、加料价格
            string setMemo = null;
            var setPrice = (float)0;
            // The memo and extra price are rebuilt from the whole list: one Egg at 2.5 tapped
            // twice gives "Egg x2" and an extra 5.
            foreach (BillDishMaterial material in currentBillDishMaterialList)
            {
                string perMemo = null;
                perMemo = string.Format("{0} x{1}", material.DishName, material.DishNumber);
                if (string.IsNullOrWhiteSpace(setMemo))
                {
                    setMemo = perMemo;
                }
                else
                {
                    setMemo = string.Format("{0},{1}", setMemo, perMemo);
                }
                setPrice += material.DishPrice * material.DishNumber;
            }

            viewBillDish.MaterialMemo = setMemo;
            viewBillDish.IsMaterial = true;

            // The new price is OriginalPrice plus all materials. Totals change by the price
            // difference times Number: with OriginalPrice 20, Price 22.5 and Number 2, a second
            // egg makes the price 25 and adds 5.
            var setNewPrice = viewBillDish.OriginalPrice + setPrice;
            var setDiffrentPrice = setNewPrice - viewBillDish.Price;
            viewBillDish.Price = setNewPrice;
            if (setDiffrentPrice.Equals(0)) return;

            this.ReLoadViewBillHelper(setDiffrentPrice * viewBillDish.Number);
        }

        private void SetMenuMaterialClear()
        {
            var viewBillDish = currentViewBillDish;
            //已下单的菜品不可修改
            var currentBillDishMaterialList = viewBillDish.BillDishMaterialList;
            // Nothing happens when the line has no materials. Otherwise the price goes back to
            // OriginalPrice: with Price 25, OriginalPrice 20 and Number 2, the totals drop by 10.
            if (currentBillDishMaterialList == null || !currentBillDishMaterialList.Any()) return;

            viewBillDish.IsMaterial = false;
            viewBillDish.MaterialMemo = null;
            var setDiffrentPrice = (float)viewBillDish.OriginalPrice - viewBillDish.Price;
            viewBillDish.Price = viewBillDish.OriginalPrice;
            currentBillDishMaterialList.Clear();
            if (setDiffrentPrice.Equals(0)) return;
            this.ReLoadViewBillHelper(setDiffrentPrice * viewBillDish.Number);
        }

        private void SetMenuClear(object operate)
        {
            var viewBillDish = currentViewBillDish;
            //已下单的菜品不可修改
            if (!viewBillDish.State.Equals((int)QuavenorEnums.EnumBillDishState.需要点菜)) { return; }

            if (!string.IsNullOrWhiteSpace(viewBillDish.Memo))
            {
                var substring = operate as string;
                switch (substring)
                {
                    // The operate string picks which part to clear. Any unknown value clears
                    // taste, practice and materials together.
                    case "口味":
                        viewBillDish.Taste = null;
                        break;

                    case "做法":
                        viewBillDish.Practice = null;
                        break;

                    case "加料":
                        SetMenuMaterialClear();
                        break;

                    default:
                        viewBillDish.Taste = null;
                        viewBillDish.Practice = null;
                        SetMenuMaterialClear();
                        break;
                }
            }
        }

        private void SetMenuMore(object operate)
        {
            var setViewBillDish = currentViewBillDish;
            // Checks the line, then the bill. The second screen is refreshed after every branch,
            // including refused operations.
            if (setViewBillDish == null)
            {
                MessageInfoShow("未选中请重试，或先选中套餐后再操作！", isWarring: true);
                return;
            }
            string message = "";

            if (!CheckViewBillIsEnabledWithMessage(out message, currentViewBill))
            {
                MessageInfoShow(message, isWarring: true);
                return;
            }

            var substring = operate as string;
            // The strings come from menu headers (BillDishMenuItem_OnClick) or from the picker,
            // and must match exactly.
            switch (substring)
            {
                case "已上菜":
                    DishBeedOn();
                    break;

                case "查看菜品":
                    DishView();
                    break;

                case "恢复原价":
                    var isRecoverGiven = false;
                    DishGiven(isRecoverGiven);
                    break;

                case "设为赠品":
                    var isGiven = true;
                    DishGiven(isGiven);
                    break;

                case "发送催菜单":
                    DishHurryPrint();
                    break;

                case "菜品转台":
                    DishTranfer();
                    break;

                case "退菜":
                    DishReturn();
                    break;

                case "称重校验":
                    DishModifyNumber();
                    break;

                case "单品折扣":
                    DishDiscount();
                    break;

                default:
                    MessageInfoShow($"操作：{substring}不可用！", isWarring: true);
                    break;
            }
            //次屏显示
            #region 次屏显示 
            if (viewBillDishCollection != null)
                App.SendSecondScreen(viewBillDishCollection.ToList());
            #endregion 次屏显示
        }

        /// <summary>
        ///     菜品上菜操作
        /// </summary>
        private void DishBeedOn()
        {
            var viewBillDish = currentViewBillDish;
            // Only lines sent for preparation or cooking can be marked as served. Lines in 已完成 get
            // their own message, and every other state gets the generic refusal.
            switch (viewBillDish.State)
            {
                default:
                    string message = "仅起菜或备菜状态可用！";
                    if (viewBillDish.State.Equals((int)QuavenorEnums.EnumBillDishState.已完成))
                    {
                        message = "已上菜！";
                    }
                    MessageInfoShow(message, false);
                    break;

                case (int)QuavenorEnums.EnumBillDishState.已发送备菜:
                case (int)QuavenorEnums.EnumBillDishState.已发送起菜:
                    try
                    {
                        // The server returns the updated line, and its State replaces the local
                        // one.
                        var billDish = PosClient.PosService.OrderBeenOnBillDish
                                                   (viewBillDish.Id, PosClient.LoginedEmployee.Id
                                                       , PosClient.LoginedEmployee.Name);
                        viewBillDish.State = billDish.State;
                    }
                    catch (Exception exp)
                    {
                        var isWarring = true;

                        MessageInfoShow(exp.Message, isWarring);
                    }
                    break;
            }
        }

        /// <summary>
        ///     对话框查看菜品
        /// </summary>
        private void DishView()
        {
            var viewBillDish = currentViewBillDish;
            float? soldoutNumber = null;
            // The dialog shows the line with current sold-out stock. Taste and practice are always
            // taken back from it.
            DishSoldoutHelper.Context().GetDishSoldoutNumber(viewBillDish.DishId, out soldoutNumber);
            var dialogVB = new DialogViewBillDish(currentViewBillDish, "查看菜品", currentViewBillDish.Number, soldoutNumber);
            dialogVB.Owner = Application.Current.MainWindow;
            dialogVB.ShowDialog();
            if (dialogVB.DialogResult.GetValueOrDefault(false))
            {
                viewBillDish.Taste = dialogVB.DishTaste;
                viewBillDish.Practice = dialogVB.DishPractice;
                var isOrder = viewBillDish.State.Equals((int)QuavenorEnums.EnumBillDishState.需要点菜);
                var number = viewBillDish.Number;
                Dictionary<int, float> soldoutDishDictionary = null;
                // Quantity or price changes adjust stock by the difference, for example 2 to 3
                // gives 1, reserving locally for unsubmitted lines. The totals change by the
                // difference times the new price.
                if (!number.Equals(dialogVB.DishNumber) || !viewBillDish.Price.Equals(dialogVB.DishPrice))
                {
                    if (viewBillDish.IsCustomPrice)
                    {
                        RefershRealTimeDishPrice(viewBillDish.DishId, viewBillDish.Price, dialogVB.DishPrice);
                    }
                    var number1 = dialogVB.DishNumber;
                    var setDiffrentNumber = dialogVB.DishNumber - viewBillDish.Number;
                    soldoutDishDictionary = this.ReSetSoldoutDish(viewBillDish, setDiffrentNumber, isOrder, false, true);
                    viewBillDish.Number = number1;
                    viewBillDish.Price = dialogVB.DishPrice;
                    this.ReLoadViewBillHelper(new ViewBillDish() { Number = setDiffrentNumber, Price = viewBillDish.Price }.GetAmount(true));
                }
                //已确认的菜品后台处理
                if (!isOrder)
                {
                    //已确认的菜品信息更新
                    var billDishList = new List<BillDish>() { ViewBillDish.CopyToBillDish(viewBillDish) };
                    var billPackageDishList = new List<BillPackageDish>();
                    var billDishMaterialList = new List<BillDishMaterial>();
                    BillOrder(billDishList, billPackageDishList, billDishMaterialList, soldoutDishDictionary);
                }
                MessageInfoShow("设置菜品成功！", isWarring: false);
            }
        }

        /// <summary>
        ///     菜品赠送/恢复原价
        /// </summary>
        private void DishGiven(bool isGiven = true)
        {
            // Pre-paid lines and lines paid through a net payment (PayState 1) cannot be made free
            // or restored.
            if (IsPrePayEnvironment() && currentViewBillDish.IsPaying)
            {
                MessageInfoShow("已预结，不可操作", false);
                return;
            }
            if (currentViewBillDish.PayState == 1)
            {
                MessageInfoShow($"已使用【{MBillNetPay.GetNetPayName(currentViewBillDish.PaySource)}】支付，不能{(isGiven ? "赠送" : "恢复原价")}！", isWarring: false);
                return;
            }

            // An employee with the 权限变更 permission must authorise. If authorisation is cancelled
            // (null), nothing happens.
            Employee employee = EldeNia.UIL.Custom.Authorization.GetAuthorizationEmployee
                (QuavenorEnums.EnumAuthorization.权限变更);
            if (employee == null)
                return;

            try
            {
                var viewBillDish = currentViewBillDish;
                var number = viewBillDish.Number;

                // The dialog defaults to, and is limited by, the summed number of matching lines.
                float? remainNumber = DistantBillDishNumber
                    (viewBillDishCollection, viewBillDish);

                var title = isGiven ? "设为赠品" : "恢复原价";

                var dialogGB = new DialogSetViewBillDish(viewBillDish, title, remainNumber ?? 1,
                    remainNumber);
                dialogGB.Owner = Application.Current.MainWindow;
                dialogGB.ShowDialog();
                if (dialogGB.DialogResult.GetValueOrDefault(false))
                {
                    number = dialogGB.DishNumber;

                    // The server may split the line. The returned copy of the selected line
                    // updates it in place, and other returned lines update lines with the same Id
                    // or are added as new lines.
                    var billDishList = PosClient.PosService.OrderGivenBillDish
                        (ViewBillDish.CopyToBillDish(viewBillDish), PosClient.LoginedEmployee.Id, number, isGiven);
                    var originalBillDish = billDishList.FirstOrDefault(d => d.Id.Equals(viewBillDish.Id));
                    if (originalBillDish != null)
                    {
                        viewBillDish.Number = originalBillDish.Number;
                        viewBillDish.Price = originalBillDish.Price;
                        billDishList.Remove(originalBillDish);
                    }
                    foreach (BillDish billDish in billDishList)
                    {
                        var viewBillDishPackage = viewBillDishCollection.FirstOrDefault
                            (d => !d.Id.Equals(viewBillDish.Id) && d.Id.Equals(billDish.Id));
                        if (viewBillDishPackage != null)
                        {
                            viewBillDishPackage.Number = billDish.Number;
                            viewBillDishPackage.Price = billDish.Price;
                        }
                        else
                        {
                            var viewBillDishAdd =
                                ViewBillDish.CopyToViewBillDish(billDish, 0, 0, null, null);

                            viewBillDishCollection.Add(viewBillDishAdd);
                        }
                    }
                    this.ListBoxBillDish.ScrollIntoView(viewBillDishCollection.LastOrDefault());
                    // Totals are recomputed from all lines, because the returned lines may change
                    // several prices at once.
                    this.ReLoadViewBillHelper();
                    this.MessageInfoShow($"{title}成功！", isWarring: false);
                    this.NoticePageOrderGraphicsDishMenuReLoad();
                }
            }
            catch (Exception exp)
            {
                var isWarring = true;
                this.MessageInfoShow(exp.Message, isWarring);
            }
        }

        /// <summary>
        ///     催菜单操作
        /// </summary>
        private void DishHurryPrint()
        {
            // Reminders are not sent in POS mode. The bill must be in 起菜 and the line sent for
            // cooking, and only lines of that dish id are printed.
            if (IsPosEnvironment())
            {
                this.MessageInfoShow("此环境不可操作！", false);
                return;
            }
            var viewBillDish = currentViewBillDish;
            var isOrder = CheckBillOrderState();
            if (!isOrder) return;
            var setViewBill = currentViewBill;

            string bpMessage = null;
            // Both checks must pass: the bill must be usable and in state Required. The empty
            // branch is the pass case.
            if (CheckViewBillIsEnabled(setViewBill) &&
                setViewBill.State.Equals((int)QuavenorEnums.EnumBillState.Required))
            {
            }
            else
            {
                bpMessage = "仅桌台起菜状态可用！";
                MessageInfoShow(bpMessage, false);
                return;
            }
            //菜品未起菜的不允许催菜
            if (!viewBillDish.State.Equals((int) QuavenorEnums.EnumBillDishState.已发送起菜))
            {
                bpMessage = "仅菜品起菜状态可用！";
                MessageInfoShow(bpMessage, false);
                return;
            }
            // Only this dish's lines are printed, because PrintBill filters by printDishId.
            var setDishId = viewBillDish.DishId;
            this.PrintBill("催菜单", currentViewBill, currentViewBillHelper.BillShouldPayment,
                    PosClient.LoginedEmployee.Id, PosClient.LoginedEmployee.Name, printDishId: setDishId);
        }

        /// <summary>
        ///     菜品转台操作
        /// </summary>
        private void DishTranfer()
        {
            // Moving lines to another table is only offered outside "POS" mode.
            if (IsPosEnvironment())
            {
                this.MessageInfoShow("此环境不可操作！", isWarring: false);
                return;
            }
            var viewBillDish = currentViewBillDish;
            try
            {
                var number = currentViewBillDish.Number;

                float? remainNumber = DistantBillDishNumber
                    (viewBillDishCollection, viewBillDish);

                var title = "菜品转台";

                var dialogGB = new DialogSetViewBillDish(currentViewBillDish, title, remainNumber ?? 1,
                    remainNumber);
                dialogGB.Owner = Application.Current.MainWindow;
                dialogGB.ShowDialog();
                if (dialogGB.DialogResult.GetValueOrDefault(false))
                {
                    // The moved quantity comes from the first dialog. The target table and bill
                    // come from the second, which is opened with isCheckFree set.
                    number = dialogGB.DishNumber;

                    var dialogCT = new DialogChoosedTable(currentViewBill, "菜品转台", isCheckFree: true);
                    dialogCT.Owner = Application.Current.MainWindow;
                    dialogCT.ShowDialog();

                    if (dialogCT.DialogResult.GetValueOrDefault(false))
                    {
                        var billDish = ViewBillDish.CopyToBillDish(viewBillDish);
                        billDish.Number = number;
                        var billDishList = new List<BillDish>() { billDish };
                        var selectTable = dialogCT.SelectTable;
                        var selectBillId = dialogCT.SelectBillId;
                        // Moving a line into the bill it is already on is refused.
                        if (currentViewBill.Id.Equals(selectBillId))
                        {
                            MessageInfoShow("同账单不可操作！", false);
                            return;
                        }
                        // In a pre-pay branch a pre-paid line cannot be moved. The check reads
                        // IsPaying from the converted copy.
                        if (IsPrePayEnvironment())
                        {
                            if (billDishList.Any(c => c.IsPaying))
                            {
                                MessageInfoShow("包含已预结项，不可操作！", false);
                                return;
                            }
                        }

                        var customerNumber = currentViewBill.CustomerNumber;
                        var memo = currentViewBill.Memo;

                        var newBill = PosClient.PosService.OrderTranferBillDish(billDishList, currentViewBill.Id,
                            selectTable.Id,
                            selectTable.Name, PosClient.LoginedEmployee.Id
                            , PosClient.LoginedEmployee.Name, customerNumber,
                            memo, 1, selectBillId);
                        PosClient.NoticeUpdateCurrentBill();
                        // If the target is on the same table, the bill list is rebuilt and the
                        // target bill is selected. Otherwise only this bill's lines are reloaded.
                        if (currentViewTable.Id.Equals(selectTable.Id))
                        {
                            this.LoadBillList(currentViewTable, true, selectBillId: newBill.Id);
                        }else
                        {
                            this.LoadBillDish();
                        }
                        MessageInfoShow("菜品转台成功！", false);
                    }
                }
            }
            catch (Exception exp)
            {
                var isWarring = true;

                MessageInfoShow(exp.Message, isWarring);
            }
        }

        /// <summary>
        ///     对话框退菜
        /// </summary>
        private void DishReturn()
        {
            var viewBillDish = currentViewBillDish;
            var currentState = viewBillDish.State;
            // Lines already in 退菜 cannot be returned again, and neither can lines paid through a
            // net payment.
            if (currentState.Equals((int)QuavenorEnums.EnumBillDishState.退菜))
            {
                MessageInfoShow("退菜状态不可用！", isWarring: false);
                return;
            }

            if (viewBillDish.PayState == 1)
            {
                MessageInfoShow($"已使用【{MBillNetPay.GetNetPayName(viewBillDish.PaySource)}】支付，不能退菜！", isWarring: false);
                return;
            }

            // An employee with 退菜授权 must authorise. That employee, not the logged-in one, is
            // recorded on the return.
            Employee employee = Authorization.GetAuthorizationEmployee
                (QuavenorEnums.EnumAuthorization.退菜授权);
            if (employee == null)
                return;
            try
            {
                var number = currentViewBillDish.Number;
                float? remainNumber = DistantBillDishNumber
                    (viewBillDishCollection, viewBillDish);
                // The dialog asks for an amount, a reason and a check option. The amount is
                // limited by the summed number of matching lines.
                var dialogTB = new DialogSetViewBillDish(currentViewBillDish, "退菜", remainNumber ?? 1
                    , remainNumber, hasResion: true, isChecked: true);
                dialogTB.Owner = Application.Current.MainWindow;
                dialogTB.ShowDialog();

                if (dialogTB.DialogResult.GetValueOrDefault(false))
                {
                    number = dialogTB.DishNumber;
                    //退菜时估清逻辑同数量减少处理
                    if (viewBillDish.State.Equals((int) QuavenorEnums.EnumBillDishState.需要点菜))
                    {
                        var setNumber = this.currentViewBillDish.Number - number;
                        this.SetViewBillDishNumber(viewBillDish, setNumber);
                    }
                    else
                    {
                        var resion = dialogTB.DialogResion;
                        // A submitted line gets a return line from the server, which is appended.
                        // Its stock is released with the negated amount (not as a local
                        // reservation) and pushed to the refresh thread.
                        var reBillDish = PosClient.PosService.OrderReturnBillDish
                            (ViewBillDish.CopyToBillDish(viewBillDish)
                                , employee.Id,
                                employee.Name, number, resion, dialogTB.DialogCheck);

                        var viewBillDishAdd =
                            ViewBillDish.CopyToViewBillDish(reBillDish, 0, 0, null, null);
                        viewBillDishCollection.Add(viewBillDishAdd);
                        this.ListBoxBillDish.ScrollIntoView(viewBillDishCollection.LastOrDefault());

                        var setNumber = -number;
                        Dictionary<int, float> soldoutDishDictionary = null;
                        DishSoldoutHelper.Context().ReSetDishSoldout
                                (out
                                 soldoutDishDictionary
                                 , viewBillDish.DishId, setNumber
                                 , viewBillDish.IsPackage
                                 , currentViewBill.Id, viewBillDish.CopyCode, viewBillDish.BillPackageDishList, false);
                        this.RefershSoldOutDishThread(soldoutDishDictionary);
                    }
                    // Totals are recomputed from all lines. In a pre-pay branch a return always
                    // marks the bill as having lines not yet pre-paid.
                    this.ReLoadViewBillHelper();
                    if (IsPrePayEnvironment())
                    {
                        currentViewBillHelper.HasBillDishPrePay = true;
                    }
                    MessageInfoShow("退菜成功！", false);
                }
            }
            catch (Exception exp)
            {
                var isWarring = true;
                MessageInfoShow(exp.Message, isWarring);
            }
        }

        /// <summary>
        ///     菜品称重功能
        /// </summary>
        private void DishModifyNumber()
        {
            var viewBillDish = currentViewBillDish;
            var state = viewBillDish.State;
            // Served lines (已完成) cannot be reweighed, and in a pre-pay branch neither can pre-paid
            // lines.
            switch (state)
            {
                case (int)QuavenorEnums.EnumBillDishState.已完成:
                    MessageInfoShow("已上菜状态不可用！", false);
                    break;
                default:
                    if (IsPrePayEnvironment() &&
                        viewBillDish.IsPaying)
                    {
                        MessageInfoShow("已预结，不可操作", false);
                        return;
                    }
                    try
                    {
                        var number = viewBillDish.Number;
                        float? nowViewBillDishCount = null;
                        DishSoldoutHelper.Context().GetDishSoldoutNumber(viewBillDish.DishId, out nowViewBillDishCount);

                        var title = "称重校验";
                        // The dialog starts from the line's current number and shows current
                        // sold-out stock. The difference is taken before any server call.
                        var dialogMB = new DialogSetViewBillDish(viewBillDish, title, number
                            , nowViewBillDishCount, false);
                        dialogMB.Owner = Application.Current.MainWindow;
                        dialogMB.ShowDialog();
                        if (dialogMB.DialogResult.GetValueOrDefault(false))
                        {
                            var setDiffrentNumber =
                                dialogMB.DishNumber - viewBillDish.Number;
                            number = dialogMB.DishNumber;
                            var isOrder = viewBillDish.State.Equals((int)QuavenorEnums.EnumBillDishState.需要点菜);
                            //已确认的菜品信息更新
                            if (!isOrder)
                            {
                                var billDish = PosClient.PosService.OrderModifyBillDishNumber(viewBillDish.Id,
                                    PosClient.LoginedEmployee.Id, number);
                                number = billDish.Number;
                            }
                            //同点菜修改选中的菜分数
                            viewBillDish.Number = number;
                            this.MessageInfoShow($"{title}成功！", isWarring: false);
                            // Totals and stock change only when the number actually changed. Stock
                            // is reserved locally for unsubmitted lines and pushed to the refresh
                            // thread for submitted ones.
                            if (!setDiffrentNumber.Equals(0))
                            {
                                this.ReLoadViewBillHelper(new ViewBillDish() { Number = setDiffrentNumber, Price = viewBillDish.Price }.GetAmount(true));
                                {
                                    var setNumber = setDiffrentNumber;
                                    var isCache = isOrder;
                                    var isUpdateNumber = true;
                                    this.ReSetSoldoutDish(viewBillDish, setNumber, isCache, isUpdateNumber);
                                }
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        var isWarring = true;
                        this.MessageInfoShow(exp.Message, isWarring);
                    }
                    break;
            }
        }

        /// <summary>
        ///     菜品单品折扣
        /// </summary>
        private void DishDiscount()
        {
            var viewBillDish = currentViewBillDish;

            var state = viewBillDish.State;
            // Returned lines (退菜), pre-paid lines and lines paid through a net payment cannot be
            // discounted.
            switch (state)
            {
                case (int)QuavenorEnums.EnumBillDishState.退菜:
                    MessageInfoShow("退菜状态不可用！", isWarring: false);
                    break;
                default:
                    if (IsPrePayEnvironment() &&
                        viewBillDish.IsPaying)
                    {
                        MessageInfoShow("已预结，不可操作", false);
                        return;
                    }
                    if (viewBillDish.PayState == 1)
                    {
                        MessageInfoShow($"已使用【{MBillNetPay.GetNetPayName(viewBillDish.PaySource)}】支付，不能折扣！", isWarring: false);
                        return;
                    }
                    // An employee with 菜品折扣授权 must authorise. The dialog may switch to another
                    // employee, whose id is sent to the server.
                    Employee employee = Authorization.GetAuthorizationEmployee
                        (QuavenorEnums.EnumAuthorization.菜品折扣授权);
                    if (employee == null)
                        return;
                    try
                    {
                        var number = currentViewBillDish.Number;

                        float? remainNumber = DistantBillDishNumber
                           (viewBillDishCollection, viewBillDish);
                        var title = "单品折扣";
                        var dialogTB = new DialogDiscountViewBillDish(employee, currentViewBillDish, title, remainNumber ?? 1
                            , remainNumber);
                        dialogTB.Owner = Application.Current.MainWindow;
                        dialogTB.ShowDialog();

                        if (dialogTB.DialogResult.GetValueOrDefault(false))
                        {
                            number = dialogTB.DishNumber;
                            var dish = dialogTB.DishDiscount;
                            var isReturnDish = dialogTB.IsDiscount;
                            var currentEmployee = dialogTB.CurrentEmployee;

                            // As in DishGiven, the server may split the line. Number, price and
                            // both discount fields are copied from the returned lines, and unknown
                            // lines are added.
                            var billDishList = PosClient.PosService.OrderDiscountBillDish
                                (ViewBillDish.CopyToBillDish(
                                  viewBillDish), number, currentEmployee.Id, dish, isReturnDish);
                            var originalBillDish = billDishList.FirstOrDefault(d => d.Id.Equals(viewBillDish.Id));
                            if (originalBillDish != null)
                            {
                                viewBillDish.Number = originalBillDish.Number;
                                viewBillDish.Price = originalBillDish.Price;
                                viewBillDish.DiscountRate = originalBillDish.DiscountRate;
                                viewBillDish.DiscountRateType = originalBillDish.DiscountRateType;
                                billDishList.Remove(originalBillDish);
                            }
                            foreach (BillDish billDish in billDishList)
                            {
                                var viewBillDishPackage = viewBillDishCollection.FirstOrDefault
                                    (
                                        d =>
                                        !d.Id.Equals(viewBillDish.Id)
                                        && d.Id.Equals(billDish.Id));
                                if (viewBillDishPackage != null)
                                {
                                    viewBillDishPackage.Number = billDish.Number;
                                    viewBillDishPackage.Price = billDish.Price;
                                    viewBillDishPackage.DiscountRate = billDish.DiscountRate;
                                    viewBillDishPackage.DiscountRateType = billDish.DiscountRateType;
                                }
                                else
                                {
                                    var viewBillDishAdd =
                                        ViewBillDish.CopyToViewBillDish(billDish, 0, 0, null, null);

                                    viewBillDishCollection.Add(viewBillDishAdd);
                                }
                            }
                            this.ListBoxBillDish.ScrollIntoView(viewBillDishCollection.LastOrDefault());
                            this.ReLoadViewBillHelper();

                            this.MessageInfoShow($"单品折扣成功！", isWarring: false);
                        }
                    }
                    catch (Exception exp)
                    {
                        var isWarring = true;
                        MessageInfoShow(exp.Message, isWarring);
                    }
                    break;
            }
        }

        #region 整单备注

        private void SetBillMemo()
        {
            try
            {
                // Edits the customer count and memo of the current bill, after the usable-bill
                // check.
                var setViewBill = currentViewBill;

                string message = "";
                if (!CheckViewBillIsEnabledWithMessage(out message, setViewBill))
                {
                    MessageInfoShow(message, isWarring: true);
                    return;
                }

                var dialogSV = new DialogSetViewBill(currentViewBill, "整单备注");
                dialogSV.Owner = Application.Current.MainWindow;
                dialogSV.ShowDialog();

                if (dialogSV.DialogResult.GetValueOrDefault(false))
                {
                    var billCustomerCount = dialogSV.BillCustomer;
                    var billMemo = dialogSV.BillMemo;
                    string setTableChanged = null;
                    setViewBill.CustomerNumber = billCustomerCount;
                    setViewBill.Memo = billMemo;
                    // Only in "POS" mode without automatic serial numbers can the table name be
                    // typed here. It is written to both the page's table and the bill.
                    if (IsPosEnvironment() && !PosClient.IsAutoSerialNumber)
                    {
                        setTableChanged = dialogSV.BillTableName;
                        currentViewTable.Name = setTableChanged;
                        setViewBill.TableName = setTableChanged;
                    }

                    var isModifySucess = true;

                    //同步已下单账单
                    if (!setViewBill.Id.Equals(0))
                    {
                        isModifySucess = PosClient.PosService.TableModifyBillInfo(setViewBill.Id, 0, setTableChanged, billCustomerCount, billMemo);
                        PosClient.NoticeUpdateCurrentBill();
                    }
                    if (isModifySucess)
                    {
                        MessageInfoShow("整单备注成功！", false);
                    }
                    else
                    {
                        this.MessageInfoShow("整单备注失败！", isWarring: true);
                    }
                }
            }
            catch (Exception exp)
            {
                var isWarring = true;
                MessageInfoShow(exp.Message, isWarring);
            }
        }

        #endregion 设置账单菜品份数

        #region 账单更多菜单

        private void ShowMoreMenu()
        {
            // Opens the bill more-menu above its button. Clicking again while it is open does
            // nothing.
            if (ContextMenuBillMoreMenu.IsVisible) return;
            ContextMenuBillMoreMenu.PlacementTarget = ButtonBillMoreMenu;
            ContextMenuBillMoreMenu.Placement = PlacementMode.Top;
            ContextMenuBillMoreMenu.IsOpen = true;
        }

        /// <summary>
        ///     催菜单操作
        /// </summary>
        private void BillHurryPrint()
        {
            // A whole-bill reminder: only outside "POS" mode, after confirming unsubmitted lines,
            // and only for a usable bill in state Required.
            if (IsPosEnvironment())
            {
                this.MessageInfoShow("此环境不可操作！", false);
                return;
            }
            var isOrder = CheckBillOrderState();
            if (!isOrder) return;
            var setViewBill = currentViewBill;

            string bpMessage = null;
            if (CheckViewBillIsEnabled(setViewBill) &&
                setViewBill.State.Equals((int)QuavenorEnums.EnumBillState.Required))
            {
            }
            else
            {
                bpMessage = "仅桌台起菜状态可用！";
                MessageInfoShow(bpMessage, false);
                return;
            }
            this.PrintBill("催菜单", currentViewBill, currentViewBillHelper.BillShouldPayment,
                    PosClient.LoginedEmployee.Id, PosClient.LoginedEmployee.Name);
        }

        private void BillClear(ViewBill viewBill)
        {
            var setViewBill = viewBill;
            // Clearing rules: a 预订 bill can always be cleared, and a 已点菜 bill can be cleared when
            // the branch allows CanClearTable. Any other bill is refused while it has lines,
            // except in "POS" mode. Then a pre-pay branch refuses a bill with a positive Payment.
            if (!setViewBill.State.Equals((int)QuavenorEnums.EnumBillState.预订))
            {
                //未点菜时不校验为起菜或起菜前状态
                if (!setViewBill.State.Equals((int)QuavenorEnums.EnumBillState.已点菜) ||
                        !PosClient.CurrentBranch.CanClearTable)
                {
                    if (viewBillDishCollection.Any() && !IsPosEnvironment())
                    {
                        MessageInfoShow($"桌台{QuavenorEnums.GetDescription(typeof(QuavenorEnums.EnumBillState), setViewBill.State)}，不可清台！", false);
                        return;
                    }
                }
            }
            if (IsPrePayEnvironment() && setViewBill.Payment > 0)
            {
                MessageInfoShow("桌台已有预结，不可清台！", false);
                return;
            }

            // Nothing happens until the user confirms.
            var isConfirm = DialogConfirm.DialogConfirmHelper($"确定清台{setViewBill.TableName}吗？");
            if (isConfirm)
                try
                {
                    if (IsPosEnvironment())
                    {
                        // In "POS" mode the local bill is reset instead, and the second screen is
                        // not reset on this path.
                        PosBillClear(setViewBill);
                        return;
                    }
                    else
                    {
                        PosClient.PosService.TableClear(setViewBill.Id);
                        PosClient.NoticeUpdateCurrentBill();
                        //释放账单估清
                        ReSetSoldoutBill(setViewBill);

                        // With other bills still listed, a connected bill is also detached from
                        // its group, while a plain bill just causes the list to reload. With only
                        // this bill, the page goes back to Home with "清台完成" as content.
                        if (viewBillCollecion.Count > 1)
                        {
                            if (viewBill.IsConnectBill)
                            {
                                DelConnectBill(viewBill.Id, viewBill.Id);
                            }
                            else
                            {
                                this.LoadBillList(this.currentViewTable);
                            }
                            MessageInfoShow("清台完成！", false);
                        }
                        else
                        {
                            ChangeMainConcent(EnumMainPage.Home, "清台完成");
                        }
                    }
                    App.SendSecondScreen();
                }
                catch (Exception exp)
                {
                    MessageInfoShow(exp.Message, true);
                }
        }

        private bool PosBillClear(ViewBill setViewBill)
        {
            try
            {
                // A saved bill is cleared on the server first. Re-arming HasInitPosData then makes
                // InitPosData start an empty local bill, and the totals are recomputed from the
                // now empty list.
                if (!setViewBill.Id.Equals(0))
                {
                    PosClient.PosService.TableClear(setViewBill.Id);
                    PosClient.NoticeUpdateCurrentBill();
                }
                ReSetInitDataFlag();
                this.InitPosData();
                this.ReLoadViewBillHelper();
                ReSetSoldoutBill(setViewBill);
                MessageInfoShow("清台完成！", false);

                // Returns false only when something threw, after showing the error.
                return true;
            }
            catch (Exception exp)
            {
                MessageInfoShow(exp.Message, true);
                return false;
            }
        }


        /// <summary>
        ///     选中账单清台
        /// </summary>
        private void BillClear()
        {
            var setViewBill = currentViewBill;
            // Clears the currently selected bill, with the same rules and confirmation as the
            // overload.
            BillClear(setViewBill);
        }

        private void BillTransfer()
        {
            try
            {
                // Moving a whole bill to another table is only offered outside "POS" mode, and
                // only for a usable bill.
                if (IsPosEnvironment())
                {
                    this.MessageInfoShow("此环境不可操作！", false);
                    return;
                }
                var setViewBill = currentViewBill;
                string message = "";
                if (!CheckViewBillIsEnabledWithMessage(out message, setViewBill))
                {
                    MessageInfoShow(message, isWarring: true);
                    return;
                }
                var dialogCT = new DialogChoosedTable(setViewBill, "桌台转台");
                dialogCT.Owner = Application.Current.MainWindow;
                dialogCT.ShowDialog();

                if (dialogCT.DialogResult.GetValueOrDefault(false))
                {
                    var selectTable = dialogCT.SelectTable;
                    // The negated dialog flag is what the server receives as its fourth argument.
                    var isOnlyTableFree = !dialogCT.isOnlyTableFree;
                    if (setViewBill.TableId.Equals(selectTable.Id))
                    {
                        MessageInfoShow("同桌台不可操作！", false);
                        return;
                    }

                    var newBill = PosClient.PosService.TableTransfer(setViewBill.Id, selectTable.Id, selectTable.Name, isOnlyTableFree);


                    if (newBill == null)
                    {
                        MessageInfoShow("桌台转台失败！", false);
                        return;
                    }
                    PosClient.NoticeUpdateCurrentBill();
                    // The page follows the moved bill: the list is rebuilt for a stub table with
                    // the new bill's table id and name.
                    this.LoadBillList(new ViewTable()
                    {
                        Id = newBill.TableId,
                        Name = newBill.TableName
                    }, true, selectBillId: newBill.Id);
                    MessageInfoShow("桌台转台成功！", false);
                }
            }
            catch (Exception exp)
            {
                var isWarring = true;
                MessageInfoShow(exp.Message, isWarring);
            }
        }

        /// <summary>
        ///     账单重印操作
        /// </summary>
        private void BillRePrint()
        {
            // Prints the pre-bill ("结账单") for the current lines, after confirming unsubmitted
            // lines.
            var isOrder = CheckBillOrderState();
            if (!isOrder) return;
            this.PrintBill("结账单", currentViewBill, currentViewBillHelper.BillShouldPayment,
                    PosClient.LoginedEmployee.Id, PosClient.LoginedEmployee.Name);
        }

        /// <summary>
        ///     打印账单，催菜单，结账单
        /// </summary>
        /// <param name="templateTitle"></param>
        /// <param name="printViewBill"></param>
        /// <param name="shouldPayment"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeName"></param>
        /// <param name="printDishId"></param>
        private void PrintBill(string templateTitle, ViewBill printViewBill, float shouldPayment, int employeeId, string employeeName, int printDishId = 0)
        {
            try
            {
                // A non-zero printDishId limits printing to lines of that dish.
                var isPrintDish = !printDishId.Equals(0);
                var tempEndTime = DateTime.Now;
                var bill = (Bill)null;
                float serviceChargePrice = 0;
                float serviceChargeMaximumPrice = 0;
                // Service charge and minimum consumption are only asked for saved bills. An
                // unsaved bill prints them as 0.
                if (!printViewBill.Id.Equals(0))
                {
                    PosClient.PosService.GetTableServiceChargePrice(out serviceChargePrice,
                        out serviceChargeMaximumPrice, printViewBill.Id);
                }
                // Every amount field is set to the same shouldPayment, and rounding is zeroed, so
                // the printout shows the current total without any payment applied.
                bill = ViewBill.CopyToBill(printViewBill);
                var amount = (decimal)shouldPayment;
                bill.EndTime = tempEndTime;
                bill.ShouldPayment = amount;
                bill.DiscountPayment = amount;
                bill.Payment = amount;
                bill.CashierEmployeeId = employeeId;
                bill.CashierEmployeeName = employeeName;
                bill.CBTFee = (decimal)serviceChargePrice;
                //现询
                bill.CanDiscountTimingCharge = PosClient.CurrentBranch.CanDiscountTimingCharge;
                bill.MinimumConsumption = (decimal)serviceChargeMaximumPrice;
                //现询
                bill.CanDiscountMinimumConsumption = PosClient.CurrentBranch.CanDiscountMinimumConsumption;
                bill.ModifyTime = tempEndTime;
                bill.RoundType = 0;
                bill.RoundAmount = 0;


                List<BillDish> billDishList = new List<BillDish>();
                List<BillPackageDish> billPackageDishList = new List<BillPackageDish>();
                //需整单获取套餐
                bool hasPackage = false;
                foreach (ViewBillDish viewBillDish in viewBillDishCollection)
                {
                    if (isPrintDish)
                    {
                        if (!viewBillDish.DishId.Equals(printDishId))
                            continue;
                    }
                    // BillEndTime is written onto the view lines themselves, not only onto the
                    // printed copies.
                    viewBillDish.BillEndTime = tempEndTime;
                    var billDish = ViewBillDish.CopyToBillDish(viewBillDish);

                    billDishList.Add(billDish);

                    // Package rows come from each line when they are loaded. When a whole-bill
                    // print finds a package line without rows, hasPackage is set, later packages
                    // are skipped, and all package rows are fetched once after the loop, replacing
                    // what was collected. A single-dish print fetches just that dish's rows
                    // instead.
                    if (viewBillDish.IsPackage && !hasPackage)
                    {
                        var viewBillPacakgeDish = viewBillDish.BillPackageDishList;
                        if (viewBillPacakgeDish == null)
                        {
                            if (isPrintDish)
                            {
                                viewBillPacakgeDish = PosClient.PosService.GetBillPackageDishList(bill.Id, viewBillDish.DishId, viewBillDish.CopyCode);
                            }else
                            {
                                hasPackage = true;
                                continue;
                            }
                        }
                        billPackageDishList.AddRange(viewBillPacakgeDish);
                    }
                }

                //整单套餐菜品
                if (hasPackage)
                {
                    billPackageDishList = PosClient.PosService.GetBillPackageDishList(bill.Id, -1, null);
                }

                var billPaymentList = new List<BillPayment>();
                var branch = PosClient.CurrentBranch;
                // The machine's IP is passed to the printing service along with the bill.
                var capturedIp = HostHelper.GetComputerIp();
                switch (templateTitle)
                {
                    case "结账单":
                        PosClient.PosService.Printer_PrintPreBill(bill, billDishList, billPaymentList, billPackageDishList, branch, capturedIp);
                        break;

                    // Reminder tickets leave out lines already served (已完成).
                    case "催菜单":
                        //过滤已上菜菜品
                        billDishList = billDishList.Where(d => !d.State.Equals((int)QuavenorEnums.EnumBillDishState.已完成))
                            .ToList();
                        PosClient.PosService.Printer_PrintKitchenTicketForReminder(bill, billDishList, billPaymentList, billPackageDishList, branch, capturedIp);
                        break;
                }
                // The success message is shown for any template name. A failure shows one fixed
                // warning whatever the cause.
                MessageInfoShow("已发送！", isWarring: false);
            }
            catch (Exception exp)
            {
                this.MessageInfoShow("打印失败！", isWarring: true);
            }
        }

        #endregion 账单更多菜单

        #region 附加操作（添加临时菜，挂单，取单）

        /// <summary>
        ///     添加临时菜
        /// </summary>
        private void AddTempDish()
        {
            // The dialog collects name, unit, price, category, amount and, for a temporary
            // package, its component dishes.
            var dialogAT = new DialogAddTempDish();
            dialogAT.Owner = Application.Current.MainWindow;
            dialogAT.ShowDialog();
            if (dialogAT.DialogResult.GetValueOrDefault(false))
            {
                try
                {
                    var dishNumber = dialogAT.DishNumber;
                    var dishName = dialogAT.DishName;
                    var dishUnit = dialogAT.DishUnit;
                    var dishPrice = dialogAT.DishPrice;
                    var dishCategoryId = dialogAT.DishCategoryId;
                    var isPackage = dialogAT.IsPackage;
                    var packageDishList =
                        dialogAT.PackageDishCollection.ToList();

                    var dishList = new List<Dish>();
                    foreach (ViewDish packageDish in packageDishList)
                    {
                        dishList.Add(ViewDish.CopyToDish(packageDish));
                    }

                    // The server creates the dish first. A null result stops here with a message.
                    var tempDish = PosClient.PosService.OrderAddTempDish
                        (dishName, dishUnit, dishPrice, dishCategoryId, isPackage, dishList);

                    if (tempDish == null)
                    {
                        MessageInfoShow("创建临时品项失败！", false);
                        return;
                    }

                    //重复提示，下次点菜时添加
                    string repeateDishPrompt = null;
                    //添加到字典动态刷新服务端
                    var viewDish = ViewDish.CopyToViewDish(tempDish, isPackage ? "临时套餐" : "临时品项");
                    //判断品项是否重复
                    if (PosClient.DishList.Any
                        (d =>
                            d.Name.Equals(tempDish.Name)
                                && d.Price.Equals(tempDish.Price)
                                && d.Unit.Equals(tempDish.Unit)))
                    {
                        //有估清时当前列表会存在
                        repeateDishPrompt = "该品项已存在，请核实菜品信息！";
                        if (!AppConfig.IsDishListShow && !isPackage)
                        {
                            MessageInfoShow(repeateDishPrompt, false);
                        }
                    }
                    else
                    {
                        // New dishes are added to both client lists, and listeners are notified so
                        // the picker can show them.
                        PosClient.DishList.Add(tempDish);
                        PosClient.ViewDishList.Add(viewDish);
                        PosClient.NoticeUpdateDish();
                    }
                    //加入账单
                    OrderDish(viewDish, dishNumber, repeateDishPrompt);
                }
                catch (Exception exp)
                {
                    var isWarring = true;
                    MessageInfoShow(exp.Message, isWarring);
                }
            }
        }

        /// <summary>
        ///     挂单
        /// </summary>
        private void RestBill(bool isVisiabled = false)
        {
            // Parking a bill works only in "POS" mode. isVisiabled true means a silent call from
            // UnRestBill: no messages are shown, and the current bill is kept instead of being
            // replaced by a new one.
            if (!IsPosEnvironment())
            {
                if (!isVisiabled)
                {
                    this.MessageInfoShow("此环境不可操作！", false);
                }
                return;
            }
            try
            {
                if (!viewBillDishCollection.Any())
                {
                    if (!isVisiabled) MessageInfoShow("无需挂入！", false);
                    return;
                }
                var setViewBill = currentViewBill;
                // Only a new local bill gets the park time and employee stamped. A bill that was
                // parked before keeps its first stamp.
                if (setViewBill.Id.Equals(0))
                {
                    setViewBill.RestTime = DateTime.Now;
                    setViewBill.RestBillEmployeeId = PosClient.LoginedEmployee.Id;
                    setViewBill.RestBillEmployeeName = PosClient.LoginedEmployee.Name;
                }
                List<BillDish> billDishList = null;
                List<BillPackageDish> billPackageDishList = null;
                List<BillDishMaterial> billDishMaterialList = null;
                // Only unsubmitted lines are sent, and the result is not checked. TablePosOpen
                // stores the bill with those lines.
                ParseViewBillDishList(viewBillDishCollection, out billDishList, out billPackageDishList,
                    out
                        billDishMaterialList, isOnlyDishDefault: true);
                var bill = ViewBill.CopyToBill(setViewBill);

                bill = PosClient.PosService.TablePosOpen(bill, 1, billDishList, billPackageDishList, billDishMaterialList);
                PosClient.NoticeUpdateCurrentBill();
                // Stock reserved in the local cache is pushed to the refresh thread after the bill
                // is stored.
                RefershSoldOutDishThread(DishSoldoutHelper.CurrentSoldoutDict);
                //详情界面只关闭当前单
                if (isVisiabled) return;
                // A normal park re-arms HasInitPosData and starts a new empty local bill.
                ReSetInitDataFlag();
                this.InitPosData();
                this.ReLoadViewBillHelper();
                MessageInfoShow("已挂入！");
            }
            catch (Exception exp)
            {
                MessageInfoShow(exp.Message, true);
            }
        }

        /// <summary>
        ///     取单操作
        /// </summary>
        private void UnRestBill(int billId = 0)
        {
            // Retrieving a parked bill works only in "POS" mode. billId 0 lets GetRestBill choose,
            // and a positive id takes that bill (used by the Loaded handler).
            if (!IsPosEnvironment())
            {
                this.MessageInfoShow("此环境不可操作！", false);
                return;
            }
            try
            {
                IList<Bill> restBillList = PosClient.UnFinishedBillList;
                if (!restBillList.Any())
                {
                    MessageInfoShow("已无挂入！");
                    return;
                }
                var getRestBill = GetRestBill(restBillList, billId);
                if (getRestBill == null)
                {
                    return;
                }
                
                // The retrieved bill is cleared on the server before it is loaded, and lines
                // already on the page are parked silently. LoadBillDish then reads the retrieved
                // bill's lines from the server by its id.
                PosClient.PosService.TableClear(getRestBill.Id);
                PosClient.NoticeUpdateCurrentBill();

                if (viewBillDishCollection.Any())
                {
                    RestBill(isVisiabled: true);
                }
                currentViewBill = ViewBill.CopyToViewBill(getRestBill);
                this.LoadBillDish();
                // The dine-in and take-out radios are set from the "堂食" text in the SerialNumber,
                // which EventBillTypeClick_OnHandler and InitPosData write.
                RadUnTakeOut.IsChecked = currentViewBill.SerialNumber.Contains("堂食");
                RadTakeOut.IsChecked = !RadUnTakeOut.IsChecked;
                // The "retrieved" message is shown only for a manual pick, not when the Loaded
                // handler pulls a bill by id.
                if (billId.Equals(0))
                {
                    MessageInfoShow("已挂出！");
                }
            }
            catch (Exception exp)
            {
                var isWarring = true;
                MessageInfoShow(exp.Message, isWarring);
            }
        }

        /// <summary>
        /// 获取桌台对应的挂单
        /// </summary>
        /// <returns></returns>
        private Bill GetRestBill(IList<Bill> restBillList, int billId)
        {
            Bill setRestBill = null;
            // With billId 0, a single parked bill is taken directly, and several open
            // DialogChooseBillRest. A positive id is looked up, and a negative id, a missing bill
            // or a cancelled dialog all return null.
            if (billId.Equals(0))
            {
                //智能取
                if (restBillList.Count.Equals(1))
                {
                    setRestBill = restBillList.FirstOrDefault();
                }
                else
                {
                    var dcrb = new DialogChooseBillRest(restBillList, "取单");
                    dcrb.Owner = Application.Current.MainWindow;
                    dcrb.ShowDialog();
                    if (dcrb.DialogResult.GetValueOrDefault(false))
                    {
                        setRestBill = dcrb.SelectBill;
                    }
                }
            }
            else if (billId > 0)
            {
                setRestBill = restBillList.FirstOrDefault(b => b.Id.Equals(billId));
            }
            return setRestBill;
        }
        #endregion 附加操作（添加临时菜，挂单，取单）

        #endregion 菜单操作

        #region 控件自带事件

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            BackViewTable();
        }

        /// <summary>
        /// 点菜方式选择
        /// </summary>
        private void CkBoxDishDefaultList_OnClick(object sender, RoutedEventArgs e)
        {
            // The choice is saved to AppConfig and the picker is rebuilt. It also changes
            // OrderDish, which opens its order dialog only in list mode.
            var isSwitchDishList = CkBoxDishDefaultList.IsChecked ?? false;
            AppConfig.IsDishListShow = isSwitchDishList;
            //重新加载点菜列表
            InitDishList(isSwitchDishList);
        }

        private void ButtonBaseTop_OnClick(object sender, RoutedEventArgs e)
        {
            // The top and bottom buttons move the line selection with wrap-around.
            BillDishScroll(true);
        }

        private void ButtonBaseBottom_OnClick(object sender, RoutedEventArgs e)
        {
            BillDishScroll(false);
        }

        private void ButtonBillMoreMenu_OnInitialized(object sender, EventArgs e)
        {
            // Removing the button's ContextMenu stops a right-click from opening it. The menu is
            // opened by ShowMoreMenu on a normal click.
            this.ButtonBillMoreMenu.ContextMenu = null;
        }

        private void ButtonMoreMenu_OnClick(object sender, RoutedEventArgs e)
        {
            ShowMoreMenu();
        }

        private void MenuItemBillHurryPrint_OnClick(object sender, RoutedEventArgs e)
        {
            BillHurryPrint();
        }

        private void MenuItemBillClear_OnClick(object sender, RoutedEventArgs e)
        {
            BillClear();
        }

        private void MenuItemBillTransfer_OnClick(object sender, RoutedEventArgs e)
        {
            BillTransfer();
        }

        private void MenuItemCustomerBill_OnClick(object sender, RoutedEventArgs e)
        {
            BindCustomerBill();
        }

        private void BindCustomerBill()
        {
            // Toggles banquet mode for the current bill after the usable-bill check and 宴会单权限
            // authorisation. BillType 1 means the bill is already a banquet bill.
            var setBill = currentViewBill;
            string message = "";

            if (!CheckViewBillIsEnabledWithMessage(out message, setBill))
            {
                MessageInfoShow(message, isWarring: true);
                return;
            }
            Employee employee = Authorization.GetAuthorizationEmployee
                (QuavenorEnums.EnumAuthorization.宴会单权限);
            if (employee == null)
                return;
            if (setBill.BillType == 1)
            {
                var dialogCB = new DialogConfirm("确认要取消宴会单？");
                dialogCB.Owner = Application.Current.MainWindow;
                dialogCB.ShowDialog();
                if (dialogCB.DialogResult.GetValueOrDefault(false))
                {
                    var billList = new List<Bill>();
                    // Cancelling sets every bill of a connected group (fetched from the server by
                    // id) or the single bill back to 正常, and sends them together.
                    if (setBill.IsConnectBill)
                    {
                        var connectBillIds = setBill.GetConnectBillIds();
                        foreach (int billId in connectBillIds)
                        {
                            //联台更新
                            var bill = PosClient.PosService.GetBillById(billId);
                            bill.BillType = (int) QuavenorEnums.EnumBillSalesOrderType.正常;
                            billList.Add(bill);
                        }
                    }
                    else
                    {
                        Bill newBill = ViewBill.CopyToBill(setBill);
                        newBill.BillType = (int)QuavenorEnums.EnumBillSalesOrderType.正常;
                        billList.Add(newBill);
                    }

                    if (billList.Count > 0 && PosClient.PosService.CancelCustomBills(billList))
                    {
                        // After a successful cancel, every line goes back to OriginalPrice and
                        // loses its custom flag. The totals are recomputed and the header shows
                        // "宴会单(F4)" again.
                        foreach (var b in viewBillDishCollection)
                        {
                            b.Price = b.OriginalPrice;
                            b.IsCustom = false;
                        }
                        MenuItemCustomerBill.Header = "宴会单(F4)";
                        this.currentViewBill.BillType = (int) QuavenorEnums.EnumBillSalesOrderType.正常;
                        this.ReLoadViewBillHelper();
                        PosClient.NoticeUpdateCurrentBill();
                        this.MessageInfoShow("取消宴会单成功！", false);
                    }
                    else
                    {
                        this.MessageInfoShow("取消宴会单失败！", isWarring: true);
                    }
                }
            }
            else
            {

                var billDialogCusData = new DialogCustomBill(currentViewBill, PosClient.LoginedEmployee);
                billDialogCusData.Owner = Application.Current.MainWindow;
                billDialogCusData.ShowDialog();
                if (billDialogCusData.DialogResult.GetValueOrDefault(false))
                {
                    // After the banquet dialog is confirmed, lines it returned with the same Id
                    // take its custom flag and price. Lines it did not return are left unchanged.
                    this.currentViewBill.BillType = (int)QuavenorEnums.EnumBillSalesOrderType.宴会;
                    foreach (ViewBillDish viewBillDish in this.viewBillDishCollection)
                    {
                        var viewBillDishCB = billDialogCusData.billC.ViewBillDishList.FirstOrDefault(b => b.Id == viewBillDish.Id);
                        if (viewBillDishCB != null)
                        {
                            viewBillDish.IsCustom = viewBillDishCB.IsCustom;
                            viewBillDish.Price = viewBillDishCB.Price;
                        }
                    }
                    MenuItemCustomerBill.Header = "取消宴会单(F4)";
                    this.ReLoadViewBillHelper();
                    PosClient.NoticeUpdateCurrentBill();
                    this.MessageInfoShow("保存宴会单成功！", false);
                }
            }
        }

        private void ButtonSetBillMemo_OnClick(object sender, RoutedEventArgs e)
        {
            SetBillMemo();
        }

        private void ButtonPrintBill_OnClick(object sender, RoutedEventArgs e)
        {
            BillRePrint();
        }

        private void ButtonRestBill_OnClick(object sender, RoutedEventArgs e)
        {
            RestBill();
        }

        private void ButtonUnRestBill_OnClick(object sender, RoutedEventArgs e)
        {
            UnRestBill();
        }

        private void ButtonAddTempDish_OnClick(object sender, RoutedEventArgs e)
        {
            AddTempDish();
        }

        private void ButtonNextOpearte_OnClick(object sender, RoutedEventArgs e)
        {
            BillNextOparete();
        }

        private void ButtonNextOpeartePrepare_OnClick(object sender, RoutedEventArgs e)
        {
            BillNextOparetePrepare();
        }

        private void ButtonNextOpeartePrePay_OnClick(object sender, RoutedEventArgs e)
        {
            BillNextOparetePrePay();
        }

        private void BillDishMenuItem_OnClick(object sender, RoutedEventArgs e)
        {
            var billMenu = sender as MenuItem;
            if (billMenu != null)
            {
                // The menu item's header text is the operation name that SetMenuMore matches.
                var menuPara = billMenu.Header.ToString();
                SetMenuMore(menuPara);
            }
        }

        private void ButtonBillDel_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The delete button's Tag holds the bill id. A Tag that cannot be converted is
                // ignored together with any other exception.
                var billId = Convert.ToInt32(((FrameworkContentElement)sender).Tag);

                BillCustomMenuDelBill(billId);
            }
            catch (Exception)
            {
            }
        }

        private void EventBillTypeClick_OnHandler(object sender, RoutedEventArgs e)
        {
            // The clicked radio decides take-out, and SerialNumber is rebuilt as the table name
            // plus "(外卖)" or "(堂食)".
            currentViewBill.IsTakeOut = sender.Equals(RadTakeOut);
            currentViewBill.SerialNumber = string.Format("{0} ({1})", currentViewBill.TableName,
                currentViewBill.IsTakeOut ? "外卖" : "堂食");
        }

        private void EventBillDishDoubleClick_OnHandler(object sender, MouseButtonEventArgs e)
        {
            // Double-clicking a line opens the return flow for it.
            if (currentViewBillDish == null) return;
            SetMenuMore("退菜");
        }

        #endregion 控件自带事件

        #region 公共方法
        /// <summary>
        /// 获取菜品列表
        /// </summary>
        /// <param name="category"></param>
        /// <param name="searchTxt"></param>
        /// <param name="limit"></param>
        /// <param name="allowPriceSearch"></param>
        /// <returns></returns>
        public static List<ViewDish> SearchDishDeeply(ViewDishCategory category, string searchTxt, int limit = 20, bool allowPriceSearch = false)
        {
            // Blank text or a null category returns an empty list. Category Id 0 searches all
            // dishes.
            var rsList = new List<ViewDish>();

            if (string.IsNullOrWhiteSpace(searchTxt))
            {
                return rsList;
            }

            //  当前选中的菜品分类
            if (category == null)
            {
                return rsList;
            }

            foreach (var dish in PosClient.ViewDishList.Where(dish => category.Id.Equals(0)
                            || dish.CategoryId == category.Id))
            {
                // A dish matches when its Code contains the text or its No starts with it, both
                // compared in upper case.
                var preFlag = string.IsNullOrWhiteSpace(dish.Code) || !dish.Code.ToUpper().Contains(searchTxt.ToUpper());
                var sufFlag = string.IsNullOrWhiteSpace(dish.No) || !dish.No.ToUpper().StartsWith(searchTxt.ToUpper());

                if (preFlag && sufFlag)
                {
                    // Other dishes match only when price search is allowed and the text is a
                    // number less than 2 away from the price: "12" finds 13.5 but not 14.
                    if (!allowPriceSearch) { continue; }
                    float searchPrice = 0;
                    if (!float.TryParse(searchTxt, out searchPrice) || (Math.Abs(dish.Price - searchPrice) >= (float)2))
                    {
                        continue;
                    }
                }
                rsList.Add(dish);
                // limit 0 means no limit. Otherwise the search stops after that many matches, in
                // PosClient.ViewDishList order.
                if (!limit.Equals(0))
                {
                    if (rsList.Count.Equals(limit))
                        break;
                }
            }
            return rsList;
        }

        /// <summary>
        ///     注入账单细节操作项
        /// </summary>
        private void NoticePageOrderGraphicsDishMenuReLoad()
        {
            // Only the graphics picker has a line menu. With the list picker this does nothing.
            var grapPage = ContentFrame.Content as PageOrderGraphics;
            if (grapPage != null)
            {
                grapPage.ReLoadDishMenu(currentViewBillDish);
            }
        }

        /// <summary>
        ///     检验订单操作
        /// </summary>
        /// <returns></returns>
        private bool CheckBillOrderState()
        {
            // Returns true straight away when there are no unsubmitted lines. Otherwise the user
            // decides, and the prompt names the bill's table.
            var rst = true;
            if (currentViewBillHelper.HasAddFoodFlag)
                rst = DialogConfirm.DialogConfirmHelper(string.Format("{0}有未确认菜品，是否继续?", currentViewBill.TableName));
            return rst;
        }

        /// <summary>
        ///     账单是否完整
        /// </summary>
        /// <param name="viewBill"></param>
        /// <returns></returns>
        public static bool CheckViewBillIsEnabled(ViewBill viewBill, bool isReLoad = false)
        {
            //POS无效
            if (IsPosEnvironment())
            {
                // In "POS" mode every bill, even null, counts as usable.
                return true;
            }
            
            if (isReLoad)
            {
                // isReLoad checks the cached copy instead. A bill no longer in the unfinished list
                // is unusable.
                var setBill = PosClient.UnFinishedBillList.FirstOrDefault(b => b.Id.Equals(viewBill.Id));
                if (setBill == null)
                {
                    return false;
                }
                viewBill = ViewBill.CopyToViewBill(setBill);
            }

            // Null bills and bills in 完成, 清台 or 取消 are unusable.
            var flag = viewBill == null || viewBill.State.Equals((int)QuavenorEnums.EnumBillState.完成) ||
                       viewBill.State.Equals((int)QuavenorEnums.EnumBillState.清台) ||
                       viewBill.State.Equals((int)QuavenorEnums.EnumBillState.取消);
            return !flag;
        }

        /// <summary>
        ///     账单是否完整
        /// </summary>
        /// <param name="viewBill"></param>
        /// <returns></returns>
        public static bool CheckViewBillIsEnabledWithMessage(out string message, ViewBill viewBill, bool isReLoad = false)
        {
            // The message asks for a reload when the bill is null, and otherwise names the
            // blocking state.
            message = "";
            var isEnable = CheckViewBillIsEnabled(viewBill, isReLoad);

            if (isEnable)
            {
                return true;
            }
            message = "请重新加载账单!";
            if (viewBill != null)
            {
                message = string.Format("账单{0},不可操作", QuavenorEnums.GetDescription(typeof(QuavenorEnums.EnumBillState), viewBill.State));
            }
            return false;
        }

        /// <summary>
        ///     菜品状态判断
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static bool IsViewBillDishDefaultState(int state, out string message)
        {
            // Only 需要点菜 counts as the default, editable state, and every other state gets the same
            // refusal text.
            message = null;
            var isDefault = state.Equals((int)QuavenorEnums.EnumBillDishState.需要点菜);
            if (!isDefault)
            {
                message = "仅未确认菜品状态可用";
            }

            return isDefault;
        }

        /// <summary>
        ///     字符串分割添加，“，”分割追加
        /// </summary>
        /// <param name="loadedString"></param>
        /// <param name="addString"></param>
        /// <returns></returns>
        public static string AddToString(string loadedString, string addString)
        {
            // Joins with a comma unless the first part is blank: ("", "B") gives "B", and ("A",
            // "B") gives "A,B".
            string setString = null;
            if (string.IsNullOrWhiteSpace(loadedString))
            {
                setString = addString;
            }
            else
            {
                setString = string.Format("{0},{1}", loadedString, addString);
            }
            return setString;
        }

        /// <summary>
        ///     生成新拆分账单菜品，分离相同菜品不能分开情形、过滤数量为0菜品
        /// </summary>
        /// <param name="dishList"></param>
        /// <returns></returns>
        public static List<ViewBillDish> DistantViewBillDishList(IList<ViewBillDish> dishList, bool filterGreaterThanZero = false)
        {
            // Keeps one line per bill and key: CopyCode for packages, name and price for others.
            // The kept line's own Number is overwritten with the group's sum, so the input lines
            // change too. Lines of 3 and -1 for the same dish leave one line of 2. With
            // filterGreaterThanZero set, groups that sum to 0 or less are dropped.
            var billDistantDishList = new List<ViewBillDish>();
            if (dishList != null && dishList.Any())
            {
                var dictIdes = new Dictionary<string, int>();
                foreach (ViewBillDish item in dishList)
                {
                    //相同菜品，相同单价，不同菜品做法备注分离
                    string key = item.IsPackage ? item.CopyCode :
                                    string.Format("{0}-{1}", item.DishName, item.Price);

                    if (!dictIdes.ContainsKey(string.Format("{0}-{1}", item.BillId, key)))
                    {
                        var setAmount = (float)0;
                        if (item.IsPackage)
                        {
                            setAmount = dishList.Where(
                                    n =>
                                        n.BillId == item.BillId && n.DishId == item.DishId && n.Price == item.Price &&
                                        n.CopyCode == item.CopyCode).Sum(n => n.Number);
                        }else
                        {
                            setAmount = dishList.Where(
                                    n =>
                                        n.BillId == item.BillId && n.DishId == item.DishId && n.Price == item.Price &&
                                        n.DishName == item.DishName).Sum(n => n.Number);
                        }
                        item.Number = setAmount;
                        var isFilter = false;
                        if (filterGreaterThanZero && !(setAmount > 0))
                        {
                            isFilter = true;
                        }
                        if (!isFilter)
                        {
                            billDistantDishList.Add(item);
                        }
                        dictIdes.Add(string.Format("{0}-{1}", item.BillId, key), item.BillId);
                    }
                }
            }
            return billDistantDishList;
        }

        /// <summary>
        ///     解析菜品列表集合
        /// </summary>
        /// <param name="viewBillDishList"></param>
        /// <param name="parseBillDishList"></param>
        /// <param name="parseBillPackageDishList"></param>
        /// <param name="parseBillDishMaterialList"></param>
        /// <param name="isOnlyDishDefault"></param>
        /// <returns></returns>
        public static bool ParseViewBillDishList(IList<ViewBillDish> viewBillDishList,
            out List<BillDish> parseBillDishList,
            out List<BillPackageDish> parseBillPackageDishList,
            out List<BillDishMaterial> parseBillDishMaterialList, bool isOnlyDishDefault = true)
        {
            // The output lists are always created, even when nothing is parsed. By default only
            // 需要点菜 lines are taken, and the method returns whether any line was taken.
            parseBillDishList = new List<BillDish>();
            parseBillPackageDishList = new List<BillPackageDish>();
            parseBillDishMaterialList = new List<BillDishMaterial>();
            var setViewBillDishList = viewBillDishList;
            if (isOnlyDishDefault && setViewBillDishList != null)
            {
                setViewBillDishList = setViewBillDishList
                    .Where(d => d.State.Equals((int)QuavenorEnums.EnumBillDishState.需要点菜)).ToList();
            }
            var flag = setViewBillDishList == null ? false :
                setViewBillDishList.Any();
            if (flag)
            {
                foreach (var viewBillDish in setViewBillDishList)
                {
                    // Package rows and materials are collected alongside the lines they belong to,
                    // in line order.
                    if (viewBillDish.IsPackage && viewBillDish.BillPackageDishList != null)
                    {
                        parseBillPackageDishList.AddRange(viewBillDish.BillPackageDishList);
                    }
                    if (viewBillDish.BillDishMaterialList != null)
                    {
                        parseBillDishMaterialList.AddRange(viewBillDish.BillDishMaterialList);
                    }

                    var billDish = ViewBillDish.CopyToBillDish(viewBillDish);

                    parseBillDishList.Add(billDish);
                }
            }

            return flag;
        }

        public static void ReSetInitDataFlag()
        {
            // Makes the next InitPosData call start a new empty local bill.
            HasInitPosData = true;
        }

        public static void ReSetSoftEnvironment()
        {
            // Makes the next SetSoftEnvironment call redo the control visibility and navigation
            // setup.
            HasInitSoftEnvironment = true;
        }

        public static bool IsPosEnvironment()
        {
            // The mode string is matched exactly and case-sensitively, so only "POS" enables the
            // local-bill flow.
            if (PosClient.QuaveNorMode.Equals("POS")) return true;
            return false;
        }

        /// <summary>
        /// 估算账单折算菜品数
        /// </summary>
        /// <param name="viewBillDishList"></param>
        /// <param name="selectViewBillDish"></param>
        /// <param name="isMatchingState"></param>
        /// <returns></returns>
        public static float DistantBillDishNumber(IList<ViewBillDish> viewBillDishList, ViewBillDish selectViewBillDish, bool isMatchingState = false)
        {
            // Returns the most that can be returned, given or moved: the summed Number of lines
            // with the same dish id and price, and the same CopyCode (packages) or name. Lines of
            // 2 and 1 give 3, and a return line of -1 lowers it. With no list, the selected line's
            // own number is used.
            if (selectViewBillDish == null)
            {
                return 0;
            }
            var setAmount = selectViewBillDish.Number;
            //本账单同类别菜品累加得到还可退数量最大值
            if (viewBillDishList != null && viewBillDishList.Any())
            {
                var filterViewBillDishList = viewBillDishList.Where(d => d.DishId.Equals(selectViewBillDish.DishId))
                    .ToList();
                if (isMatchingState)
                {
                    filterViewBillDishList = filterViewBillDishList.Where(d => d.State.Equals(selectViewBillDish.State)).ToList();
                }
                if (selectViewBillDish.IsPackage)
                {
                    setAmount = filterViewBillDishList.Where(
                                        n =>
                                            n.DishId == selectViewBillDish.DishId && n.Price == selectViewBillDish.Price &&
                                            n.CopyCode == selectViewBillDish.CopyCode).Sum(n => n.Number);
                }else
                {
                    setAmount = filterViewBillDishList.Where(
                                        n =>
                                            n.DishId == selectViewBillDish.DishId && n.Price == selectViewBillDish.Price &&
                                            n.DishName == selectViewBillDish.DishName).Sum(n => n.Number);
                }
            }
            return setAmount;
        }

        /// <summary>
        ///     是否启用预结账
        /// </summary>
        /// <returns></returns>
        public static bool IsPrePayEnvironment()
        {
            // Pre-payment is off when no branch is loaded.
            return PosClient.CurrentBranch != null && PosClient.CurrentBranch.CanPrePay;
        }

        #region 数字操作相关

        /// <summary>
        ///     自动加减
        /// </summary>
        /// <param name="slectTextBox"></param>
        /// <param name="autoGrouping"></param>
        public static void AutoGropingTextNumber(TextBox slectTextBox, bool autoGrouping)
        {
            // Adds or subtracts one from the box's number. Going down from 1 or less gives 0, so
            // "2.5" becomes "1.5" and "0.5" becomes "0". Non-numeric text is left as it is, and
            // errors are ignored.
            try
            {
                var setNumber = (float)0;
                if (slectTextBox == null) return;
                if (float.TryParse(slectTextBox.Text.Trim(), out setNumber))
                {
                    if (autoGrouping)
                    {
                        setNumber++;
                    }
                    else
                    {
                        if (setNumber > 1)
                        {
                            setNumber--;
                        }
                        else
                        {
                            setNumber = 0;
                        }
                    }
                    slectTextBox.Text = setNumber.ToString();
                    slectTextBox.SelectAll();
                }
            }
            catch (Exception exp)
            {
            }
        }
        #endregion
        #endregion 公共方法

    }
}
