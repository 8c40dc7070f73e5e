/*
 * Builds a sales report by dish for a chosen date range, shows it as either per-dish rows or
 * category groups, and exports both views to an Excel file. A search fetches report items from
 * PosService, clears and refills two observable collections bound to grids, groups the items by
 * category, and adds a total row to each grid. Radio buttons switch which grid is visible, and the
 * search box selects the first matching row in the visible grid. A selected category can be opened
 * in a detail dialog. Export reads the collections as they currently stand, together with the
 * dates of the last successful search.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Quavenor.Common;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Microsoft.Win32;
using EldeNia.Custom;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.UC;

#endregion

namespace EldeNia.UIL.UI.Report
{
    public partial class PageBusinessSaleReport
    {
        private ControlHint.DelegateMessageTrigger messageTrigger;

        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            var sb = FindResource("Story4Hint") as Storyboard;
            if (sb != null)
            {
                sb.Begin(this);
            }
        }

        /// <summary>
        /// Uses a green background for normal messages and red when isWarring is true. The
        /// background is set before the hint is shown.
        /// </summary>
        private void ShowMessage(string message, bool isWarring = false)
        {
           var color= Color.FromArgb(255,133,192,59);
            if (isWarring)
                color = Color.FromArgb(255, 226, 78, 48);
            HintCenter.Background=new SolidColorBrush(color);
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }
        private int pageSize = 10;
        private int pageIndex;

        private int totalPage;
        /// <summary>
        /// Both collections are bound once in LoadData and then only cleared and refilled, so the
        /// grids keep their bindings across searches.
        /// </summary>
        private ObservableCollection<ViewBillDishReport> viewBillDishCollection = new ObservableCollection<ViewBillDishReport>();
        private ObservableCollection<ViewCategoryReport> viewDishCategoryCollection = new ObservableCollection<ViewCategoryReport>();

        /// <summary>
        /// Set together with _EndTime only after the service call returns. Both stay
        /// DateTime.MinValue until the first search succeeds.
        /// </summary>
        private DateTime _StartTime = DateTime.MinValue;

        private DateTime _EndTime = DateTime.MinValue;


        public PageBusinessSaleReport()
        {
            InitializeComponent();
            Loaded += PageBusinessSaleReport_Loaded;
        }

        private void PageBusinessSaleReport_Loaded(object sender, RoutedEventArgs e)
        {
            // Both pickers default to today's date, so the first search covers a single day.
            LoadData();
            dpStartDate.SelectedDate = dpEndDate.SelectedDate = DateTime.Now.Date;
        }

        private void LoadData()
        {
            dgBillDish.ItemsSource = viewBillDishCollection;
            dgBillDishCategory.ItemsSource = viewDishCategoryCollection;
        }

        /// <summary>
        /// Checks only that both dates are chosen. The order of start and end is not checked.
        /// </summary>
        private bool CheckData()
        {
            if (!dpStartDate.SelectedDate.HasValue)
            {
                ShowMessage("请选择开始时间！", true);
                return false;
            }

            if (!dpEndDate.SelectedDate.HasValue)
            {
                ShowMessage("请选择结束时间！", true);
                return false;
            }

            return true;
        }

        private void SaleReportSearch()
        {
            try
            {
                if (!CheckData()) return;

                // The grids are cleared before the query runs, so a failing query leaves them
                // empty.
                ClearReportPanel();

                var start = dpStartDate.SelectedDate.GetValueOrDefault();
                var end = dpEndDate.SelectedDate.GetValueOrDefault();
                // Without a current branch, the query is made with viaEndTime set to false.
                var viaEndTime = PosClient.CurrentBranch != null && PosClient.CurrentBranch.CanCalcBillingViaEndTime;

                var source = PosClient.PosService.GetBillDishsReport(start, end, viaEndTime);

                // These dates are recorded only after the query returns, so an export after a
                // failed search still uses the dates of the last successful one.
                _StartTime = start;
                _EndTime = end;

                // An empty result adds no total rows, and both grids stay empty.
                if (source.Any())
                {

                    // The dish total row gets its sums in the loop below and is appended as the
                    // last dish row.
                    var viewBillDishReport = new ViewBillDishReport() { DishName = "合计" };

                    foreach (var reportItem in source)
                    {
                        AddCategoryReport(reportItem);

                        // When a current branch is set, each item is run through GetRound with the
                        // branch's payment decimals before being added, so the total is a sum of
                        // per-item values. The category rows add the unrounded values, so their
                        // sum can differ from this total.
                        var branch = PosClient.CurrentBranch;
                        viewBillDishReport.SalesVolume += branch == null ? reportItem.SalesVolume : NumberHelper.GetRound(reportItem.SalesVolume, branch.DefaultPaymentDecimals);
                        viewBillDishReport.SalesAmount += branch == null ? reportItem.SalesAmount : NumberHelper.GetRound(reportItem.SalesAmount, branch.DefaultPaymentDecimals);

						viewBillDishReport.OriginalAmount += branch == null ? reportItem.OriginalAmount : NumberHelper.GetRound(reportItem.OriginalAmount, branch.DefaultPaymentDecimals);

                        viewBillDishCollection.Add(reportItem);
                    }

                    // This is true whenever the source had any items, because each item was added
                    // to the collection in the loop.
                    if (viewBillDishCollection.Any())
                    {
                        viewBillDishCollection.Add(viewBillDishReport);

                        // The category total copies the branch-rounded sums from the dish total
                        // row. It does not add up the category rows.
                        var viewDishCategoryReport = new ViewCategoryReport
                                                         {
                                                             Name = "合计",
                                                             SalesVolume = viewBillDishReport.SalesVolume,
                                                             SalesAmount =
                                                                 viewBillDishReport.SalesAmount,
                                                            OriginalAmount =
                                                                 viewBillDishReport.OriginalAmount
                                                         };
                        viewDishCategoryCollection.Add(viewDishCategoryReport);
                    }

                }
            }
            catch (Exception e)
            {
                // The message uses the default green background, because isWarring is not passed.
                LogHelper.Error("查询品项统计错误:" + e.ToString());
                ShowMessage("查询失败！");
            }

        }

        /// <summary>
        /// Does nothing when no category row is selected. Otherwise the detail dialog opens
        /// modally, owned by the main window.
        /// </summary>
        private void ViewSaleReportDetial()
        {
            var selectedReportCategory = dgBillDishCategory.SelectedItem as ViewCategoryReport;
            if (selectedReportCategory != null)
            {
                var dialogSaleDetial = new DialogSaleDetial(selectedReportCategory) { Owner = Application.Current.MainWindow };
                dialogSaleDetial.ShowDialog();
            }
        }

        /// <summary>
        /// Groups each item into a category row. The two fixed temporary-category names are matched
        /// by name, and every other item is matched by CategoryId. For example, three items with
        /// CategoryId 5 become one row whose volume and amounts are the sums of all three and whose
        /// ViewBillDishList holds all three.
        /// </summary>
        private void AddCategoryReport(ViewBillDishReport reportItem)
        {
            var category = "临时品项".Equals(reportItem.CategroyName) || "临时套餐".Equals(reportItem.CategroyName) ? viewDishCategoryCollection.FirstOrDefault(c=>c.Name.Equals(reportItem.CategroyName)) : viewDishCategoryCollection.FirstOrDefault(c => c.Id.Equals(reportItem.CategoryId));

            if (category == null)
            {
                var name = reportItem.CategroyName;

                // When an item has no category name, the full category list is fetched from the
                // service for each new category, with a fixed fallback name if the Id is not
                // found.
                if (string.IsNullOrWhiteSpace(name))
                {
                    var source = PosClient.PosService.GetDishCategoryList();
                    var categoryItem = source.FirstOrDefault(c => c.Id.Equals(reportItem.CategoryId));
                    name = categoryItem == null
                               ? "未知分类"
                               : categoryItem.Name;
                }

                category = new ViewCategoryReport
                               {
                                   Id = reportItem.CategoryId,
                                   Name = name,
                                   SalesAmount = reportItem.SalesAmount,
                                   SalesVolume = reportItem.SalesVolume,
									OriginalAmount = reportItem.OriginalAmount,
                                   ViewBillDishList = new List<ViewBillDishReport>() { reportItem }
                               };
                
                viewDishCategoryCollection.Add(category);
            }
            else
            {
                // Unrounded values are added here, unlike the dish total.
                category.SalesVolume += reportItem.SalesVolume;
                category.SalesAmount += reportItem.SalesAmount;
				category.OriginalAmount += reportItem.OriginalAmount;
                category.ViewBillDishList.Add(reportItem);
            }
        }

        private void ClearReportPanel()
        {
            viewBillDishCollection.Clear();
            viewDishCategoryCollection.Clear();
        }

        /// <summary>
        /// true:品项
        /// false:分类
        /// </summary>
        /// <param name="isDefaultPanel"></param>
        private void ChangedReportPanel(bool isDefaultPanel)
        {
            // Only grid visibility changes, since both collections already hold the data.
            if (isDefaultPanel)
            {
                ShowMessage("加载品项中...");
                dgBillDishCategory.Visibility = Visibility.Collapsed;
                dgBillDish.Visibility = Visibility.Visible;
            }
            else
            {
                ShowMessage("加载分类中...");
                dgBillDish.Visibility = Visibility.Collapsed;
                dgBillDishCategory.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Runs on every keystroke. It selects and scrolls to the first row whose name contains the
        /// text, comparing with case. The total row is included in the search. When nothing
        /// matches, the search text is selected, and blank text returns without changing the
        /// selection.
        /// </summary>
        private void ReportPanelSearch()
        {
            var key = txtSearch.Text.Trim();

            if (string.IsNullOrWhiteSpace(key)) return;

            // An unset radio button (null) is treated as the category panel.
            var isDefaultPanel = RadioButtonDish.IsChecked ?? false;

            if (isDefaultPanel)
            {
                var dish = viewBillDishCollection.FirstOrDefault(c => c.DishName.Contains(key));

                if (dish == null)
                {
                    txtSearch.SelectAll();
                }
                else
                {
                    dgBillDish.SelectedItem = dish;
                    dgBillDish.ScrollIntoView(dish);

                }
            }
            else
            {
                var category = viewDishCategoryCollection.FirstOrDefault(c => c.Name.Contains(key));

                if (category == null)
                {
                    txtSearch.SelectAll();
                }
                else
                {
                    dgBillDishCategory.SelectedItem = category;
                    dgBillDishCategory.ScrollIntoView(category);

                }
            }

        }

        #region Ui Events

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            SaleReportSearch();
        }

        private void ButtonView_Click(object sender, RoutedEventArgs e)
        {
            ViewSaleReportDetial();
        }

        private void RadioButtonDish_OnChecked(object sender, RoutedEventArgs e)
        {
            var isDefaultPanel = true;
            ChangedReportPanel(isDefaultPanel);
        }

        private void RadioButtonDishCategory_OnChecked(object sender, RoutedEventArgs e)
        {
            var isDefaultPanel = false;
            ChangedReportPanel(isDefaultPanel);
        }

        private void TxtSearch_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            ReportPanelSearch();
        }
        #region 虚拟键盘相关
        private void KeyboradTool()
        {
            if (KeyboardUtils.isKeyboardOpen)
                KeyboardUtils.EndKeyboradHelper();
            else
            {
                // The keyboard is attached to the search box, unlike the dialog's version, and is
                // not set to always show.
                double xPosition = 0, yPosition = 0;
                bool IsAlwaysShow = false, haveSetKeepShowing = false;
                KeyboardUtils.StartKeyboardHelper(this.txtSearch,
                    KeyboardUtils.EnumConfiguration.FullKeyboard,
                    KeyboardUtils.EnumDirection.Bottom,
                    IsAlwaysShow, haveSetKeepShowing,
                    xPosition, yPosition, false);
            }
        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }
        #endregion
        private void btnSaveAs_Click(object sender, RoutedEventArgs e)
        {
            // These locals refer to the same collections as the fields, so the export contains
            // whatever the grids show.
            ObservableCollection<ViewBillDishReport> viewBillDishReportling = viewBillDishCollection;
            ObservableCollection<ViewCategoryReport> viewCategoryReportling = viewDishCategoryCollection;
            // Formats both dates as yyyy/MM/dd. Before any search, both are DateTime.MinValue.
            string dataStr = string.Format("{0:yyyy/MM/dd} - {1:yyyy/MM/dd}", _StartTime, _EndTime);

            var excelBuilder = new ExcelBuilder();

            // Each template is loaded and then filled with its sheet, in order. Any failure shows
            // the builder's Message and returns before the save dialog appears.
            if (!excelBuilder.LoadTemplate(@"ExcelTemplate\品项统计品项.xls"))
            {
                ShowMessage(excelBuilder.Message);
                return;
            }

            // The date range is passed as an anonymous object with the property dataStr.
            if (!excelBuilder.AddSheet("品项", new { dataStr }, viewBillDishReportling,false))
            {
                ShowMessage(excelBuilder.Message);
                return;
            }

            if (!excelBuilder.LoadTemplate(@"ExcelTemplate\品项统计分类.xls"))
            {
                ShowMessage(excelBuilder.Message);
                return;
            }

            if (!excelBuilder.AddSheet("分类", new { dataStr }, viewCategoryReportling,false))
            {
                ShowMessage(excelBuilder.Message);
                return;
            }

            var fileDialog = new SaveFileDialog();
           
            fileDialog.Filter = "ExceL|*.xls";
            // The file is written only after both sheets have been built and the user has
            // confirmed a file name. Cancelling discards the built workbook.
            if (fileDialog.ShowDialog() == true)
            {
                if (excelBuilder.Save(fileDialog.FileName))
                {
                    ShowMessage("成功导出");
                }
                else
                {
                    ShowMessage(excelBuilder.Message);
                } 
            }
        }
        #endregion

    }
}
