/*
 * Shows a searchable, category-filtered list of inventory materials and reports the one a user
 * picks through CheckedMaterialEvent. On Loaded the two observable collections are bound,
 * categories are fetched and ordered parents before children, and selecting the first category
 * fills the material list, adding items of nested subcategories found in the fetched list. Typing
 * in the search box replaces the list with search results, and clearing it restores the current
 * category. The plus key, the minus key or a double click opens a fill-in dialog for the selected
 * material, and on confirmation the stock is looked up and the event is raised with the dialog's
 * values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using Quavenor.Contracts;
using Quavenor.Contracts.ViewEntry;
using static EldeNia.PosClient;

namespace EldeNia.UIL.UI.Inventory
{
    /// <summary>
    /// PageMaterialList.xaml 的交互逻辑
    /// </summary>
    public partial class PageMaterialList : Page
    {
        /// <summary>
        /// Signature of the notification sent when a material has been confirmed in the fill-in
        /// dialog; the extra values carry the dialog's memo, urgency, price, warehouse and stock
        /// figures.
        /// </summary>
        public delegate void CheckedMaterialDelegate(Material material, float number, string message = null, bool isUrgent = false, float price = 0.00f,
            int warehouseId = 0, string warehouseName = "", decimal stockQuantity = 0);
        public event CheckedMaterialDelegate CheckedMaterialEvent;
        /// <summary>
        /// Raises CheckedMaterialEvent only when a subscriber exists, so picking a material with no
        /// listener does nothing.
        /// </summary>
        private void CheckedMaterial(Material material, float number, string message = null, bool isUrgent = false, float price = 0.00f,
            int warehouseId = 0, string warehouseName = "", decimal stockQuantity = 0)
        {
            if (CheckedMaterialEvent != null)
            {
                CheckedMaterialEvent(material, number, message, isUrgent, price, warehouseId, warehouseName, stockQuantity);
            }
        }
        /// <summary>
        /// Both collections are bound as ItemsSource in DataProvider, so clearing and refilling
        /// them updates the combo box and the list box in place.
        /// </summary>
        ObservableCollection<MaterialCategory> categoryCollection = new ObservableCollection<MaterialCategory>();
        ObservableCollection<Material> materialCollection = new ObservableCollection<Material>();

        /// <summary>
        /// Reassigned from the list box selection each time AddMaterial runs.
        /// </summary>
        private Material currentDishMaterial;
        /// <summary>
        /// Set by the combo box selection; SearchDish uses it to restore the category listing when
        /// the search text is emptied.
        /// </summary>
        private MaterialCategory currentMaterialCategory;

        /// <summary>
        /// Mode flags from the constructor: isRequestion, isReturn and isPur go to the fill-in
        /// dialog, isPur also filters the fetch and search calls, and isInventory switches the
        /// fetch to the adjustable-material call.
        /// </summary>
        private bool isRequestion;
        private bool isInventory, isPur, isReturn;
        /// <summary>
        /// Fallback warehouse, used whenever the dialog returns a warehouse id of zero or less.
        /// </summary>
        private int wareHouseId;
        /// <summary>
        /// When true, a synthetic category with Id 0 is put first in the combo box;
        /// DeepFindCategroyDish treats Id 0 as all materials.
        /// </summary>
        private bool hasAll = true;

        /// <summary>
        /// Overwritten by SearchDish with the list height divided by 40 before every search.
        /// </summary>
        private int ItemCount = 30;//默认的Item个数

        public PageMaterialList(bool isRequestion = false, bool isInventory = false, bool isPur = false, bool isReturn = false, int wareHouseId = 0)
        {
            InitializeComponent();
            this.isRequestion = isRequestion;
            this.isInventory = isInventory;
            this.isPur = isPur;
            this.isReturn = isReturn;
            this.wareHouseId = wareHouseId;
            this.Loaded += PageMaterialList_Loaded;
            this.KeyDown += new System.Windows.Input.KeyEventHandler(PageMaterialList_KeyDown);
        }

        /// <summary>
        /// Order matters: the collections must be bound before LoadCategory fills them, and focus
        /// goes to the search box last so the user can type at once.
        /// </summary>
        private void PageMaterialList_Loaded(object sender, RoutedEventArgs e)
        {
            DataProvider();
            LoadCategory();
            DefaultFocus();
        }

        /// <summary>
        /// Arrow, Escape and Return keys are left alone so list navigation is not disturbed; plus
        /// and minus open the fill-in dialog; any other key moves focus to the search box so typing
        /// starts a search.
        /// </summary>
        void PageMaterialList_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Up:
                case Key.Down:
                case Key.Escape:
                case Key.Return: break;
                case Key.Add:
                    {
                        AddMaterial(1); break;
                    }
                case Key.Subtract: AddMaterial(-1); break;
                default: this.txtSearch.Focus(); break;
            }
        }

        private void DefaultFocus()
        {
            this.txtSearch.Focus();
            this.txtSearch.SelectAll();
        }

        private void DataProvider()
        {
            this.ComBoxCategory.ItemsSource = categoryCollection;
            this.ComBoxCategory.DisplayMemberPath = "Name";
            this.ListBoxMaterial.ItemsSource = materialCollection;

            txtSearch.PreviewKeyDown += new KeyEventHandler(txtSearch_PreviewKeyDown);
        }
        /// <summary>
        /// Plus and minus are marked handled so the characters never reach the text box and the
        /// bubbling KeyDown does not open the dialog a second time. Up and Down move the list
        /// selection while focus stays in the search box; with nothing selected (index -1) Down
        /// selects item 0.
        /// </summary>
        void txtSearch_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Add://加号，加1
                    AddMaterial(1);
                    e.Handled = true;
                    break;
                case Key.Subtract://减号，减1
                    AddMaterial(-1);
                    e.Handled = true;
                    break;
                case Key.Down:
                    // Bounds check: with 5 items the index stops at 4, and with an empty list -1 <
                    // -1 is false so nothing changes.
                    if (ListBoxMaterial.SelectedIndex < materialCollection.Count - 1)
                    {
                        ListBoxMaterial.SelectedIndex += 1;
                        ListBoxMaterial.ScrollIntoView(ListBoxMaterial.SelectedItem);
                    }
                    break;
                case Key.Up:
                    if (ListBoxMaterial.SelectedIndex > 0)
                    {
                        ListBoxMaterial.SelectedIndex -= 1;
                        ListBoxMaterial.ScrollIntoView(ListBoxMaterial.SelectedItem);
                    }
                    break;
                case Key.Right:
                case Key.Separator:
                    break;
                default: break;
            }
        }

        /// <summary>
        /// The error code from the service is not examined. The SelectionChanged handler is
        /// attached before SelectedIndex is set, so selecting item 0 immediately loads that
        /// category's materials.
        /// </summary>
        private void LoadCategory()
        {
            categoryCollection.Clear();
            string ErrorCode = string.Empty;
            var list = PosService.Inventory_GetAllMaterialCategory(out ErrorCode);
            InitStackDishCategory(list);
            this.ComBoxCategory.SelectionChanged += ComBoxCategory_SelectionChanged;
            if (ComBoxCategory.HasItems)
            {
                this.ComBoxCategory.SelectedIndex = 0;
            }
        }

        private void ComBoxCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.currentMaterialCategory = ComBoxCategory.SelectedItem as MaterialCategory;
            if (currentMaterialCategory != null)//分类已经选中
            {
                InnerMaterial(currentMaterialCategory);
            }
        }

        /// <summary>
        /// Fetches from the adjustable-material call in inventory mode and from the general call
        /// otherwise, then narrows the result to the category and its descendants.
        /// </summary>
        private void InnerMaterial(MaterialCategory category)
        {
            materialCollection.Clear();
            string ErrorCode = string.Empty;
            List<Material> list = DeepFindCategroyDish(category,
                isInventory ? PosService.Inventory_GetAllAdjustMaterial(out ErrorCode, category.Id) :
                PosService.Inventory_GetAllMaterial(out ErrorCode, category.Id, isPur));
            list.ForEach(d =>
            {
                materialCollection.Add(d);
            });
        }

        /// <summary>
        /// 深度查找
        /// </summary>
        /// <param name="category"></param>
        /// <param name="materialList"></param>
        /// <returns></returns>
        private List<Material> DeepFindCategroyDish(MaterialCategory category, IList<Material> materialList)
        {
            List<Material> tempList = new List<Material>();
            if (category != null)
            {
                tempList.AddRange(materialList.Where(d => d.CategoryId.Equals(category.Id)));
                if (category.Id.Equals(0))
                {
                    tempList.AddRange(materialList);
                }
                else if (category.ChrildMaterialCategoryList != null && category.ChrildMaterialCategoryList.Any())
                {
                    foreach (MaterialCategory category1 in category.ChrildMaterialCategoryList)
                    {
                        tempList.AddRange(DeepFindCategroyDish(category1, materialList));
                    }
                }
            }
            return tempList;
        }

        private void InitStackDishCategory(IList<MaterialCategory> categoryList)
        {
            // Categories with ParentId 0 are roots; any positive ParentId marks a child.
            IList<MaterialCategory> parents = categoryList.Where(e => e.ParentId == 0).ToList();//没有父类，则为父类
            IList<MaterialCategory> children = categoryList.Where(e => e.ParentId > 0).ToList();//具有父类，则为子类

            StackMaterialCategory(parents, children);
            if (hasAll)
            {
                // Inserted after stacking so it sits at index 0 and LoadCategory's SelectedIndex =
                // 0 picks it.
                categoryCollection.Insert(0, new MaterialCategory { Id = 0, ParentId = 0, Name = "全部", IsAll = true });
            }
        }

        /// <summary>
        /// Stack从上往下堆叠，因而采用递归由父至子逐级添加
        /// </summary>
        /// <param name="parents"></param>
        /// <param name="children"></param>
        /// <returns></returns>
        public IList<MaterialCategory> StackMaterialCategory(IList<MaterialCategory> parents, IList<MaterialCategory> children)
        {
            IList<MaterialCategory> chidrenList = new List<MaterialCategory>();
            foreach (var parent in parents)
            {
                var childrens = children.Where(c => c.ParentId.Equals(parent.Id)).ToList();//获取其下一级子菜单
                if (!parent.ParentId.Equals(0))
                {
                    chidrenList.Add(parent);//将已经获取的菜单放入到List中
                }
                if (childrens.Any())
                {
                    categoryCollection.Add(parent);//加入显示的分类集合中
                    parent.ChrildMaterialCategoryList = StackMaterialCategory(childrens, children);
                }
                else
                {
                    int level = 1;
                    if (parent.ParentId > 0)
                    {
                        string tag = "|--";
                        parent.Name = string.Format("{0}{1}", tag.PadLeft(level * 2 + tag.Length, ' '), parent.Name);
                    }
                    categoryCollection.Add(parent);
                }
            }
            return chidrenList;
        }

        /// <summary>
        /// 根据编码查找
        /// </summary>
        /// <param name="code"></param>
        private void SearchDish(string code)
        {
            // An empty or whitespace term reloads the current category instead of searching.
            materialCollection.Clear();
            if (string.IsNullOrWhiteSpace(code))
            {
                InnerMaterial(currentMaterialCategory);
                return;
            }

            // Sizes the result count to the visible list: a 400-pixel-high list asks for 10 items.
            ItemCount = (int)ListBoxMaterial.ActualHeight / 40;
            int itemCount = ItemCount;
            bool isPur1 = isPur;
            // Searches from a category with Id 0 rather than the selected category.
            List<Material> materials = PageFormDetail.SearchMaterialDeeply(new MaterialCategory { Id = 0 }, code, itemCount, false, isPur1);
            // With no match the list stays cleared and the search text is selected, so the next
            // keystroke replaces it.
            if (!materials.Any())
            {
                this.txtSearch.Focus();
                this.txtSearch.SelectAll();
                return;
            }
            materials.ForEach(d =>
            {
                materialCollection.Add(d);
            });
            // Selecting the first result lets plus, minus or Enter-free navigation act on it
            // straight away.
            ListBoxMaterial.SelectedIndex = 0;//默认当前选中
        }
        /// <summary>
        /// The event's quantity comes from the dialog's Number. The warehouse is the dialog's
        /// choice if positive, else the page default. The stock is the first row of the first page
        /// of 10 stock records for the material's category and name, or the dialog's StockQuantity
        /// when that query returns null or nothing.
        /// </summary>
        private void AddMaterial(int number)
        {
            currentDishMaterial = this.ListBoxMaterial.SelectedItem as Material;
            if (currentDishMaterial != null)
            {
                DialogFillMaterial dialogFill = new DialogFillMaterial(currentDishMaterial, isRequestion, isReturn, isPur);
                dialogFill.Owner = Application.Current.MainWindow;
                // ShowDialog blocks until the dialog closes; only an explicit true DialogResult
                // raises the event.
                dialogFill.ShowDialog();
                if (dialogFill.DialogResult.HasValue && dialogFill.DialogResult.Value)
                {
                    string ErrorCode = string.Empty;
                    int total = 0;
                    var matrialStocks = PosService.Inventory_GetMaterialStock(out ErrorCode, out total, dialogFill.WharehouseId <= 0 ? wareHouseId : dialogFill.WharehouseId, currentDishMaterial.CategoryId, currentDishMaterial.Name, 1, 10);
                    CheckedMaterial(currentDishMaterial, dialogFill.Number, dialogFill.Memo, dialogFill.IsUrgent, price: dialogFill.Price,
                        warehouseId: dialogFill.WharehouseId <= 0 ? wareHouseId : dialogFill.WharehouseId, warehouseName: dialogFill.WarehouseName,
                        stockQuantity: matrialStocks == null || matrialStocks.Count <= 0 ? dialogFill.StockQuantity : matrialStocks.FirstOrDefault().Quantity);//库存数量
                }
            }
        }

        /// <summary>
        /// Handles a text change by trimming the search box text and passing it to SearchDish.
        /// </summary>
        private void TextSearch_OnHandler(object sender, TextChangedEventArgs e)
        {
            string keyWord = this.txtSearch.Text.Trim();
            SearchDish(keyWord);//由编码查询
        }

        /// <summary>
        /// A double click opens the same fill-in dialog as the plus key.
        /// </summary>
        private void ListBoxDoubleClick_OnHandler(object sender, MouseButtonEventArgs e)
        {
            AddMaterial(1);
        }
    }
}
