/*
 * Lists inventory tickets of the kind chosen by a radio button, one page of PageSize rows at a
 * time, and runs that kind's actions on the selected row. SetKinds builds the buttons and checks
 * the first one. Its Checked handler rebuilds the grid columns and button states from the Kind
 * and, once the control is loaded, calls Search; before that, the Loaded handler runs the first
 * Search. Search asks the kind's Load delegate for one page plus the total count, and derives
 * pageCount and the pager state from it. Delete, approve and reverse go through Run, which
 * refreshes the page on success; new, edit and view hand a Page to HostFrame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Quavenor.Common;

namespace EldeNia.UIL.UI.Inventory
{
    /// <summary>
    /// The list of one kind of inventory ticket out of several (one radio button each), paged
    /// from the service, with the buttons that open a ticket's page or dialog and the delete,
    /// approve and reverse calls. The ticket pages open in HostFrame and come back to this list.
    /// </summary>
    public partial class UCTicketList : UserControl
    {
        /// <summary>
        /// Returns the rows of one 1-based page of the given size for the filters, and reports the
        /// number of all matching rows through totalCount, from which Search derives the page
        /// count.
        /// </summary>
        public delegate IList LoadDelegate(DateTime? from, DateTime? to, int approveState, string number, int page, int rows, out int totalCount);
        /// <summary>
        /// Runs one action on a ticket; false means failure, and message is appended to the failure
        /// text that Run shows.
        /// </summary>
        public delegate bool TicketDelegate(object ticket, out string message);

        /// <summary>
        /// One kind of ticket. Columns are pairs of header and binding path; an action left null
        /// leaves its button disabled. View returns the page to open after the dialog (an import),
        /// or null.
        /// </summary>
        public class Kind
        {
            public string Title;
            public string[] Columns;
            public bool HasFilter = true;
            public LoadDelegate Load;
            /// <summary>
            /// Approval state of a row, used by GetSelected; when left null, no approval check is
            /// made.
            /// </summary>
            public Func<object, bool> IsApproved;
            public Func<Page> New;
            public Func<object, Page> Edit;
            public Func<object, Page> View;
            public TicketDelegate Delete;
            public TicketDelegate Approve;
            public TicketDelegate Reverse;
        }

        private const int PageSize = 20;
        private IList<Kind> kinds;
        private Kind kind;
        /// <summary>
        /// pageIndex is 1-based; pageCount is 0 when nothing matched or a load failed.
        /// </summary>
        private int pageIndex = 1;
        private int pageCount;

        public Frame HostFrame { get; set; }

        public UCTicketList()
        {
            InitializeComponent();
            dpFrom.SelectedDate = DateTime.Today.AddDays(-7);
            dpTo.SelectedDate = DateTime.Today;
            // Kind_Checked skips searching until the control is loaded, so the first page is
            // fetched here.
            Loaded += (s, e) => Search();
        }

        public void SetKinds(IList<Kind> list)
        {
            kinds = list;
            spKinds.Children.Clear();
            foreach (Kind item in kinds)
            {
                RadioButton radio = new RadioButton { Content = item.Title, Tag = item, GroupName = "TicketKind", Margin = new Thickness(5), VerticalAlignment = VerticalAlignment.Center };
                radio.Checked += Kind_Checked;
                spKinds.Children.Add(radio);
            }
            // Expects at least one kind, since an empty list throws at kinds[0]. Checking the
            // first button raises Kind_Checked, which sets up the columns and buttons.
            kind = kinds[0];
            ((RadioButton)spKinds.Children[0]).IsChecked = true;
        }

        private void Kind_Checked(object sender, RoutedEventArgs e)
        {
            kind = (Kind)((RadioButton)sender).Tag;
            dgList.Columns.Clear();
            // Columns holds header, path, header, path and so on; a trailing header with no path
            // is ignored, so five entries give two columns.
            for (int i = 0; i + 1 < kind.Columns.Length; i += 2)
            {
                dgList.Columns.Add(new DataGridTextColumn { Header = kind.Columns[i], Binding = new Binding(kind.Columns[i + 1]), Width = new DataGridLength(1, DataGridLengthUnitType.Star) });
            }
            spFilter.Visibility = kind.HasFilter ? Visibility.Visible : Visibility.Collapsed;
            btnNew.IsEnabled = kind.New != null;
            btnEdit.IsEnabled = kind.Edit != null;
            btnView.IsEnabled = kind.View != null;
            btnDelete.IsEnabled = kind.Delete != null;
            btnApprove.IsEnabled = kind.Approve != null;
            btnReverse.IsEnabled = kind.Reverse != null;
            // A newly chosen kind starts again at the first page.
            pageIndex = 1;
            if (IsLoaded)
            {
                Search();
            }
        }

        private void Search()
        {
            if (kind == null)
            {
                return;
            }
            try
            {
                int totalCount;
                int approveState = Convert.ToInt32(((ComboBoxItem)cbState.SelectedItem).Tag);
                // The end date is widened to the last second of that day, so tickets made at any
                // time on the chosen day D, up to D 23:59:59, are included.
                DateTime? to = dpTo.SelectedDate.HasValue ? dpTo.SelectedDate.Value.AddDays(1).AddSeconds(-1) : (DateTime?)null;
                dgList.ItemsSource = kind.Load(dpFrom.SelectedDate, to, approveState, txtNumber.Text.Trim(), pageIndex, PageSize, out totalCount);
                // Ceiling division: 41 rows give (41+19)/20 = 3 pages, 40 rows give 2, and none
                // give 0.
                pageCount = (totalCount + PageSize - 1) / PageSize;
            }
            catch (Exception ex)
            {
                LogHelper.Error("查询库存单据失败：" + ex.ToString());
                dgList.ItemsSource = null;
                pageCount = 0;
                ShowMessage("查询失败，请检查云端连接！", true);
            }
            // With no pages the counter shows 0/0, and both pager buttons end up disabled because
            // pageIndex is at least 1.
            tbPage.Text = string.Format("{0}/{1}", pageCount == 0 ? 0 : pageIndex, pageCount);
            btnPrev.IsEnabled = pageIndex > 1;
            btnNext.IsEnabled = pageIndex < pageCount;
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            pageIndex = 1;
            Search();
        }

        private void btnPrev_Click(object sender, RoutedEventArgs e)
        {
            pageIndex--;
            Search();
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            pageIndex++;
            Search();
        }

        private void Open(Page page)
        {
            if (page != null)
            {
                HostFrame.Navigate(page);
            }
        }

        /// <summary>
        /// The selected ticket, or null after telling the user to pick one; with mustBeApproved
        /// set, only a ticket in that approval state is returned.
        /// </summary>
        private object GetSelected(bool? mustBeApproved = null)
        {
            object ticket = dgList.SelectedItem;
            if (ticket == null)
            {
                ShowMessage("请选择单据！", true);
                return null;
            }
            // Edit, delete and approve ask for an unapproved ticket, reverse asks for an approved
            // one, and view accepts either.
            if (mustBeApproved.HasValue && kind.IsApproved != null && kind.IsApproved(ticket) != mustBeApproved.Value)
            {
                ShowMessage(mustBeApproved.Value ? "单据未审核！" : "单据已审核！", true);
                return null;
            }
            return ticket;
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            Open(kind.New());
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            object ticket = GetSelected(false);
            if (ticket != null)
            {
                Open(kind.Edit(ticket));
            }
        }

        private void btnView_Click(object sender, RoutedEventArgs e)
        {
            object ticket = kind.View == null ? null : GetSelected();
            if (ticket != null)
            {
                Open(kind.View(ticket));
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            Run(kind.Delete, GetSelected(false), "删除");
        }

        private void btnApprove_Click(object sender, RoutedEventArgs e)
        {
            Run(kind.Approve, GetSelected(false), "审核");
        }

        private void btnReverse_Click(object sender, RoutedEventArgs e)
        {
            Run(kind.Reverse, GetSelected(true), "反审核");
        }

        private void Run(TicketDelegate action, object ticket, string name)
        {
            if (ticket == null)
            {
                return;
            }
            // If the action throws, result stays false and the failure text carries whatever
            // message held at that moment, which is empty unless the action had already set it.
            string message = string.Empty;
            bool result = false;
            try
            {
                result = action(ticket, out message);
            }
            catch (Exception ex)
            {
                LogHelper.Error(name + "库存单据失败：" + ex.ToString());
            }
            ShowMessage(result ? name + "成功！" : name + "失败！" + message, !result);
            if (result)
            {
                // Only a successful action reloads the current page, so the grid shows the change.
                Search();
            }
        }

        private void ShowMessage(string message, bool isWarring = false)
        {
            // Warnings use the first colour and other messages the second; the Story4Hint resource
            // plays only when it is a Storyboard.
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
