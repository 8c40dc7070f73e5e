/*
 * Runs a picker dialog in which the user finds a signing unit by name, picks one of its customers
 * and confirms. The constructor loads every customer once, and the Loaded handler fills the unit
 * list. Choosing a unit fetches its customer links from PosClient.PosService and joins each link
 * to that cached list to show a name. Confirming, by button or Return, runs CheckData, which
 * copies the chosen customer's id and name into the public fields and then sets DialogResult to
 * true. Errors show as a coloured hint that plays the Story4Hint animation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using EldeNia.UIL.UI.Dialog;
using Quavenor.Contracts.Entry;
using EldeNia.UIL.Custom;
using Quavenor.Contracts.ViewEntry;
using System.Windows.Media.Animation;
using EldeNia.UIL.UI.UC;

namespace EldeNia.UIL.UI.Order
{
    /// <summary>
    /// DialogPaymentSign.xaml 的交互逻辑
    /// </summary>
    public partial class DialogPaymentSign : BaseDialog
    {
        /// <summary>
        /// Set from the unit list's selection. It is cleared by every search, and CheckData will
        /// not confirm while it is null.
        /// </summary>
        public Cooperation currentCooperation;

        /// <summary>
        /// Cached in the constructor and used only to look up names for a unit's customers.
        /// </summary>
        List<Customer> customerList;
        /// <summary>
        /// These two fields are written only when CheckData succeeds, so callers should read them
        /// after a true DialogResult.
        /// </summary>
        public int currentCooperationCustomerId;
        public string currentCooperationCustomerName;

        ControlHint.DelegateMessageTrigger messageTrigger;

        public DialogPaymentSign()
        {
            InitializeComponent();
            this.KeyDown += new System.Windows.Input.KeyEventHandler(DialogPaymentSign_KeyDown);
            //签约客户信息
            customerList = PosClient.PosService.GetAllCustomer();
            Loaded += new RoutedEventHandler(DialogPaymentSign_Loaded);
        }

        void DialogPaymentSign_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs the search with the name box as it stands, so the unit list is filled as soon
            // as the dialog opens.
            SearchCooperation();
        }


        #region =============EVENTS==============

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            SearchCooperation();
        }

        private void listSignDepartment_Selected(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SearchCooperationCustomer();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // In WPF, setting DialogResult closes the dialog and returns false to the ShowDialog
            // caller.
            this.DialogResult = false;
            
        }

        private void btnEnter_Click(object sender, RoutedEventArgs e)
        {
            // A failed check has already shown a red hint, so the dialog stays open for another
            // choice.
            if (!CheckData())
            {
                return;
            }
            this.DialogResult = true;
        }

        void DialogPaymentSign_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                // If the Enter button is hidden, Return cancels instead of confirming.
                if (this.btnEnter.IsVisible)
                {
                    // Calls the click handler directly, so Return goes through the same CheckData
                    // as a click.
                    this.btnEnter_Click(new object(), new RoutedEventArgs());
                }
                else
                {
                    this.DialogResult = false;
                }

            }
        }
        #endregion

        #region *******************方法
        private void SearchCooperation()
        {
            // Clearing the chosen unit and the customer list first means a stale unit or customer
            // can't be confirmed after a new search.
            currentCooperation = null;
            listSignCustomer.ItemsSource = null;
            var name = this.txtName.Text.Trim();
            var coopList = PosClient.PosService.GetCooperationByName(name);
            listSignDepartment.ItemsSource = null;
            listSignDepartment.ItemsSource = coopList;
            txtName.Focus();
            // Selecting the text lets the next typed name replace the old one.
            txtName.SelectAll();
        }

        private void SearchCooperationCustomer()
        {
            // Read fresh from the list. If nothing is selected, currentCooperation becomes null
            // and the customer list is left as it was.
            currentCooperation = listSignDepartment.SelectedItem as Cooperation;
            if (currentCooperation == null)
            {
                return;
            }
            var coopCustomerList = PosClient.PosService.GetCooperationCustomerByCooperationId(currentCooperation.Id);
            // A null result empties the customer list.
            if (coopCustomerList == null)
            {
                listSignCustomer.ItemsSource = null;
                return;
            }
            var viewCoopCustomerList = new List<ViewCooperationCustomer>();
            foreach (var coopCustomer in coopCustomerList)
            {
                var customerName = string.Empty;
                // Links are matched by CustomerId. A link whose customer is missing from the cache
                // still shows, with an empty name; a link to customer 7 that is not in
                // customerList appears blank.
                var customer = customerList.Where(o => o.Id == coopCustomer.CustomerId).FirstOrDefault();
                if (customer != null)
                    customerName = customer.Name;
                var viewCompanyCustomer = new ViewCooperationCustomer
                {
                    Id=coopCustomer.Id,
                    CooperationId = coopCustomer.CooperationId,
                    CustomerId = coopCustomer.CustomerId,
                    Name = customerName,
                };
                viewCoopCustomerList.Add(viewCompanyCustomer);

            }
            listSignCustomer.ItemsSource = null;
            listSignCustomer.ItemsSource = viewCoopCustomerList;


        }

        public bool CheckData()
        {
            if (currentCooperation == null)
            {
                this.ShowInfoMessage("请选择签约单位！", true);
                return false;
            }
            var coopCustomer = listSignCustomer.SelectedItem as ViewCooperationCustomer;
            if (coopCustomer == null)
            {
                this.ShowInfoMessage("请选择签约客户！", true);
                return false;
            }
            // Takes CustomerId, not the link's own Id, so callers get the customer itself.
            currentCooperationCustomerId = coopCustomer.CustomerId;
            currentCooperationCustomerName = coopCustomer.Name;


            return true;
        }

        void KeyboradTool()
        {
            // Toggles: a second click closes a keyboard that is already open.
            if (KeyboardUtils.isKeyboardOpen)
            {
                KeyboardUtils.EndKeyboradHelper();
            }
            else
            {
                double offsetY = -10;
                bool ifIsAutoEnd = true;
                KeyboardUtils.StartKeyboardHelper(this, KeyboardUtils.EnumConfiguration.FullKeyboard, KeyboardUtils.EnumDirection.Bottom, ifIsAutoEnd, false, offsetY, 0, false);
            }
        }

        #endregion

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyboradTool();
        }

        void OnMessageTrigger(string message)
        {
            this.HintCenter.Title = message;
            // If the resource is missing, the title still changes but no animation plays.
            var story = this.FindResource("Story4Hint") as Storyboard;
            if (story != null)
            {
                story.Begin(this);
            }
        }

        private void ShowInfoMessage(string message, bool isWarring = false)
        {
            // Green for plain information, red when isWarring is true. The background is set
            // before the message triggers the animation.
            var color = Color.FromArgb(255, 133, 192, 59);
            if (isWarring)
            {
                color = Color.FromArgb(255, 226, 78, 48);
            }
            this.HintCenter.Background = new System.Windows.Media.SolidColorBrush(color);
            messageTrigger = OnMessageTrigger;
            messageTrigger(message);
        }
    }
}
