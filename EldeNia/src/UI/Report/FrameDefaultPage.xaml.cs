/*
 * Code-behind for a WPF page that only loads its markup-declared content and adds no behavior.
 */
using System.Windows.Controls;

namespace EldeNia.UIL.UI.Report
{
    /// <summary>
    /// FrameDefaultPage.xaml 的交互逻辑
    /// </summary>
    public partial class FrameDefaultPage : Page
    {
        public FrameDefaultPage()
        {
            InitializeComponent();
        }
    }
}
