/*
 * Dialog that asks whether a dish is sold out and how many remain to sell; only when the result is
 * true does the caller read IsSoldOut and RemianNumber, which the OK handler fills after checking
 * the number.
 */
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI.Dialog;
using System.Windows;
using System.Windows.Media.Animation;

namespace EldeNia.UIL.UI.SoldOut
{
    /// <summary>
    /// 设置估清: whether the dish is sold out, and how many are left to sell (0: none).
    /// </summary>
    public partial class DialogSetSoldOutDish : BaseDialog
    {
        public bool IsSoldOut;
        public float RemianNumber;

        public DialogSetSoldOutDish(ViewDish dish, float defaultNumber, string title)
        {
            InitializeComponent();
            Title = title;
            tbDishName.Text = dish.Name;
            txtNumber.Text = defaultNumber.ToString();
            // The default number is selected, so typing replaces it.
            txtNumber.Focus();
            txtNumber.SelectAll();
        }

        private void ButtonCannel_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void ButtonSure_OnClick(object sender, RoutedEventArgs e)
        {
            float number;
            // Text that doesn't parse, or that is negative, keeps the dialog open with a hint; "0"
            // is accepted, "-1" is not.
            if (!float.TryParse(txtNumber.Text, out number) || number < 0)
            {
                HintCenter.Title = "请输入正确的数量！";
                var story = FindResource("Story4Hint") as Storyboard;
                if (story != null)
                {
                    story.Begin(this);
                }
                return;
            }
            IsSoldOut = cbSoldOut.IsChecked == true;
            RemianNumber = number;
            DialogResult = true;
        }
    }
}
