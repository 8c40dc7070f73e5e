/*
 * A waiting indicator whose only code loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace EldeNia.UIL.UI.UC
{
    /// <summary>
    /// 等待控件
    /// </summary>
    public partial class UCWaiting : UserControl
    {

        public UCWaiting()
        {
            this.InitializeComponent();
        }
    }
}
