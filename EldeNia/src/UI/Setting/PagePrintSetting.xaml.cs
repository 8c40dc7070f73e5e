/*
 * Edits the printer links of each print template in the dispatcher loaded from the service, then
 * saves the whole dispatcher. Choosing a template lists every physical printer, ticked when the
 * template links it. Choosing or ticking a printer shows, in two shared check lists, the category
 * and zone ids parsed from that link's filters; ticking a category or zone rewrites those filters
 * from the lists. All changes stay on the in-memory dispatcher objects until btnSave sends them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Quavenor.Common;
using Quavenor.Contracts.ViewEntry;

namespace EldeNia.UIL.UI.Setting
{
    /// <summary>
    /// Which printers print each ticket of the printer dispatcher, and for each of them the dish
    /// categories ("Cat[..]" filter) and table zones ("TableCategory[..]" filter) it prints.
    /// </summary>
    public partial class PagePrintSetting : Page
    {
        /// <summary>One row of the check lists: a printer, a dish category or a table zone.</summary>
        public class CheckItem
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public bool IsChecked { get; set; }
        }

        private PrinterDispatcher printerDispatcher;
        /// <summary>
        /// Loaded once and reused for every printer; ShowFilters re-ticks these items from the
        /// chosen link.
        /// </summary>
        private List<CheckItem> categoryItems;
        private List<CheckItem> tableZoneItems;

        public PagePrintSetting()
        {
            InitializeComponent();
            Loaded += PagePrintSetting_Loaded;
        }

        private void PagePrintSetting_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                printerDispatcher = PosClient.PosService.Printer_GetTemplate();
                categoryItems = PosClient.PosService.GetDishCategoryList().Select(c => new CheckItem { Id = c.Id, Name = c.Name }).ToList();
                tableZoneItems = PosClient.PosService.GetTableZoneList().Select(z => new CheckItem { Id = z.Id, Name = z.Name }).ToList();
                lstTemplate.ItemsSource = printerDispatcher.Template;
                // Selecting the first template raises lstTemplate_SelectionChanged, which fills
                // the printer list.
                lstTemplate.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                LogHelper.Error("加载打印设置失败：" + ex.ToString());
                ShowMessage("加载打印设置失败！", true);
            }
        }

        private Template CurrentTemplate
        {
            get { return lstTemplate.SelectedItem as Template; }
        }

        private PrinterLinker GetLinker(string printerTitle)
        {
            // Null when no template is selected or no link has that title; if several links share
            // the title, the first one wins.
            return CurrentTemplate == null ? null : CurrentTemplate.PrinterLinkers.FirstOrDefault(l => l.PrinterTitle == printerTitle);
        }

        private void lstTemplate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (CurrentTemplate == null)
            {
                return;
            }
            if (CurrentTemplate.PrinterLinkers == null)
            {
                // Gives the template an empty list so GetLinker and PrinterCheck_Click can work on
                // it.
                CurrentTemplate.PrinterLinkers = new List<PrinterLinker>();
            }
            // The printer items are built anew for each template; their Id stays 0, because
            // printers are matched by title through Name.
            lstPrinter.ItemsSource = printerDispatcher.PhysicalPrinters
                .Select(p => new CheckItem { Name = p.Title, IsChecked = GetLinker(p.Title) != null }).ToList();
            // No printer is selected yet, so the category and zone lists are cleared.
            ShowFilters(null);
        }

        private void lstPrinter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CheckItem printer = lstPrinter.SelectedItem as CheckItem;
            ShowFilters(printer == null ? null : GetLinker(printer.Name));
        }

        /// <summary>
        /// Ticks the categories and zones the linker's filters name; with no linker the lists are empty.
        /// </summary>
        private void ShowFilters(PrinterLinker linker)
        {
            if (linker == null)
            {
                lstCategory.ItemsSource = null;
                lstTableZone.ItemsSource = null;
                return;
            }
            List<int> categoryIds = GetFilterIds(linker, Filter.FILTER_PREFIX_FOOD_CATEGORY);
            List<int> zoneIds = GetFilterIds(linker, Filter.FILTER_PREFIX_TABLE_CATEGORY);
            categoryItems.ForEach(c => c.IsChecked = categoryIds.Contains(c.Id));
            tableZoneItems.ForEach(z => z.IsChecked = zoneIds.Contains(z.Id));
            // CheckItem raises no change notice, so each source is set to null and then set again
            // to make the list show the new ticks.
            lstCategory.ItemsSource = null;
            lstCategory.ItemsSource = categoryItems;
            lstTableZone.ItemsSource = null;
            lstTableZone.ItemsSource = tableZoneItems;
        }

        /// <summary>
        /// The ids of the linker's "prefix[1,2,..]" filter.
        /// </summary>
        private static List<int> GetFilterIds(PrinterLinker linker, string prefix)
        {
            List<int> ids = new List<int>();
            if (linker.Filters == null)
            {
                return ids;
            }
            // Matching filters are merged. With prefix P, "P[3,5,x]" becomes "3,5,x" once the
            // prefix and bracket are cut and the closing bracket is trimmed; that gives 3 and 5,
            // and x is skipped because it fails to parse.
            foreach (Filter filter in linker.Filters.Where(f => f.Expression != null && f.Expression.StartsWith(prefix + "[")))
            {
                string list = filter.Expression.Substring(prefix.Length + 1).TrimEnd(']');
                foreach (string id in list.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int value;
                    if (int.TryParse(id, out value))
                    {
                        ids.Add(value);
                    }
                }
            }
            return ids;
        }

        private void PrinterCheck_Click(object sender, RoutedEventArgs e)
        {
            CheckItem printer = (sender as FrameworkElement).DataContext as CheckItem;
            if (printer == null || CurrentTemplate == null)
            {
                return;
            }
            PrinterLinker linker = GetLinker(printer.Name);
            // Relies on IsChecked already holding the state after the click. Ticking adds a link
            // with no filters; unticking drops the link together with all its filters.
            if (printer.IsChecked && linker == null)
            {
                CurrentTemplate.PrinterLinkers.Add(new PrinterLinker { PrinterTitle = printer.Name, Filters = new List<Filter>() });
            }
            else if (!printer.IsChecked && linker != null)
            {
                CurrentTemplate.PrinterLinkers.Remove(linker);
            }
            // The clicked printer becomes the selected one, so the filter lists show its link, or
            // clear when it was just unticked.
            lstPrinter.SelectedItem = printer;
            ShowFilters(GetLinker(printer.Name));
        }

        /// <summary>
        /// Rewrites the selected printer's category and zone filters from the ticks; its other
        /// filters (single dishes) are kept.
        /// </summary>
        private void FilterCheck_Click(object sender, RoutedEventArgs e)
        {
            CheckItem printer = lstPrinter.SelectedItem as CheckItem;
            PrinterLinker linker = printer == null ? null : GetLinker(printer.Name);
            if (linker == null)
            {
                return;
            }
            if (linker.Filters == null)
            {
                linker.Filters = new List<Filter>();
            }
            // Both kinds of filter are dropped and rebuilt from all ticks, not only from the one
            // clicked.
            linker.Filters.RemoveAll(f => f.Expression != null
                && (f.Expression.StartsWith(Filter.FILTER_PREFIX_FOOD_CATEGORY + "[") || f.Expression.StartsWith(Filter.FILTER_PREFIX_TABLE_CATEGORY + "[")));
            AddFilter(linker, Filter.FILTER_PREFIX_FOOD_CATEGORY, categoryItems);
            AddFilter(linker, Filter.FILTER_PREFIX_TABLE_CATEGORY, tableZoneItems);
        }

        private static void AddFilter(PrinterLinker linker, string prefix, List<CheckItem> items)
        {
            List<int> ids = items.Where(i => i.IsChecked).Select(i => i.Id).ToList();
            // No ticks means no filter for that prefix; ids 2 and 7 give P[2,7].
            if (ids.Any())
            {
                linker.Filters.Add(new Filter { Expression = prefix + "[" + string.Join(",", ids) + "]" });
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // printerDispatcher is null when loading failed, and that is reported as a failed
                // save.
                if (printerDispatcher != null && PosClient.PosService.Printer_SaveTemplate(printerDispatcher))
                {
                    ShowMessage("保存成功！");
                    return;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("保存打印设置失败：" + ex.ToString());
            }
            ShowMessage("保存失败！", true);
        }

        private void ShowMessage(string message, bool isWarring = false)
        {
            Color color = isWarring ? Color.FromArgb(255, 226, 78, 48) : Color.FromArgb(255, 133, 192, 59);
            HintCenter.Background = new SolidColorBrush(color);
            HintCenter.Title = message;
            Storyboard story = FindResource("Story4Hint") as Storyboard;
            if (story != null)
            {
                story.Begin(this);
            }
        }
    }
}
