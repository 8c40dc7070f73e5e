using EldeNia.UIL.UI.Dialog;
using System.Windows;
using System.Windows.Input;

namespace EldeNia.UIL.UI.Notice
{
    /// <summary>
    /// 通知详情: one head-office notice, read only.
    /// </summary>
    public partial class DialogNoticeDetail : BaseDialog
    {

        /// <summary>
        /// isUpdateRead: the dialog marks the notice read itself (a caller that has already done so passes false).
        /// </summary>
        public DialogNoticeDetail(Quavenor.Contracts.ViewEntry.Notice notice, bool isUpdateRead)
        {
            InitializeComponent();
            tbTitle.Text = notice.Title;
            tbCreateTime.Text = notice.CreateTime.ToString("yyyy/MM/dd HH:mm");
            txtContent.Text = notice.Content;
            if (isUpdateRead && !notice.IsRead)
            {
                PosClient.PosService.Cloud_UpdateNoticeRead(notice.NoticeId);
                notice.IsRead = true;
            }
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.DialogResult = false;
            }
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (MouseButtonState.Pressed == e.LeftButton)
            {
                DragMove();
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
