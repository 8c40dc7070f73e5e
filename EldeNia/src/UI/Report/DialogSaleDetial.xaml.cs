/*
 * Dialog that shows one category's sales report. On load it binds the grid to an observable
 * collection, then copies the report's name and totals into text boxes and its dish lines into
 * that collection. The report comes in through the second constructor. That constructor chains to
 * the parameterless one, so the components and the Loaded handler are set up before the report is
 * stored.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Quavenor.Contracts;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI.Dialog;

namespace EldeNia.UIL.UI.Report
{
    /// <summary>
    /// DialogSaleDetial.xaml 的交互逻辑
    /// </summary>
    public partial class DialogSaleDetial : BaseDialog
    {
        public DialogSaleDetial()
        {
            InitializeComponent();
            this.Loaded += DialogSaleDetial_Loaded;
        }

        void DialogSaleDetial_Loaded(object sender, RoutedEventArgs e)
        {
            // Binding comes before filling, so each Add reaches the grid through the collection's
            // change notifications.
            BindDataSource();
            InitData();
        }
        public DialogSaleDetial(ViewCategoryReport categoryReport)
            : this()
        {
            this.currentReport = categoryReport;
        }





        private ViewCategoryReport currentReport;

        private ObservableCollection<ViewBillDishReport> viewBillDishReportCollection = new ObservableCollection<ViewBillDishReport>();


        /// <summary>
        /// 绑定数据源
        /// </summary>
        private void BindDataSource()
        {
            this.dgCategoryBillDish.ItemsSource = this.viewBillDishReportCollection;
        }

        /// <summary>
        /// 带出数据
        /// </summary>
        private void InitData()
        {
            // With no report (parameterless constructor) the text boxes and the grid stay empty.
            if (this.currentReport == null)
                return;
            this.txtName.Text = currentReport.Name;
            this.txtAmount.Text = currentReport.SalesAmount.ToString();
            this.txtVolume.Text = currentReport.SalesVolume.ToString();
            this.txtOriginalAmount.Text = currentReport.OriginalAmount.ToString();
            var dishItems = currentReport.ViewBillDishList;
            // A null or empty dish list leaves the grid empty while the totals are still shown.
            if (dishItems != null && dishItems.Any())
            {
                dishItems.ForEach(c => this.viewBillDishReportCollection.Add(c));
            }
          
        }




        #region ctr事件

        private void ButtonCannel_OnClick(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult to false closes a dialog opened with ShowDialog and makes that
            // call return false.
            this.DialogResult = false;
        }

        #endregion
    }
}
