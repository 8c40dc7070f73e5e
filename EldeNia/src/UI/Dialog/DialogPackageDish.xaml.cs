/*
 * Lets the user order a package dish. It loads the dish's components and their member dishes from
 * PosService, matching each one against PosClient.ViewDishList. The user then sets the portion
 * count, raises or lowers member dish counts, and swaps or seasons members through
 * DialogSetPackageDish. On OK, ReLoadData checks that custom components are full and that sold-out
 * stock is enough. It then builds BillPackageDishList, adds up the sold-out usage and adds price
 * differences to price. The caller reads number, price, BillPackageDishList,
 * DictUpdatePackageDishSoldOutNumber, DishIsPrint and IsCustomPackageDish after DialogResult is
 * true. Loaded reads currentDish, so the ViewDish constructor must be used.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using EldeNia.UIL.UI.Order;
using Quavenor.Contracts.Entry;
using EldeNia.UIL.UI.UC;
using Quavenor.Contracts.ViewEntry;

namespace EldeNia.UIL.UI.Dialog
{
	/// <summary>
	///     DialogPackageDish.xaml 的交互逻辑
	/// </summary>
	public partial class DialogPackageDish : BaseDialog
	{
		private ObservableCollection<ViewPackageComponent> viewPackageComponentCollection = new ObservableCollection<ViewPackageComponent>();

		private ControlHint.DelegateMessageTrigger messageTrigger;

		/// <summary>
		/// Shows the message in HintCenter and plays the Story4Hint storyboard when that resource
		/// exists.
		/// </summary>
		private void OnMessageTrigger(String message)
		{
			HintCenter.Title = message;
			var story = FindResource("Story4Hint") as Storyboard;
			if(story != null)
				story.Begin(this);
		}

		private void MessageInfoShow(String message)
		{
			messageTrigger = OnMessageTrigger;
			messageTrigger(message);
		}

		private ViewDish currentDish;
		private String copyCode;
		private String dishName;

		public Single price;

		/// <summary>
		/// Price difference per package dish Id; a later nonzero difference for the same Id
		/// replaces the earlier one, and ReLoadData adds these to price.
		/// </summary>
		Dictionary<Int32, Single> packageDishDifferPriceDict = new Dictionary<Int32, Single>();

		public DialogPackageDish()
		{
			InitializeComponent();
			Loaded += DialogPackageDish_Loaded;
			KeyDown += DialogPackageDish_KeyDown;
		}

		void DialogPackageDish_Loaded(object sender, RoutedEventArgs e)
		{
			LoadData();
			LoadPackageDishDetail(currentDish);
			DefaultFocus();

			// Runs the quantity check once with the initial number, after the components are
			// loaded, so the starting value is clamped to the remaining count and to sold-out
			// member stock.
			txtDishNumber_TextChanged(txtDishNumber, null);
			ShowWaringMeesage();
		}

		/// <summary>
		/// Null means there is no upper limit on the portion count.
		/// </summary>
		Single? dishRemainNumber = null;
		public Single number = 1;
		/// <summary> 套菜是否含有自选 </summary>
		public Boolean IsCustomPackageDish;
		private Boolean justRemainNumber = true;
		/// <summary>
		/// 菜品是否打印
		/// </summary>
		public Boolean DishIsPrint = true;
		public IList<BillPackageDish> BillPackageDishList;
		/// <summary>
		/// Maps a dish id to the total amount taken from sold-out stock by this order; it is filled
		/// only by ReLoadData.
		/// </summary>
		public Dictionary<Int32, Single> DictUpdatePackageDishSoldOutNumber = new Dictionary<Int32, Single>();

		String waringMessage;

		/// <summary>
		/// 您菜
		/// </summary>
		/// <param name="selectDish">菜</param>
		/// <param name="copyCode">账单code</param>
		/// <param name="number">数量</param>
		/// <param name="title">标题</param>
		/// <param name="remainNumber">剩余数量</param>
		public DialogPackageDish(ViewDish selectDish, String copyCode, Single number,
			String title = "套餐", Single? remainNumber = null, Boolean justRemainNumber = true, String waringMessage = null)
			: this()
		{
			Title = title;
			currentDish = selectDish;
			this.copyCode = copyCode;
			dishName = selectDish.Name;

			this.number = number;
			price = selectDish.Price;
			dishRemainNumber = remainNumber;
			this.justRemainNumber = justRemainNumber;

			CheckBoxAllowPrint.Visibility = Visibility.Visible;
			this.waringMessage = waringMessage;
		}

		private void LoadData()
		{
			txtDishName.Text = dishName;
			txtDishNumber.Text = number.ToString();

			txtDishNumber.PreviewTextInput += txtDishNumber_PreviewTextInput;
			txtDishNumber.TextChanged += txtDishNumber_TextChanged;

			ListBoxPackageComponent.ItemsSource = viewPackageComponentCollection;
		}

		private void txtDishNumber_TextChanged(Object sender, TextChangedEventArgs e)
		{
			var textbox = (TextBox)sender;

			Single cNumber = 0;
			if(!Single.TryParse(textbox.Text.Trim(), out cNumber))
			{
				MessageInfoShow("输入数值！");
				textbox.SelectAll();
				return;
			}

			// Clamps to the remaining count, for example typing 5 with 3 remaining gives 3.
			if(dishRemainNumber.HasValue && cNumber > dishRemainNumber)
			{
				cNumber = dishRemainNumber ?? 0;
				var message = String.Format("{0} 数量过多！", this.Title);
				MessageInfoShow(message);
			}

			foreach(var packageComponent in viewPackageComponentCollection)
			{
				foreach(var packageDish in packageComponent.PackageDishList)
				{
					if(packageDish.IsSoldOut)
					{
						// A sold-out member that needs more than it has lowers the count to
						// RemainNumber / Number, for example Number 2 and RemainNumber 5 turn a
						// typed 4 into 2.5; break leaves only the current component's loop.
						if(packageDish.Number > 0 && cNumber * packageDish.Number > packageDish.RemainNumber)
						{
							cNumber = packageDish.RemainNumber / packageDish.Number;
							MessageInfoShow(String.Format("{0}数量不足！", packageDish.Name));
							break;
						}
					}
				}
			}

			// A result of zero is shown as 1, and writing Text puts the clamped value back in the
			// box.
			textbox.Text = cNumber == 0 ? "1" : cNumber.ToString();
			textbox.SelectAll();
		}

		private void txtDishNumber_PreviewTextInput(Object sender, TextCompositionEventArgs e)
		{
			Single result = 0;
			var textbox = (TextBox)e.Source;
			// Rejects a keystroke when the current text with the new input appended would not
			// parse as a number.
			e.Handled = !Single.TryParse(textbox.Text + e.Text, out result);
		}

		private void LoadPackageDishDetail(ViewDish selectDish)
		{
			int dishId = selectDish.Id;
			List<PackageComponent> packageComponentList = PosClient.PosService.GetPackageComponentList(dishId);
			List<PackageDish> packageDishList = PosClient.PosService.GetPackageDishList(dishId);

			viewPackageComponentCollection.Clear();

			foreach(var packageComponent in packageComponentList)
			{
				// Becomes true once any component is custom and then stays true for the rest of
				// the loop.
				if (!IsCustomPackageDish)
                    IsCustomPackageDish = packageComponent.IsCustom;
				var viewPackageComponent = ViewPackageComponent.CopyToViewPackageComonent(packageComponent);
				int componentId = packageComponent.Id;
				var packageDishsWhichComponent = packageDishList.Where(d => d.ComponentId.Equals(componentId));
				var packageDishOfComponent = viewPackageComponent.PackageDishList;
				foreach(var packageDish in packageDishsWhichComponent)
				{
					int dId = packageDish.DishId;
					// Member dishes whose DishId is not in PosClient.ViewDishList are left out of
					// the component.
					ViewDish viewDish = PosClient.ViewDishList.FirstOrDefault(d => d.Id.Equals(dId));
					if(viewDish != null)
					{
						var viewPackageDish = ViewPackageDish.CopyToViewPackageDish(viewDish, viewPackageComponent, packageDish.DishAmount);
						packageDishOfComponent.Add(viewPackageDish);
					}
				}
				viewPackageComponentCollection.Add(viewPackageComponent);
			}
		}

		private void ShowWaringMeesage()
		{
			Boolean isShow = !String.IsNullOrWhiteSpace(waringMessage);
			if(isShow)
			{
				MessageInfoShow(waringMessage);
			}
		}

		private void DefaultFocus()
		{
			txtDishNumber.Focus();
			txtDishNumber.SelectAll();
		}

		private void AddDishSoldOutListNumber(Int32 dishId, Single dishNumber)
		{
			if(DictUpdatePackageDishSoldOutNumber.ContainsKey(dishId))
			{
				DictUpdatePackageDishSoldOutNumber[dishId] += dishNumber;
			}
			else
			{
				DictUpdatePackageDishSoldOutNumber.Add(dishId, dishNumber);
			}
		}

		/// <summary>套菜品项</summary>
		private void SetPackageDish(ViewPackageDish setViewPackageDish)
		{
			var packageDialogSetDish = new DialogSetPackageDish(setViewPackageDish, "套餐品项", true) { Owner = this };

			if(packageDialogSetDish.ShowDialog() == true)
			{
				#region 改变情况 更新界面 产生菜品 价差

				// A non-null ExchangedDish means the member was swapped, so its display fields and
				// Id take the new dish's values and later price lookups use the new Id.
				var changedViewDish = packageDialogSetDish.ExchangedDish;
				if(changedViewDish != null)
				{
					setViewPackageDish.Name = changedViewDish.Name;
					setViewPackageDish.Id = changedViewDish.Id;
					setViewPackageDish.Practice = changedViewDish.Approach;
					setViewPackageDish.Taste = changedViewDish.Taste;
					setViewPackageDish.Unit = changedViewDish.Unit;
					setViewPackageDish.Price = changedViewDish.Price;
					setViewPackageDish.IsSoldOut = changedViewDish.IsSoldout;
					setViewPackageDish.RemainNumber = changedViewDish.RemainNumber;
				}
				setViewPackageDish.DishTaste = packageDialogSetDish.DishTaste;
				setViewPackageDish.DishPractice = packageDialogSetDish.DishPractice;

				var dishDifferPrice = packageDialogSetDish.DishDifferPrice;
				// A zero difference leaves the dictionary unchanged, so any earlier nonzero entry
				// for this Id is kept.
				if(!dishDifferPrice.Equals(0))
				{
					var packageDishId = setViewPackageDish.Id;
					if(packageDishDifferPriceDict.ContainsKey(packageDishId))
					{
						packageDishDifferPriceDict[packageDishId] = dishDifferPrice;
					}
					else
					{
						packageDishDifferPriceDict.Add(packageDishId, dishDifferPrice);
					}
				}

				#endregion

				MessageInfoShow("设置已生效！");
			}
		}

		private Boolean ReLoadData()
		{
			try
			{
				// A custom component that is not full blocks confirmation, and the hint gives
				// MaxNumber - SelectedCount, the count still to choose.
				var unfinishedComponent = viewPackageComponentCollection.FirstOrDefault(o => o.IsFull == false && o.IsCustom == true);
				if(unfinishedComponent != null)
				{
					var notice = String.Format("[{0}]仍需选择{1}道菜品！", unfinishedComponent.Name, unfinishedComponent.MaxNumber - unfinishedComponent.SelectedCount);
					MessageInfoShow(notice);
					return false;
				}

				// Parse can throw on bad text; the catch shows the exception message and keeps the
				// dialog open.
				number = Single.Parse(txtDishNumber.Text.Trim());
				BillPackageDishList = new List<BillPackageDish>();
				bool isSoldOutNumber = false;
				StringBuilder soldOutMsg = new StringBuilder();
				// Kept so that price can be restored if the sold-out check fails after differences
				// were added.
				var originalPrice = price;
				foreach(var packageComponent in viewPackageComponentCollection)
				{
					foreach(var packageDish in packageComponent.PackageDishList)
					{
						if(!packageDish.Number.Equals(0))
						{
							// Stock needed is portions × member count × member amount, for example
							// 2 × 1 × 3 = 6.
							var needAmont = number * packageDish.Number * packageDish.Amount;
							if(packageDish.IsSoldOut && needAmont > packageDish.RemainNumber)
							{
								isSoldOutNumber = true;
								soldOutMsg.AppendFormat("[{0}]需求{1} 剩余{2},不可用", packageDish.Name, needAmont, packageDish.RemainNumber);
								soldOutMsg.AppendLine();

							}
							var billPackageDish = ViewPackageDish.CopyToBillPackageDish(packageDish, copyCode, PosClient.LoginedEmployee.Id);
							BillPackageDishList.Add(billPackageDish);

							if(packageDish.IsSoldOut)
							{
								AddDishSoldOutListNumber(packageDish.Id, packageDish.Amount * packageDish.Number * number);
							}

							if(packageDishDifferPriceDict.ContainsKey(packageDish.Id))
							{
								var differPrice = packageDishDifferPriceDict[packageDish.Id];
								// Each difference is added once for each member with a nonzero
								// count, whatever the portion count.
								price += differPrice;
							}
						}
					}
				}

				if(isSoldOutNumber)
				{
					DialogMessage.DialogMessageHelper("估清提示", soldOutMsg.ToString());
					// Clears the sold-out usage and restores price so that a later OK starts from
					// the same totals; DialogResult is not set.
					DictUpdatePackageDishSoldOutNumber.Clear();
					price = originalPrice;
					return false;
				}

				return true;
			}
			catch(Exception ex)
			{
				MessageInfoShow(ex.Message);
				return false;
			}
		}

		#region 事件

		private void EventSubNumberClick_OnHandler(Object sender, RoutedEventArgs e)
		{
			var viewPackageDish = ((FrameworkElement)sender).DataContext as ViewPackageDish;
			if(viewPackageDish != null)
			{
				var result = viewPackageDish.Sub(1);
				if(!result)
				{
					MessageInfoShow("此菜品暂不可用！");
				}
			}
		}

		private void EventAddNumberClick_OnHandler(Object sender, RoutedEventArgs e)
		{
			var viewPackageDish = ((FrameworkElement)sender).DataContext as ViewPackageDish;
			if(viewPackageDish != null)
			{
				Single portionNumber = 0;
				// The portion count is parsed only for sold-out members; for others portionNumber
				// stays 0 and the next check passes.
				if(viewPackageDish.IsSoldOut && !Single.TryParse(txtDishNumber.Text.Trim(), out portionNumber))
				{
					MessageInfoShow("输入数值！");
					return;
				}
				// For example, count 1 and 2 portions need (1+1) × 2 = 4, which is blocked when 3
				// remain.
				if(viewPackageDish.IsSoldOut && (viewPackageDish.Number + 1) * portionNumber > viewPackageDish.RemainNumber)
				{
					MessageInfoShow("此菜品剩余数量不足，不能点餐！");
					return;
				}
				var result = viewPackageDish.Add(1);
				if(!result)
				{
					MessageInfoShow("此菜品暂不可用！");
				}
			}
		}

		private void EventShowPackageDish_OnHandler(Object sender, KeyEventArgs e)
		{
		}

		private void EventPackageDishDoubleClick_OnHandler(Object sender, MouseButtonEventArgs e)
		{
			var viewPackageDish = ((ContentControl)sender).Content as ViewPackageDish;
			if(viewPackageDish != null)
			{
				SetPackageDish(viewPackageDish);
			}
		}

		#region 消息

		private void CheckBoxAllowPrint_OnClick(Object sender, RoutedEventArgs e)
		{
			// An indeterminate (null) check state counts as not printing.
			DishIsPrint = CheckBoxAllowPrint.IsChecked ?? false;
		}

		#endregion
		#endregion

		#region 按钮事件
		
		/// <summary>点击关闭</summary>
		private void ButtonCannel_OnClick(Object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
		}

		/// <summary>点击确定</summary>
		private void ButtonSure_OnClick(Object sender, RoutedEventArgs e)
		{
			if(!ReLoadData())
			{
				return;
			}
			this.DialogResult = true;
		}

		#endregion

		#region 软键盘功能

		private void KeyboradTool()
		{
			// The button toggles the on-screen keyboard: a second press closes it.
			if(EldeNia.UIL.Custom.KeyboardUtils.isKeyboardOpen)
			{
				EldeNia.UIL.Custom.KeyboardUtils.EndKeyboradHelper();
				return;
			}

			Double offsetX = -10;
			Boolean autoPosition = true;
			EldeNia.UIL.Custom.KeyboardUtils.StartKeyboardHelper(this, EldeNia.UIL.Custom.KeyboardUtils.EnumConfiguration.FullKeyboard,
					EldeNia.UIL.Custom.KeyboardUtils.EnumDirection.Bottom, autoPosition, false, offsetX, 0, false);
		}

		private void btnKeyboard_Click(object sender, RoutedEventArgs e)
		{
			KeyboradTool();
		}

		#endregion

		private void DialogPackageDish_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.Key == Key.Return)
			{
				ButtonSure_OnClick(sender, new RoutedEventArgs());
			}
			// Numeric-keypad plus and minus step the portion count, and Handled stops the
			// character from reaching the text box.
			switch(e.Key)
			{
				case Key.Add:
					PageOrderDefault.AutoGropingTextNumber(txtDishNumber, true);
					e.Handled = true;
					break;
				case Key.Subtract:
					PageOrderDefault.AutoGropingTextNumber(txtDishNumber, false);
					e.Handled = true;
					break;
			}
		}
	}
}
