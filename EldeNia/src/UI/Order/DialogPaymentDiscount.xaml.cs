/*
 * Lets the user pick a discount for one bill, either by choosing a preset rule from a list or by
 * typing a rate, and closes with a dialog result that tells the caller whether to apply it. The
 * caller reads the outcome from the public SelectedDiscountRule and DiscountEmployee fields after
 * the dialog closes. Typing and list selection each clear the other, so only one source is active
 * at a time. Selecting a list item confirms at once through the same handler as the confirm
 * button. A typed rate below 100 must be approved by an employee from
 * Authorization.GetCanDiscountLimitEmployee before the dialog closes with true.
 */
#region

using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.Custom;
using EldeNia.UIL.UI.Dialog;
using EldeNia.UIL.UI.UC;

#endregion

namespace EldeNia.UIL.UI.Order
{
    /// <summary>
    /// Interaction logic for DialogPaymentDiscount.xaml
    /// </summary>
    public partial class DialogPaymentDiscount : BaseDialog
    {
        private ControlHint.DelegateMessageTrigger messageTrigger;

        public DiscountRule SelectedDiscountRule;
        public Employee DiscountEmployee;

        private ViewBill currentvViewBill;

        /// <summary>
        /// Puts the message into HintCenter and plays the Story4Hint storyboard. If that resource
        /// is not found, the title still changes but nothing is animated.
        /// </summary>
        private void OnMessageTrigger(string message)
        {
            HintCenter.Title = message;
            var sb = FindResource("Story4Hint") as Storyboard;
            if (sb != null)
            {
                sb.Begin(this);
            }
        }

        private void MessageInfoShow(string message)
        {
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }

        /// <summary>
        /// The bill is kept so the table name can be shown once the dialog has loaded. The event
        /// handlers are wired here in code.
        /// </summary>
        public DialogPaymentDiscount(ViewBill viewBill)
        {
            InitializeComponent();
            currentvViewBill = viewBill;
            KeyDown += DialogPaymentDiscount_KeyDown;
            Loaded += DialogPaymentDiscount_Loaded;
            txtDiscount.TextChanged += txtDiscount_TextChanged;
            txtDiscount.GotFocus += txtDiscount_GotFocus;
            lbDiscount.SelectionChanged += LbDiscount_SelectionChanged;
        }

        /// <summary>
        /// The table name and rule list are filled before the text box takes focus, and its
        /// GotFocus handler then selects any existing text.
        /// </summary>
        private void DialogPaymentDiscount_Loaded(object sender, RoutedEventArgs e)
        {
            InitTable();
            InitDiscountRule();
            txtDiscount.Focus();
        }

        private void InitTable()
        {
            txtTableName.Text = ((Bill)currentvViewBill).TableName;
        }

        private void InitDiscountRule()
        {
            BindDiscountRule();
        }

        private void BindDiscountRule()
        {
            // Only rules with DiscountType 0 are listed, and typed rates are also built with
            // DiscountType 0. The service is queried again each time the dialog loads.
            lbDiscount.ItemsSource = PosClient.PosService.GetAllDiscountRuleList().Where(d => d.DiscountType == 0).ToList();
        }

        private void LbDiscount_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lbDiscount.SelectedItem != null)
            {
                // The text must be cleared before the rule is stored. Empty text clears
                // SelectedDiscountRule in the TextChanged handler, and any other text would reset it.
                txtDiscount.Text = string.Empty;
                SelectedDiscountRule = lbDiscount.SelectedItem as DiscountRule;
                ButtonSure_OnClick(sender, new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Builds a rule with Id 0 from the typed rate. For example, "85" gives a rate of 85, and
        /// "150" or "abc" sets the text back to "100", which gives a rate of 100. Empty text leaves
        /// no rule selected.
        /// </summary>
        private void txtDiscount_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (txtDiscount.Text != string.Empty)
            {
                // UnselectAll raises SelectionChanged with no selected item, so that handler does
                // nothing and does not clear this text.
                lbDiscount.UnselectAll();
                SelectedDiscountRule = null;
                float discount = 0;
                if (!float.TryParse(txtDiscount.Text, out discount))
                {
                    // Setting Text here runs this handler again with "100" before the outer call
                    // finishes. The outer call then continues with the old parsed value.
                    txtDiscount.Text = "100";
                    txtDiscount.Focus();
                    txtDiscount.SelectAll();
                }
                else
                {
                    if (discount < 0 || discount > 100)
                    {
                        txtDiscount.Text = "100";
                        txtDiscount.Focus();
                        txtDiscount.SelectAll();
                    }
                }
                // Any value below 1 or above 100 becomes 100. A failed parse leaves discount at 0,
                // which also maps to 100.
                discount = discount < 1 || discount >100 ? 100 : discount;
                SelectedDiscountRule = new DiscountRule() { Id = 0, DiscountRate = discount, DiscountType = 0 };
            }
            else
            {
                SelectedDiscountRule = null;
            }
        }

        private void txtDiscount_GotFocus(object sender, RoutedEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                textBox.SelectAll();
            }
        }

        private void ButtonCannel_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        /// <summary>
        /// Returning without setting DialogResult keeps the dialog open, so the user can correct
        /// the input or try authorization again.
        /// </summary>
        private void ButtonSure_OnClick(object sender, RoutedEventArgs e)
        {
            if (SelectedDiscountRule == null)
            {
                MessageInfoShow("请输入或选择折扣！");
                return;
            } 
            else
            {
                // Id 0 marks a typed rate. The rate checked here is parsed again from the text box
                // rather than read from SelectedDiscountRule.DiscountRate. A rate of 100 needs no
                // approval and leaves DiscountEmployee as it was.
                if (SelectedDiscountRule.Id == 0)
                {
                    float discount = 0;
                    float.TryParse(txtDiscount.Text, out discount);
                    if (discount < 100)
                    {
                        var authEmployee = Authorization.GetCanDiscountLimitEmployee(discount);
                        // A null result means no employee approved this rate, so the dialog stays
                        // open.
                        if (authEmployee == null)
                        {
                            return;  
                        }
                        else
                        {
                            DiscountEmployee = authEmployee;
                        }
                    }
                    
                }
                else
                {
                    // Preset rules are credited to the employee who is logged in.
                    DiscountEmployee = PosClient.LoginedEmployee;
                }
            }
            DialogResult = true;
        }

        /// <summary>
        /// Enter confirms while the confirm button is visible. Otherwise it closes the dialog with
        /// false.
        /// </summary>
        private void DialogPaymentDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (ButtonSure.IsVisible)
                {
                    // The confirm handler ignores its sender, so a plain object is enough here.
                    ButtonSure_OnClick(new object(), new RoutedEventArgs());
                }
                else
                {
                    DialogResult = false;
                }
            }
        }

        #region 虚拟键盘相关
        /// <summary>
        /// Works as a toggle: it closes the on-screen keyboard if it is open, or else opens a full
        /// keyboard below the dialog, offset 10 to the left and always shown.
        /// </summary>
        private void KeyboradTool()
        {
            if (KeyboardUtils.isKeyboardOpen)
                KeyboardUtils.EndKeyboradHelper();
            else
            {
                double xPosition = -10, yPosition = 0;
                var IsAlwaysShow = true;
                bool haveSetKeepShowing = false;
                KeyboardUtils.StartKeyboardHelper(this,
                    KeyboardUtils.EnumConfiguration.FullKeyboard,
                    KeyboardUtils.EnumDirection.Bottom,
                    IsAlwaysShow, haveSetKeepShowing,
                    xPosition, yPosition, false);

            }

        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }
        #endregion

    }
}
