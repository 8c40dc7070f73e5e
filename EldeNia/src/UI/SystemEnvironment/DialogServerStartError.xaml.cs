/*
 * Dialog built on BaseDialog for a server start failure; its button ends the whole application
 * rather than closing the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using EldeNia.UIL.UI.Dialog;

namespace EldeNia.UIL.UI.SystemEnvironment
{
    /// <summary>
    /// DialogServerStartError.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class DialogServerStartError : BaseDialog
    {
        public DialogServerStartError()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Terminates the process with exit code 0, so the failure does not show in the exit
            // code.
            Environment.Exit(0);
        }
    }
}
