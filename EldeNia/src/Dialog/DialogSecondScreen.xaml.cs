/*
 * Shows a rotation of poster images in startImage, along with the branch name and phone and a
 * ViewBillHelper bound through the window's ObjectDataProvider resource. Posters are loaded once
 * in the constructor. A background worker raises the isRendering flag every five seconds, and the
 * per-frame CompositionTarget.Rendering handler clears that flag, moving on by at most one image
 * each time it is raised.
 */
#region

using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Quavenor.Common;
using Quavenor.Contracts.ViewEntry;

#endregion

namespace EldeNia.UIL.Dialog
{
    /// <summary>
    /// Interaction logic for DialogSecondScreen.xaml
    /// </summary>
    public partial class DialogSecondScreen
    {
        private System.Collections.ObjectModel.ObservableCollection<BitmapImage> bmList;
        private int indexx;
        private bool isRendering;
        private ViewBillHelper currentViewBillHelper = new ViewBillHelper();

        public DialogSecondScreen()
        {
            InitializeComponent();
            InitList();
            CompositionTarget.Rendering += CompositionTarget_Rendering;
            var bw = new BackgroundWorker();
            bw.DoWork += bw_DoWork;
            bw.RunWorkerAsync();

            // The helper's package-detail setting is taken from the current branch once, when the
            // window is constructed.
            currentViewBillHelper.ShowPackageDetail = PosClient.CurrentBranch.ShowPackageDetail;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            txtBranchName.Text = PosClient.CurrentBranch.Name;
            txtBranchPhone.Text = PosClient.CurrentBranch.Phone;
            ViewBillHelperProvider();
        }



        /// <summary>
        /// Hands the window's own helper instance to the ViewBillHelper data provider, so XAML
        /// bindings see the object the constructor set up. If the resource is not an
        /// ObjectDataProvider, the as-cast gives null and nothing is assigned.
        /// </summary>
        private void ViewBillHelperProvider()
        {
            var temp = this.FindResource("ViewBillHelper") as System.Windows.Data.ObjectDataProvider;
            if (temp!=null)
            {
                temp.ObjectInstance = currentViewBillHelper;
            }
        }

        /// <summary>
        /// Never returns. It touches no UI element and only raises the flag that the Rendering
        /// handler reads and clears.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                //启用客显广告渲染
                isRendering = true;
                Thread.Sleep(5000);
            }
        }

        private static string GetCurrentDirectory()
        {
            var executablePath = Assembly.GetExecutingAssembly().Location;
            var theDirectory = Path.GetDirectoryName(executablePath);
            return theDirectory;
        }

        public void InitList()
        {
            bmList = new System.Collections.ObjectModel.ObservableCollection<BitmapImage>();

            var allPost = PosClient.PosService.GetAllPoster();
            foreach (var item in allPost)
            {
                // A poster whose file is missing from Images under the process working directory
                // is skipped without notice.
                if (File.Exists(Environment.CurrentDirectory + @"\Images\" + item.PageSite))
                {
                    BitmapImage temp = new BitmapImage(new Uri(Environment.CurrentDirectory + @"\Images\" + item.PageSite));
                    bmList.Add(temp);
                }
            }
        }

        /// <summary>
        /// Rendering fires every frame, but the flag limits the work to once per raise. With three
        /// images, successive raises show 0, 1 and 2, then one raise only resets indexx to 0, and
        /// the next raise shows image 0 again. With no images, every raise just resets indexx.
        /// </summary>
        private new void CompositionTarget_Rendering(object sender, EventArgs e)
        {
            if (isRendering == true)
            {
                if (indexx < bmList.Count)
                {
                    this.startImage.Source = bmList[indexx];
                    indexx++;
                }
                else
                {
                    indexx = 0;
                }
                isRendering = false;
            }

        }
    }

}
