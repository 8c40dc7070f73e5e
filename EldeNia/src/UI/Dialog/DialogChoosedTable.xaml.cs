/*
 * Lets the user pick a table, and when needed one of that table's open bills, then closes with
 * DialogResult true and leaves the choice in SelectTable and SelectBillId. On load it builds one
 * list from PosClient's table categories followed by its table zones, picks a starting entry and
 * fills tableCollection, which the table list box is bound to. Changing the category or the
 * free-only check box refills that collection through LoadTable. Confirming by button, Enter or
 * double click runs ReLoadData, which may swap the table panel for a bill panel and keep the
 * dialog open until a second confirmation picks a bill.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Quavenor.Contracts.Entry;
using EldeNia.UIL.UI.UC;
using Quavenor.Contracts.ViewEntry;

namespace EldeNia.UIL.UI.Dialog
{
    /// <summary>
    /// DialogChoosedTable.xaml 的交互逻辑
    /// </summary>
    public partial class DialogChoosedTable : BaseDialog
    {
        #region MessageTrigger
        private ControlHint.DelegateMessageTrigger messageTrigger;

        /// <summary>
        /// Shows the message by putting it into HintCenter's title and playing the Story4Hint
        /// storyboard; if the resource lookup yields no storyboard, only the title changes.
        /// </summary>
        private void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;

            var storyboard = FindResource("Story4Hint") as Storyboard;
            if (storyboard != null)
            {
                storyboard.Begin(this);
            }
        }

        /// <summary>
        /// A new delegate wrapping OnMessageTrigger is made on each call and invoked at once, so
        /// the hint is set synchronously.
        /// </summary>
        private void MessageInfoShow(string message)
        {
            messageTrigger = new ControlHint.DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger.Invoke(message);
        }
        #endregion

        #region Private_Members
        /// <summary>
        /// Bound once as the table list box's items source; LoadTable clears and refills this same
        /// instance so the binding stays live.
        /// </summary>
        ObservableCollection<ViewTable> tableCollection = new ObservableCollection<ViewTable>();
        IList<ViewTable> tableList;
        /// <summary>
        /// Built in LoadTableSource from both categories and zones; the Type of each entry tells
        /// the two kinds apart.
        /// </summary>
        IList<ViewTableCategory> viewTableCategoryList;

        // 判断桌台账单状态，是否点击了该桌台，进入该桌台账单
        private bool hasLoadTableBillPanel;

        /// <summary>
        /// 是否允许转入或转出多个账单的桌台
        /// </summary>
        private bool isAllowViewBill = true;
        #endregion

        #region Public_members
        /// <summary>
        /// When true, LoadTable keeps only tables whose State is 0, plus the one passed as
        /// selectTable; set from the constructor and from the check box.
        /// </summary>
        public bool isOnlyTableFree = false;

        private ViewBill currentViewBill;

        /// <summary>
        /// 当前选中的桌台区域对象
        /// </summary>
        private ViewTableCategory selectTableCategory;

        /// <summary>
        /// 选中的桌台
        /// </summary>
        public ViewTable SelectTable;

        /// <summary>
        /// Bill chosen on the bill panel; 0 means a new bill, either through the first bill entry
        /// or because the table has no unfinished bills.
        /// </summary>
        public int SelectBillId = 0;
        #endregion

        public DialogChoosedTable()
        {
            InitializeComponent();
            this.Loaded += DialogTransferTable_Loaded;
            this.KeyDown += DialogTransferTable_KeyDown;
        }

        private void DialogTransferTable_Loaded(object sender, RoutedEventArgs e)
        {
            LoadTableSource();
        }

        private void DialogTransferTable_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter confirms the same way as the OK button; the dummy sender is not read.
            if (e.Key == Key.Enter)
            {
                ButtonSure_OnClick(new Object(), new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so InitializeComponent has created
        /// CheckBoxChooseTableFree before its IsChecked is set; the stored values are only used
        /// once Loaded runs LoadTableSource.
        /// </summary>
        public DialogChoosedTable(ViewBill viewBill, string title = "菜品转台", bool isCheckFree = false, bool isAllowViewBill = true)
            : this()
        {
            currentViewBill = viewBill;
            Title = title;
            isOnlyTableFree = isCheckFree;
            CheckBoxChooseTableFree.IsChecked = isCheckFree;
            this.isAllowViewBill = isAllowViewBill;
        }

        private void LoadTableSource()
        {
            tableList = PosClient.ViewTableList;

            var tableCategoryList = PosClient.TableCategoryList ?? new List<TableCategory>();
            var tableZoneList = PosClient.TableZoneList ?? new List<TableZone>();

            // Table categories come first and zones after them, each tagged with its Type so
            // LoadTable knows which table property to match.
            viewTableCategoryList =
                tableCategoryList.Select(tc =>
                {
                    return new ViewTableCategory()
                    {
                        Id = tc.Id,
                        Name = tc.Name,
                        Type = EnumViewTableCategoryType.TableCategory
                    };
                }).Concat(
                    tableZoneList.Select(tz =>
                    {
                        return new ViewTableCategory()
                        {
                            Id = tz.Id,
                            Name = tz.Name,
                            Type = EnumViewTableCategoryType.TableZone
                        };
                    })).ToList();

            ListBoxTable.ItemsSource = tableCollection;
            ListBoxTableCategory.ItemsSource = viewTableCategoryList;

            // SetDefaultFocus runs before the SelectionChanged handler is attached, so its
            // assignment of SelectedItem does not fire LoadTable a second time.
            SetDefaultFocus();

            ListBoxTableCategory.SelectionChanged += ListBoxTableCategory_SelectionChanged;
        }

        void ListBoxTableCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection is ignored and leaves the table list as it was.
            selectTableCategory = ListBoxTableCategory.SelectedItem as ViewTableCategory;
            if (selectTableCategory != null)
            {
                LoadTable(selectTableCategory);
            }
        }

        /// <summary>
        /// 加载桌台
        /// </summary>
        /// <param name="tableCategory"></param>
        /// <param name="selectTable"></param>
        private void LoadTable(ViewTableCategory tableCategory, ViewTable selectTable = null)
        {
            if (tableCategory == null)
                return;

            List<ViewTable> result = null;
            var allTable = tableList;

            // Example: with a selectTable of Id 12, tables with State 0 plus table 12 remain, so
            // the preselected table stays listed even if occupied; without selectTable the extra
            // Id compared is 0.
            if (isOnlyTableFree)
            {
                var exceptTableId = 0; // 除当前桌台外
                if (selectTable != null)
                {
                    exceptTableId = selectTable.Id;
                }
                allTable = allTable.Where(t => t.State.Equals(0) || t.Id.Equals(exceptTableId)).ToList();
            }

            // A TableZone entry matches on TableZoneId, every other type on CategoryId; a null
            // category Id compares as 0.
            switch (tableCategory.Type)
            {
                case EnumViewTableCategoryType.TableZone: result = allTable.Where(t => t.TableZoneId.Equals(tableCategory.Id.GetValueOrDefault())).ToList(); break;
                default: result = allTable.Where(t => t.CategoryId.Equals(tableCategory.Id.GetValueOrDefault())).ToList(); break;
            }

            tableCollection.Clear();

            result.ForEach(t => tableCollection.Add(t));

            if (selectTable != null)
                ListBoxTable.SelectedItem = selectTable;
        }

        /// <summary>
        /// 设置默认项
        /// </summary>
        private void SetDefaultFocus()
        {
            ViewTableCategory firstItem = null;
            ViewTable focusTable = null;

            // 未指定账单时
            if (currentViewBill == null)
            {
                // Without a bill the first entry is used, which is a table category if any exist,
                // otherwise the first zone.
                firstItem = viewTableCategoryList.FirstOrDefault();
            }
            else
            {
                focusTable = tableList.FirstOrDefault(t => t.Id.Equals(currentViewBill.TableId));
                if (focusTable != null)
                {
                    // Prefers the table-category entry holding the bill's table, otherwise the
                    // first entry; if the bill's table is not in tableList, firstItem stays null
                    // and LoadTable returns without filling the list.
                    firstItem = viewTableCategoryList.FirstOrDefault(g => g.Id.Equals(focusTable.CategoryId)
                                                                          && g.Type.Equals(EnumViewTableCategoryType.TableCategory))
                                ?? viewTableCategoryList.FirstOrDefault();
                }
            }

            selectTableCategory = firstItem;
            ListBoxTableCategory.SelectedItem = firstItem;
            LoadTable(firstItem, focusTable);
        }

        private bool ReLoadData()
        {
            // Second stage: the bill panel is showing, so the choice is read from
            // ListBoxTableBill, whose items are Table objects used as id/name pairs; SelectTable
            // keeps its value from the first stage.
            if (hasLoadTableBillPanel)
            {
                var bill = ListBoxTableBill.SelectedItem as Table;
                if (bill == null)
                {
                    MessageInfoShow("请选择账单！");
                    return false;
                }

                SelectBillId = bill.Id;

                return true;
            }

            SelectTable = ListBoxTable.SelectedItem as ViewTable;
            if (SelectTable == null)
            {
                MessageInfoShow("请选择桌台！");
                return false;
            }

            // 判断是否多账单桌台
            if (isAllowViewBill)
            {
                // A table with any unfinished bill switches to the bill panel and returns false so
                // the dialog stays open until a bill is confirmed; when isAllowViewBill is false,
                // SelectBillId is left as it was.
                var tableBillList = PosClient.UnFinishedBillList
                    .Where(b => b.TableId.Equals(SelectTable.Id)).ToList();

                if (tableBillList.Any())
                {
                    LoadTableBillSource(SelectTable, tableBillList);
                    return false;
                }
                else
                {
                    SelectBillId = 0; // 没账单，新账单
                }
            }

            return true;
        }

        /// <summary>
        /// 加载桌台账单
        /// </summary>
        /// <param name="tableBills"></param>
        private void LoadTableBillSource(ViewTable selectTbale, IList<Bill> tableBills, bool isLoad = true)
        {
            // Records which panel is up so ReLoadData reads the right list; passing false, as
            // ButtonBackTablePanel does, returns to the table panel.
            hasLoadTableBillPanel = isLoad;

            if (isLoad)
            {
                TablePanel.Visibility = Visibility.Collapsed;
                TableBillPanel.Visibility = Visibility.Visible;

                if (selectTbale != null) // 已选择的桌台
                {
                    // A ViewTableCategory is reused here only to show the chosen table's name and
                    // Id in the list.
                    var tableSource = new List<ViewTableCategory>()
                                          {
                                              new ViewTableCategory() { Name = selectTbale.Name, Id = selectTbale.Id }
                                          };
                    ListBoxSelectTable.ItemsSource = tableSource;
                    ListBoxSelectTable.SelectedIndex = 0;
                }

                if (tableBills != null)  // 账单源
                {
                    // Entry 0, selected by default, stands for a new bill; each unfinished bill
                    // follows with its Id as both key and label.
                    var tableBillsSource = new List<Table>()
                        {
                        {new Table() {Id = 0, Name = "新账单"}}
                        };

                    foreach (var tableBill in tableBills)
                    {
                        tableBillsSource.Add(new Table() { Id = tableBill.Id, Name = string.Format("账单：{0}", tableBill.Id) });
                    }

                    ListBoxTableBill.ItemsSource = tableBillsSource;
                    ListBoxTableBill.SelectedIndex = 0;
                }
            }
            else
            {
                TablePanel.Visibility = Visibility.Visible;
                TableBillPanel.Visibility = Visibility.Collapsed;
            }
        }

        private void EventTableDoubleClick_OnHandler(object sender, MouseButtonEventArgs e)
        {
            ButtonSure_OnClick(sender, new RoutedEventArgs());
        }

        private void ButtonBackTablePanel_OnClick(object sender, RoutedEventArgs e)
        {
            LoadTableBillSource(null, null, false);
        }

        private void CheckBoxChooseTableFree_OnClick(object sender, RoutedEventArgs e)
        {
            // A null check state counts as unchecked; the reload passes no selectTable, so an
            // occupied current table drops out when filtering is on.
            this.isOnlyTableFree = CheckBoxChooseTableFree.IsChecked ?? false;
            LoadTable(selectTableCategory);
        }

        private void ButtonCannel_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void ButtonSure_OnClick(object sender, RoutedEventArgs e)
        {
            // Returns without closing when validation fails or when the bill panel has just been
            // opened.
            if (!ReLoadData())
                return;

            DialogResult = true;
        }
    }
}
