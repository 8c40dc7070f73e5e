/*
 * Code-behind for a WPF page whose constructor only loads the content declared in its markup; no
 * event handlers or data loading are defined here.
 */
using System.Windows.Controls;
using System.Windows;
using Quavenor.Contracts;
using Quavenor.Common;
using EldeNia.UIL.Custom;
using static Quavenor.Contracts.QuavenorEnums;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Contracts.Entry;
using System.Windows.Controls.Primitives;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;

namespace EldeNia.UIL.UI.SoldOut
{
    /// <summary>
    /// PageSoldOutRecord.xaml 的交互逻辑
    /// </summary>
    public partial class PageSoldOutRecord : Page
    {
        public PageSoldOutRecord()
        {
            InitializeComponent();
        }
    }
}
