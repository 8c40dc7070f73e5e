/*
 * Lets the user pick one of two modes, "NORMAL" or "POS", and stores it in QuaveNorMode and in
 * AppConfig.QuavenorMode. Either button then closes the dialog with a true DialogResult.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EldeNia.UIL.UI.Dialog
{
    /// <summary>
    /// DialogChooseMode.xaml 的交互逻辑
    /// </summary>
    public partial class DialogChooseMode : BaseDialog
    {
        public string QuaveNorMode;

        public DialogChooseMode()
        {
            InitializeComponent();
            Loaded += DialogChooseMode_Loaded;
            this.KeyDown += DialogChooseMode_KeyDown;
        }

        void DialogChooseMode_Loaded(object sender, RoutedEventArgs e)
        {
            DefaultFocus();
        }

        private void DialogChooseMode_KeyDown(object sender, KeyEventArgs e)
        {
            // Return does the same as clicking the normal button, so it always picks "NORMAL".
            // Other keys are ignored.
            if (e.Key != Key.Return)
            {
                return;
            }
            ButtonNormal_OnClick(sender, new RoutedEventArgs());
        }

        /// <summary>
        /// Called on Loaded. It only sets the field, so AppConfig keeps its old value until a
        /// button is pressed.
        /// </summary>
        private void DefaultFocus()
        {
            QuaveNorMode = "NORMAL";
        }

        private void SetDefaultMode(string mode = "NORMAL")
        {
            QuaveNorMode = mode; //NORMAL POS
            AppConfig.QuavenorMode = QuaveNorMode;
        }

        private void ButtonNormal_OnClick(object sender, RoutedEventArgs e)
        {
            SetDefaultMode("NORMAL");
            DialogResult = true;
        }

        private void ButtonPos_OnClick(object sender, RoutedEventArgs e)
        {
            SetDefaultMode("POS");
            DialogResult = true;
        }
    }
}
