using System.Windows;

namespace EldeNia.UIL.UI.Dialog
{
    /// <summary>
    /// Root of the till's dialogs: a Window whose XAML attributes and events all resolve against Window.
    /// </summary>
    public class BaseDialog : Window
    {
    }
}
