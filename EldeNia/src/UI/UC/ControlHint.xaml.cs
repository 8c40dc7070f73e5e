/*
 * A user control that shows a hint with a bindable title and hides itself when clicked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EldeNia.UIL.UI.UC
{
    /// <summary>
    /// ControlHint.xaml 的交互逻辑
    /// </summary>
    public partial class ControlHint : UserControl
    {
        public ControlHint()
        {
            InitializeComponent();
        }

        #region 名称属性

        /// <summary>
        /// Title has a default text and binds two-way by default, so a plain binding also writes
        /// changes back to its source.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(ControlHint),
            new FrameworkPropertyMetadata("信息提示", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, TitlePropertyChangedCallBack));

        /// <summary>
        /// Runs on each Title change, but its body is empty.
        /// </summary>
        private static void TitlePropertyChangedCallBack(DependencyObject property, DependencyPropertyChangedEventArgs args)
        {
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        #endregion

        public delegate void DelegateMessageTrigger(string message);


        /// <summary>
        /// Any mouse button pressed on the control hides it; Hidden, unlike Collapsed, keeps its
        /// layout space.
        /// </summary>
        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Visibility = Visibility.Hidden;
        }
    }
}
