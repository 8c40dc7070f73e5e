/*
 * Window that only loads its XAML layout; it has no logic of its own in code.
 */
using System.Windows;
using System.Windows.Controls;

namespace EldeNia.UIL.UI.SystemEnvironment
{
    /// <summary>
    /// DialogNotifyIcon.xaml 的交互逻辑
    /// </summary>
    public partial class DialogNotifyIcon : Window
    {
        public DialogNotifyIcon()
        {
            InitializeComponent();
        }
    }

}
