/*
 * Shows a quit confirmation dialog and reports the user's choice through DialogResult. The prompt
 * text is picked at random each time the window loads. The OK and Cancel handlers set DialogResult
 * to true or false before closing, so a caller that opened the dialog modally reads the answer
 * from that value.
 */
using System;
using System.Windows;
using EldeNia.UIL.UI.Dialog;

namespace EldeNia.UIL.UI.SystemEnvironment
{
    /// <summary>
    /// Interaction logic for DialogConfirmQuit.xaml
    /// </summary>
    public partial class DialogConfirmQuit : BaseDialog
    {
        public DialogConfirmQuit()
        {
            InitializeComponent();
            // Because the prompt is set from the Loaded handler, it is picked again on every
            // Loaded event rather than once in the constructor.
            this.Loaded += new RoutedEventHandler(DialogConfirmQuit_Loaded);
        }

        void DialogConfirmQuit_Loaded(object sender, RoutedEventArgs e)
        {
            this.DissolveMessage();
        }

        /// <summary>
        /// 确定退出
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult to true is what tells the caller to go ahead with quitting.
            // Cancel sets false, and closing any other way leaves it unset.
            this.DialogResult = true;
            this.Close();
        }
        /// <summary>
        /// 取消退出
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }


        /// <summary>
        /// 随机消除信息
        /// </summary>
        private void DissolveMessage()
        {
            Random random = new Random();
            // Next(0, 6) returns 0 to 5. Values 0 to 4 match the explicit cases and 5 falls to
            // default, so each of the six prompts is equally likely.
            int raValue = random.Next(0, 6);
            string randomMsg = null;
            switch (raValue)
            {
                case 0:
                    randomMsg = "下班了吗？";
                    break;
                case 1:
                    randomMsg = "工作幸苦了！要走了？";
                    break;
                case 2:
                    randomMsg = "注意身体哦，再见？";
                    break;
                case 3:
                    randomMsg = "我在工作，要打断我？";
                    break;
                case 4:
                    randomMsg = "下次继续努力？";
                    break;
                default:
                    randomMsg = "确定退出云厨？";
                    break;
            }
            this.txtMessage.Text = randomMsg;
        }
    }
}
