/*
 * Lists the held bills passed to the constructor, newest RestTime first, and shows the dishes of
 * the selected bill as fetched from PosService. The user can remove a held bill on the server or
 * confirm one; the caller reads SelectBill after DialogResult is true. Loading walks restBillList,
 * so the dialog must be built with the list-taking constructor. Selection changes drive both the
 * dish list and SelectBill, and removal moves the selection before dropping the bill.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Quavenor.Contracts.Entry;
using EldeNia.UIL.UI.Order;

namespace EldeNia.UIL.UI.Dialog
{
	/// <summary>
	/// DialogChooseBillRest.xaml 的交互逻辑
	/// </summary>
	public partial class DialogChooseBillRest : BaseDialog
	{
		private ObservableCollection<Bill> restBillCollection = new ObservableCollection<Bill>();

		private ObservableCollection<BillDish> restBillDishCollection = new ObservableCollection<BillDish>();

		/// <summary>
		/// Follows the list box selection through SelectionChanged and is set to null when the only
		/// remaining bill is removed.
		/// </summary>
		public Bill SelectBill;

		private List<Bill> restBillList;

		public DialogChooseBillRest()
		{
			InitializeComponent();

			Loaded += DialogChooseBillRest_Loaded;
			KeyDown += DialogChooseBillRest_KeyDown;
		}

		void DialogChooseBillRest_Loaded(object sender, RoutedEventArgs e)
		{
			LoadData();
			LoadRestBillData();
		}

		void DialogChooseBillRest_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.Key == Key.Return)
			{
				// Enter behaves like the OK button, so it closes only when a bill is selected.
				ButtonSure_OnClick(sender, new RoutedEventArgs());
			}
		}

		public DialogChooseBillRest(IList<Bill> restBillList, String title = "取单")
			: this()
		{
			Title = title;
			// A sorted copy with the latest RestTime first, so the bill selected at index 0 on
			// load is the most recent one.
			this.restBillList = restBillList.OrderByDescending(b => b.RestTime).ToList();
		}

		private void LoadData()
		{
			ListBoxRestBill.ItemsSource = restBillCollection;
			ListBoxRestBillDish.ItemsSource = restBillDishCollection;
		}

		private void LoadRestBillData()
		{
			restBillList.ForEach(b =>
			{
				restBillCollection.Add(b);
			});

			// Setting SelectedIndex to 0 after this subscription raises SelectionChanged, which
			// fills SelectBill and loads that bill's dishes.
			ListBoxRestBill.SelectionChanged += ListBoxRestBill_SelectionChanged;

			if(restBillCollection.Any())
			{
				ListBoxRestBill.SelectedIndex = 0;
			}
		}

		private void ListBoxRestBill_SelectionChanged(Object sender, SelectionChangedEventArgs e)
		{
			SelectBill = ListBoxRestBill.SelectedItem as Bill;
			if(SelectBill != null)
			{
				InnerRestBillDish(SelectBill);
			}
		}

		/// <summary>加载挂单菜品</summary>
		/// <param name="restBill"></param>
		private void InnerRestBillDish(Bill restBill)
		{
			// Clearing first keeps the previous bill's dishes from staying on screen; a null bill
			// leaves the dish list empty.
			restBillDishCollection.Clear();
			if(restBill != null)
			{
				var restBillDishList = PosClient.PosService.GetBillDishListByBillId(restBill.Id);
				restBillDishList.ForEach(d =>
				{
					restBillDishCollection.Add(d);
				});
			}
		}

		private void RemoveRestBill(Bill selectBill)
		{
			Boolean result = DialogConfirm.DialogConfirmHelper(string.Format("确定移除挂单{0}吗？", selectBill.Id));
			if(result)
			{
				try
				{
					// A null result counts as failure and is thrown, so the catch shows a warning
					// and the bill stays in the list.
					var r = PosClient.PosService.TableClear(selectBill.Id);
					if(r == null)
					{
						throw new Exception();
					}
					PosClient.NoticeUpdateCurrentBill();
					PageOrderDefault.ResetSoldoutBill(selectBill.Id);

					// When the removed bill is the selected one, the selection moves before the
					// removal so that SelectionChanged loads a remaining bill's dishes. It wraps to
					// the first bill when the last one is selected.
					if(ListBoxRestBill.SelectedItem == selectBill)
					{
						if(ListBoxRestBill.SelectedIndex < restBillCollection.Count - 1)
							ListBoxRestBill.SelectedIndex += 1;
						else if(restBillCollection.Count > 1)
							ListBoxRestBill.SelectedIndex = 0;
						else
						{
							this.InnerRestBillDish(this.SelectBill);
							// With no bill left, SelectBill is null, so OK and Enter no longer
							// close the dialog.
							SelectBill = null;
						}
					}

					// Removing the bill from the observable collection also removes it from the
					// list box.
					restBillCollection.Remove(selectBill);
				}
				catch(Exception ex)
				{
					DialogMessage.DialogMessageHelper("警告", ex.Message + "！");
				}
			}
		}

		#region 事件

		/// <summary>双击挂单</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void EventDoubleClick_OnHandler(Object sender, MouseButtonEventArgs e)
		{
			ButtonSure_OnClick(sender, new RoutedEventArgs());
		}

		private void EventRemove_OnHandler(Object sender, RoutedEventArgs e)
		{
			var restBill = ((FrameworkElement)sender).DataContext as Bill;
			if(restBill != null)
			{
				RemoveRestBill(restBill);
			}
		}

		#endregion

		private void ButtonCannel_OnClick(Object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
		}
		private void ButtonSure_OnClick(Object sender, RoutedEventArgs e)
		{
			// OK does nothing without a selection, so an empty list keeps the dialog open.
			if(SelectBill == null)
			{
				return;
			}
			this.DialogResult = true;
		}
	}
}
