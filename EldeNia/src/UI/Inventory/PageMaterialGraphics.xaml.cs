/*
 * Lets the user browse inventory materials through a nested category menu or a text search, pages
 * them in a tile grid sized to the list box, and reports picks to the host page through
 * CheckedMaterialEvent and OperateMaterialEvent. On Loaded it fetches all materials from
 * PosClient.PosService, builds the category tree from them, shows the top menu level, and builds
 * the number-key menu. Clicking a category trims the deeper menu levels, then either adds the next
 * level or filters materials through InnerMaterial, DeepFindCategroyMaterial and LoadMaterial.
 * materialCollection holds only the visible page of inCategoryMaterialList, and the paging code
 * finds that page again with IndexOf. The flags given to the second constructor choose which
 * service call is made and how a pick is reported.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using EldeNia.UIL.UI.UC;
using static EldeNia.UIL.UI.UC.ControlHint;

namespace EldeNia.UIL.UI.Inventory {
    /// <summary>
    /// PageMaterialGraphics.xaml 的交互逻辑
    /// </summary>
    public partial class PageMaterialGraphics {
        #region 自定义事件
        public delegate void CheckedMaterialDelegate(Material material, float number, string message = null,bool isUrgent=false, float price=0, int warehouseId = 0, string warehouseName = "",decimal stockQuantity=0);
        public event CheckedMaterialDelegate CheckedMaterialEvent;
        /// <summary>
        /// Raises CheckedMaterialEvent only when a handler is attached; every argument is passed
        /// through explicitly, so the delegate's own defaults never apply here.
        /// </summary>
        private void CheckedMaterial(Material material, float number, string message = null,bool isUrgent=false, float price=0, int warehouseId = 0, string warehouseName = "",decimal stockQuantity=0) {
            if (CheckedMaterialEvent != null) {
                CheckedMaterialEvent(material, number, message, isUrgent, price, warehouseId, warehouseName, stockQuantity);
            }
        }

        public delegate void OperateMaterialDelegate(string enumOperate, object operate, string message = null);
        public event OperateMaterialDelegate OperateMaterialEvent;
        /// <summary>
        /// enumOperate carries the operation name: "紧急", "清除" or the name of the selected custom
        /// menu. operate carries the value, such as a pressed key.
        /// </summary>
        private void OperateMaterial(string enumOperate, object operate, string message = null) {
            if (OperateMaterialEvent != null) {
                OperateMaterialEvent(enumOperate, operate, message);
            }
        }
        #endregion

        #region 控件变量
        /// <summary>
        /// Holds one menu control per visible category level, with the deepest level last;
        /// DelCategoryItem trims the collection from the end.
        /// </summary>
        private ObservableCollection<UCMaterialCategoryMenu> categoryCollection = new ObservableCollection<UCMaterialCategoryMenu>(); //分类数据源

        private ObservableCollection<Material> materialCollection = new ObservableCollection<Material>(); //厨位品项数据源

        /// <summary>
        /// Full result of the current category or search; materialCollection is a slice of it, so
        /// paging depends on both holding the same item objects.
        /// </summary>
        private IList<Material> inCategoryMaterialList = new List<Material>(); //分类品项数据源

        /// <summary>
        /// Tree of top-level categories built by StackMaterialCategory; when hasAll is set,
        /// LoadMaterialCategory also inserts a "全部" entry with Id 0 at index 0.
        /// </summary>
        private IList<MaterialCategory> materialCategoryList; //分类列表
        /// <summary>
        /// When true, each level that has child categories gets a leading "全部" entry with IsAll set
        /// and the same Id as its parent.
        /// </summary>
        private bool hasAll = true; //分类顶部是否有全部

        private MaterialCategory currentCustomCategory; //用作定制品项大类的选择分类
        private MaterialCategory currentMaterialCategory; //品项分类
        /// <summary>
        /// Last selected category with ParentId 0 before the current selection; GetDifferHeight
        /// compares it with the current one to estimate how the menu height changes.
        /// </summary>
        private MaterialCategory preMaterialCategory;

        private Material currentMaterial; //当前品项
        private bool isPur = false; //是否是采购单
        private bool isRequestion = false; //判断是否是请购单
        private bool isInventory = false;//判断是否是盘点
        private bool isReturn = false; //判断是否是换货
        private int wareHouseId = 0;

        /// <summary>
        /// ItemCount is the number of tiles per page, computed in LoadMaterial; ItemMaxCount is the
        /// size of inCategoryMaterialList.
        /// </summary>
        public int ItemCount = 0;
        private int ItemMaxCount = 0;

        private ObservableCollection<UCMaterialMenu> menuCollection = new ObservableCollection<UCMaterialMenu>(); //定制备注菜单数据源

        /// <summary>
        /// Last adjusted box size; when the raw list box size equals it, LoadMaterialBoxSize
        /// returns the raw size without recomputing adjustments.
        /// </summary>
        private int preBoxWidth;
        private int preBoxHeight;

        private string currentMaterialCustomMenu;

        private BillDish selectBillDish;
        private ViewDish selectMaterial;
        /// <summary>
        /// Static, so the key list is built once and shared by every instance of the page.
        /// </summary>
        private static List<string> numberKeys;

        private List<Material> allMaterial = new List<Material>();
        private string message = string.Empty;

        #endregion

        #region 消息训息
        private DelegateMessageTrigger messageTrigger;
        #endregion

        #region 初始加载

        /// <summary>
        /// Pixel size of one material tile; LoadMaterial divides the list box size by these values
        /// to get columns and rows.
        /// </summary>
        private const int MaterialWidth = 110;
        private const int MaterialHeight = 78;
        /// <summary>
        /// Width kept free for the paging column when not all items fit on one page.
        /// </summary>
        private const int NavigateWidth = 50;

        /// <summary>
        /// Height of one row of the category menu, used to correct the list box height.
        /// </summary>
        private const int MenuHeight = 48;

        public PageMaterialGraphics() {
            InitializeComponent();
            this.Loaded += PageMaterialGraphics_Loaded;
            this.KeyDown+=PageMaterialGraphics_KeyDown;
        }
        /// <summary>
        /// Chains to the parameterless constructor, so the handlers are attached first; the flags
        /// are read only later, once Loaded fires.
        /// </summary>
        public PageMaterialGraphics(bool hasMemoPanel = true, bool isRequestion = false,bool isInventory=false,bool isPur=false, bool isReturn = false,int wareHouseId=0)
            : this() {
                this.isRequestion = isRequestion;
                this.isInventory = isInventory;
                this.isPur = isPur;
                this.isReturn = isReturn;
                this.wareHouseId = wareHouseId;
                LoadMemoPanel(hasMemoPanel);
        }

        /// <summary>
        /// When false, shrinks the memo row to 45 and hides both menu lists; when true, the layout
        /// from XAML is left as it is.
        /// </summary>
        private void LoadMemoPanel(bool isLoad = true) {
            if (!isLoad) {
                this.MemoDefinition.Height = new GridLength(45);
                ListBoxMaterialMenu.Visibility = Visibility.Collapsed;
                ListBoxCustomMaterialMenu.Visibility = Visibility.Collapsed;
            }
        }



        /// <summary>
        /// Order matters: allMaterial must be filled before LoadMaterialCategory, because
        /// StackMaterialCategory drops categories that have no item in allMaterial.
        /// </summary>
        private void PageMaterialGraphics_Loaded(object sender, RoutedEventArgs e) {
            string message = string.Empty;
		    
            if (isInventory)
            {
                // A category id of 0 asks the service for every material; the stock-adjustment
                // list is used when counting inventory.
                allMaterial = PosClient.PosService.Inventory_GetAllAdjustMaterial(out message, 0);
            }
            else
            {
                allMaterial = PosClient.PosService.Inventory_GetAllMaterial(out message, 0, isPur);
            }
            
            DataProvider();
            LoadMaterialCategory();
            LoadCustomMeun();
            InitMaterialMenu();
            DefaultFocus();
            if (isRequestion)
            {
                CbUrgent.Visibility = Visibility.Visible;
            }
        }
        #endregion

        /// <summary>
        /// Any key other than these four moves focus to the search box so typing starts a search;
        /// Add and Subtract are then handled by txtSearch_PreviewKeyDown.
        /// </summary>
        private void PageMaterialGraphics_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Return:
                case Key.Escape:
                case Key.Add:
                case Key.Subtract:
                    break;
                default:
                     txtSearch.Focus();
                    break;
            }
        }
        //设置文本框焦点
        private void DefaultFocus()
        {
            txtSearch.Focus();
            txtSearch.SelectAll();
        }
        //加载定制品项菜单
        private void LoadCustomMeun()
        {
            // Only attaches the selection handler; Loaded calls it after DataProvider has bound
            // ListBoxMaterial.
            ListBoxMaterial.SelectionChanged += ListBoxMaterial_SelectionChanged;
        }

        //个性化定制获取选择的品项
        private void ListBoxMaterial_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // UnselectAll at the end of this handler raises SelectionChanged again with no
            // selection, which the null check below ignores; unselecting also lets the same tile
            // be clicked again.
            currentMaterial = ListBoxMaterial.SelectedItem as Material;
            bool isChecked=false;
            if (currentMaterial != null)
            {
                //如果是换货或者是采购，就是用库存数，而不是应用当前物料
                if ((isReturn&&!isPur) || isPur)
                {
                    DialogFillMaterial fillMaterial = new DialogFillMaterial(currentMaterial,isRequestion,isReturn,isPur);
                    fillMaterial.Owner = Application.Current.MainWindow;
                    fillMaterial.ShowDialog();
                    // DialogResult is a bool?, so comparing it to true also excludes null.
                    if (fillMaterial.DialogResult == true && fillMaterial.DialogResult!=null)
                    {
                        int totalCount = 0;
                        //获得该仓库该物料的数量
                        var stock = PosClient.PosService.Inventory_GetMaterialStock(out message, out totalCount, fillMaterial.WharehouseId, currentMaterial.CategoryId, currentMaterial.Name, 1, 10);
                        CheckedMaterial(currentMaterial, fillMaterial.Number, fillMaterial.Memo, fillMaterial.IsUrgent,
                            fillMaterial.Price, fillMaterial.WharehouseId, fillMaterial.WarehouseName,(stock!=null&&stock.Count>0)?stock.FirstOrDefault().Quantity:fillMaterial.StockQuantity);
                    
                    }
                    ListBoxMaterial.UnselectAll();
                    return;
                }

                // 获得采购单或者请购单是否紧急
                isChecked = Convert.ToBoolean(CbUrgent.IsChecked);
               BranchInventory query = null;
                decimal stockQuantity=(query==null)?currentMaterial.StockQuantity:query.Quantity;
                // Reached only when neither isPur nor isReturn is set; each click adds one unit
                // with warehouse id 0 and an empty warehouse name.
                CheckedMaterial(currentMaterial, 1, null, isChecked, (isPur&&isReturn)?(float)(currentMaterial.PurchasePrice):(float)currentMaterial.SalePrice, 0, "",stockQuantity);
                ListBoxMaterial.UnselectAll();
            }
        }

        //加载左边是品项分菜单
        private void lstBoxCustomCategory_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Rebuilds the category menu from the top level; Page_SizeChanged also calls it with
            // null arguments, which it does not read.
            if (currentCustomCategory == null) { return; }
            categoryCollection.Clear();
            IList<MaterialCategory> categoryList = materialCategoryList;
            
            //如果最上层有全部，那第一个一定是父节点，所以加在顶头
            if (hasAll)
            {
                MaterialCategory category = new MaterialCategory()
                {
                    Id = 0,
                    Name = "全部",
                    ParentId = 0,
                    IsAll = true
                };
                categoryList.Insert(0,category);
            }
            InnerCategory(categoryList);
        }
        //加载分类到左边的面板里
        private void InnerCategory(IList<MaterialCategory> categoryList) {
            // An empty level clears the visible materials instead of adding an empty menu.
            if (!categoryList.Any()) { 
                materialCollection.Clear();
                return;
            }
            
            UCMaterialCategoryMenu merchantUC = new UCMaterialCategoryMenu(categoryList);
            // Each level reports clicks to menuCategory_CategoryChanged, which drives the next
            // level or the material list.
            merchantUC.CategoryChanged += menuCategory_CategoryChanged;
            categoryCollection.Add(merchantUC);
        }
        /// <summary>
        /// 分类改变令其加载下一级
        /// </summary>
        /// <param name="category"></param>
        private void menuCategory_CategoryChanged(MaterialCategory category) {
            // Only a top-level (ParentId 0) selection is kept as the previous category, so it
            // stays at the top-level choice while the user drills deeper.
            if (currentMaterialCategory!=null)
            {
                if (currentMaterialCategory.ParentId.Equals(0))
                {
                    preMaterialCategory = currentMaterialCategory;
                }
            }
            currentMaterialCategory = category;
            OnMaterialCategoryChanged(category);
        }
        //如果某个分菜单点击了之后，就将点击位置之后的删除掉
        private void OnMaterialCategoryChanged(MaterialCategory category) {
            // Example: with levels [top, children of A, children of B], clicking an item in the
            // top level removes both deeper levels before the new level or the materials are
            // loaded.
            DelCategoryItem(category);
            if (category.ChrildMaterialCategoryList != null && category.ChrildMaterialCategoryList.Any()) {
                InnerCategory(category.ChrildMaterialCategoryList);
            } else {
                InnerMaterial(category);
            }
        }
        //删除后面的菜单
        private void DelCategoryItem(MaterialCategory category) {
            // Pops the last level recursively until the last level contains the clicked category,
            // or until none is left.
            var temp = categoryCollection.LastOrDefault();
            if (temp == null || temp.MaterialCategoryList.Contains(category)) {
                return;
            }
            categoryCollection.Remove(temp);
            DelCategoryItem(category);
        }

        /// <summary>
        /// A category with Id above 0 gets its own list from the service; null or Id 0 reuses
        /// allMaterial. A "全部" entry under a parent carries the parent's Id, so it fetches that
        /// parent's list.
        /// </summary>
        public void InnerMaterial(MaterialCategory category)
        {
            inCategoryMaterialList.Clear();
            IList<Material> materialList = new List<Material>();
            if (isInventory)
            {
                materialList = (category != null && category.Id > 0) ? PosClient.PosService.Inventory_GetAllAdjustMaterial(out message, category.Id) : allMaterial;
            }
            else
            {
                materialList = (category != null && category.Id > 0) ? PosClient.PosService.Inventory_GetAllMaterial(out message, category.Id, isPur) : allMaterial;
            }
            inCategoryMaterialList = DeepFindCategroyMaterial(category, materialList);
            LoadMaterial();
        }

        /// <summary>
        /// Example: a 560×320 box gives 5 columns and 4 rows, 20 tiles. With 25 items, the spare
        /// width 560−550=10 is below 50, so one column is dropped, 16 tiles are shown and the
        /// navigator appears.
        /// </summary>
        private void LoadMaterial() {
            int boxWidth;
            int boxHeight;
            LoadMaterialBoxSize(out boxWidth, out boxHeight);

            int lineCount = boxWidth / MaterialWidth;
            int rowCount = boxHeight / MaterialHeight;
            ItemCount = lineCount * rowCount;
            ItemMaxCount = inCategoryMaterialList.Count;
            int count = ItemMaxCount;
            if (ItemMaxCount > ItemCount) {
                if (boxWidth - lineCount * MaterialWidth < NavigateWidth) {
                    lineCount--;
                    ItemCount = lineCount * rowCount;
                }
                count = ItemCount;
                materialNavigate.Visibility = Visibility.Visible;
            } else {
                materialNavigate.Visibility = Visibility.Collapsed;
            }
            materialCollection.Clear();
            // Fills only the first page; the paging handlers show the rest.
            for (int i = 0; i < count; i++) {
                materialCollection.Add(inCategoryMaterialList[i]);
            }
            EnButtom();
        }

        /// <summary>
        /// Starts from the list box's actual size, subtracts the menu height change from
        /// GetDifferHeight, and adds NavigateWidth back while the navigator is visible.
        /// </summary>
        private void LoadMaterialBoxSize(out int boxWidth, out int boxHeiht) {
            boxWidth = (int)ListBoxMaterial.ActualWidth;
            boxHeiht = (int)ListBoxMaterial.ActualHeight;
            if (preBoxHeight.Equals(boxHeiht) && preBoxWidth.Equals(boxWidth)) {
                return;
            }
            int compensateHeight = GetDifferHeight();
            boxHeiht = boxHeiht - compensateHeight;
            if (materialNavigate.IsVisible) {
                boxWidth = boxWidth + NavigateWidth;
            }
            // When the category box is shorter than one menu row, the menu height is estimated
            // from the first level: 2 rows (96) if it has more items than fit on one line, else 1
            // row (48). With no level, the adjusted size is returned but not stored.
            if (ListBoxMaterialCateogry.ActualHeight < 48) {
                var menuChrild = categoryCollection.FirstOrDefault();
                if (menuChrild == null) {
                    return;
                }
                int lineCount = menuChrild.ItemMaxCount > menuChrild.lineCount ? 2 : 1;
                boxHeiht = boxHeiht - (lineCount * MenuHeight);
            }
            preBoxHeight = boxHeiht;
            preBoxWidth = boxWidth;
        }

        /// <summary>
        /// Returns 0 when moving between siblings under the same non-zero parent, or from a "全部"
        /// entry to one of its children. Otherwise it returns the depth difference times
        /// MenuHeight, e.g. depth 0 after depth 1 gives −48, which enlarges the box.
        /// </summary>
        private int GetDifferHeight() {
            if (preMaterialCategory != null && (!preMaterialCategory.ParentId.Equals(0) && preMaterialCategory.ParentId.Equals(currentMaterialCategory.ParentId) || preMaterialCategory.IsAll && !currentMaterialCategory.ParentId.Equals(0) && preMaterialCategory.Id.Equals(currentMaterialCategory.ParentId))) {
                return 0;
            }
            int preChrildCount = GetChrildCount(preMaterialCategory);
            int currentChrildCount = GetChrildCount(currentMaterialCategory);
            if (currentChrildCount > 0) {
                preChrildCount = 0;
            }
            int subCount = currentChrildCount - preChrildCount;
            return subCount * MenuHeight;
        }

        /// <summary>
        /// Counts menu depth along the first-child chain, adding one per level while the first
        /// child is not a "全部" entry. A "全部" entry is first resolved to the real top-level category
        /// with the same Id; Id 0 counts as no depth.
        /// </summary>
        private int GetChrildCount(MaterialCategory category) {
            if (category == null) {
                return 0;
            }
            if (category.Id.Equals(0)) {
                return 0;
            }
            if (category.IsAll) {
                category = materialCategoryList.FirstOrDefault(c => c.Id.Equals(category.Id) && !c.IsAll);
            }
            int count = 0;
            if (category != null && category.ChrildMaterialCategoryList != null && category.ChrildMaterialCategoryList.Any()) {
                count++;
                MaterialCategory firstCategory = category.ChrildMaterialCategoryList.First();
                if (!firstCategory.IsAll) {
                    count += GetChrildCount(firstCategory);
                }
            }
            return count;
        }

        /// <summary>
        /// Collects the items whose CategoryId equals the category's Id. For a "全部" entry with Id
        /// 0, the whole list is added; for other "全部" entries, the real node is located in the tree
        /// and each real child is collected recursively. A null category gives an empty list.
        /// </summary>
        private List<Material> DeepFindCategroyMaterial(MaterialCategory category, IList<Material> materialList) {
            var matList = new List<Material>();
            if (category != null) {
                //如果品项列表为空，则置为空列表
                if (materialList == null) {
                    materialList = new List<Material>();
                }
                //将该分类下的品项 放入结果集中
                var tempList = materialList.Where(d => d.CategoryId.Equals(category.Id));
                matList.AddRange((tempList ?? new List<Material>()));
                //如果该分类为全部分类标识，将子分类中的 品项加入进去。
                if (category.IsAll) {
                    if (category.Id.Equals(0)) {
                        matList.AddRange(materialList);
                    } else {
                        var temp = FindRealCategory(materialCategoryList, category);
                        if (temp != null && temp.ChrildMaterialCategoryList != null && temp.ChrildMaterialCategoryList.Any()) {
                            foreach (var chrildCategory in temp.ChrildMaterialCategoryList) {
                                if (!chrildCategory.IsAll) {
                                    matList.AddRange(DeepFindCategroyMaterial(chrildCategory, materialList));
                                }
                            }
                        }
                    }
                }
            }
            return matList;
        }

        /// <summary>
        /// Depth-first search that skips "全部" entries, because they share their parent's Id, so the
        /// real node with its child list is returned.
        /// </summary>
        private MaterialCategory FindRealCategory(IEnumerable<MaterialCategory> list, MaterialCategory category) {
            if (list == null) {
                return null;
            }
            foreach (var c in list) {
                if (c.IsAll) {
                    continue;
                }
                if (c.Id.Equals(category.Id)) {
                    return c;
                }
                var found = FindRealCategory(c.ChrildMaterialCategoryList, category);
                if (found != null) {
                    return found;
                }
            }
            return null;
        }


        //加载数据源
        private void DataProvider() {
            // Binds the three observable collections, so later Clear and Add calls show on screen
            // without rebinding.
            ListBoxMaterialCateogry.ItemsSource = categoryCollection;
            ListBoxMaterial.ItemsSource = materialCollection;
            ListBoxMaterialMenu.ItemsSource = menuCollection;

            txtSearch.PreviewKeyDown += new KeyEventHandler(txtSearch_PreviewKeyDown);
        }


        //加载品项分类 使用堆栈将分类存储起来
        private void LoadMaterialCategory() {
            // If the service returns no list, the message is shown as a warning and the menus stay
            // empty.
            List<MaterialCategory> listMaterialCategory = PosClient.PosService.Inventory_GetAllMaterialCategory(out message);
            if (listMaterialCategory == null) {
                MessageInfoShow(message,true);
                return;
            }
            materialCategoryList = InitStackMaterialCategory(listMaterialCategory);

            IList<MaterialCategory> categoryList = materialCategoryList;
            if (hasAll) {
                MaterialCategory category = new MaterialCategory() {
                    Id = 0,
                    Name = "全部",
                    ParentId = 0,
                    IsAll = true
                };
                // categoryList is the same object as materialCategoryList, so the tree itself now
                // starts with the Id 0 "全部" entry.
                categoryList.Insert(0, category);
            }
            InnerCategory(categoryList);
        }

        /// <summary>
        /// Splits categories into roots (ParentId 0) and children (ParentId above 0) before
        /// building the tree.
        /// </summary>
        private IList<MaterialCategory> InitStackMaterialCategory(IList<MaterialCategory> categoryList) {
            IList<MaterialCategory> parentCategoryList = categoryList.Where(c => c.ParentId == 0).ToList();
            IList<MaterialCategory> childCategoryList = categoryList.Where(c => c.ParentId > 0).ToList();
            return StackMaterialCategory(parentCategoryList, childCategoryList);
        }


        /// <summary>
        /// Builds the tree recursively. Children are removed from the shared list as parents claim
        /// them, so each one is placed only once. Example: parent 5 with child 7 (has materials)
        /// and child 8 (none) becomes [全部(5), 7]. A parent with no remaining child is kept only if
        /// allMaterial has an item in it.
        /// </summary>
        private IList<MaterialCategory> StackMaterialCategory(IList<MaterialCategory> parents, IList<MaterialCategory> children) {
            IList<MaterialCategory> list = new List<MaterialCategory>();
            foreach (var parent in parents) {
                var matList = children.Where(c => c.ParentId == parent.Id).ToList();
                if (matList.Any()) {
                    //加如过滤
                    matList.ForEach(c => children.Remove(c));
                    parent.ChrildMaterialCategoryList = StackMaterialCategory(matList, children);
                    // 如果该分类下是显示分类，则正常显示
                    // 如果该分类下的分类中已无分类。则如果该分类下物品属性标识子分类，一并排除调
                    if (parent.ChrildMaterialCategoryList.Count > 0) {
                        //如果在添加全部分类标识上加上所以父分类，则给所添加父分类对象添加子分类列表
                        if (hasAll) {
                            parent.ChrildMaterialCategoryList.Insert(0, new MaterialCategory() {
                                Id = parent.Id,
                                Name = "全部",
                                ParentId = parent.ParentId,
                                IsAll = true
                            });
                        }
                        list.Add(parent);
                    } else {
                        bool isMat = allMaterial == null ? false : allMaterial.Any(o => o.CategoryId.Equals(parent.Id));
                        if (isMat) {
                            list.Add(parent);
                        }
                    }
                } else {
                    bool isMat = allMaterial == null ? false : allMaterial.Any(o => o.CategoryId.Equals(parent.Id));
                    if (isMat) {
                        list.Add(parent);
                    }
                }
            }
            return list;
        }

        #region 好品项菜单管理相关


        /// <summary>
        /// The handler is attached before SelectedIndex is set, so selecting "份数" fires it and
        /// builds the number keypad.
        /// </summary>
        private void InitMaterialMenu() {
            IList<string> listCustomMaterialMenu = new List<string>();
            listCustomMaterialMenu.Add("份数");
            ListBoxCustomMaterialMenu.ItemsSource = listCustomMaterialMenu;
            ListBoxCustomMaterialMenu.SelectionChanged += new SelectionChangedEventHandler(ListBoxCustomMaterialMenu_SelectionChanged);
            if (ListBoxCustomMaterialMenu.HasItems) {
                ListBoxCustomMaterialMenu.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Stores the bill dish, clears the cached view dish for ParseBillDish, and moves the
        /// selection back to the first menu entry if a later entry is selected.
        /// </summary>
        public void ReLoadMaterialMenu(BillDish BillDish) {
            selectBillDish = BillDish;
            selectMaterial = null;
            int index = ListBoxCustomMaterialMenu.SelectedIndex;
            if (index > 0) {
                ListBoxCustomMaterialMenu.SelectedIndex = 0;
            }
        }



        /// <summary>
        /// Resolves the view dish from PosClient.ViewDishList by DishId only once per bill dish; it
        /// does nothing without a bill dish.
        /// </summary>
        private void ParseBillDish() {
            if (selectBillDish == null) { return; }
            if (selectMaterial == null) {
                selectMaterial = PosClient.ViewDishList.FirstOrDefault(d => d.Id.Equals(selectBillDish.DishId));
            }
        }

        private void ListBoxCustomMaterialMenu_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            currentMaterialCustomMenu = ListBoxCustomMaterialMenu.SelectedItem as string;
            if (!string.IsNullOrWhiteSpace(currentMaterialCustomMenu)) {
                InnerMaterialCustomMenu(currentMaterialCustomMenu);
            }
        }

        /// <summary>
        /// "紧急" builds a menu with no items, width 0 and height 14; any other name gets the 12-key
        /// pad at width 550 and height 20. The collection is cleared first, so only one menu is
        /// shown.
        /// </summary>
        private void InnerMaterialCustomMenu(string materialMenu) {
            IList<string> menus = null;
            int width = 0;
            int height = 14;
            switch (materialMenu) {
                //如果选择的是紧急，会把键盘区间不显示
                case "紧急":
                    break;
                default:
                    width = 550;
                    height = 20;
                    menus = LoadNumberKeys();
                    break;
            }
            UCMaterialMenu temp = new UCMaterialMenu(menus, width, height);
            temp.MenuItemChanged += ucMaterialMenu_MenuItemChanged;
            menuCollection.Clear();
            menuCollection.Add(temp);
        }

        /// <summary>
        /// Forwards the pressed key, using the selected custom menu name as the operation.
        /// </summary>
        private void ucMaterialMenu_MenuItemChanged(string menuItem) {
            if (!string.IsNullOrWhiteSpace(menuItem)) {
                OperateMaterial(currentMaterialCustomMenu, menuItem);
            }
        }

        #endregion

        

        #region 定制相关
        //清楚备注
        private void ButtomClearMemo_OnClick(object sender, RoutedEventArgs e) {
            // Empties the search box, then raises "清除" with the current menu name.
            if (!string.IsNullOrWhiteSpace(txtSearch.Text))
            {
                txtSearch.Text = "";
            }
            OperateMaterial("清除", currentMaterialCustomMenu);
        }

        //加载键盘
        private List<string> LoadNumberKeys() {
            // Built on first use; the twelve keys fill two rows of six.
            if (numberKeys == null) {
                numberKeys = new List<string>() { 
                    "1", "2", "3", "4", "5", "←"
                    , "6", "7", "8", "9", "0", "."
                };
            }
            return numberKeys;
        }
        #endregion

        #region 品项
        //上一页
        private void material_Priview_Click(object sender, RoutedEventArgs e) {
            // Example: if the first visible item is at index 16 and ItemCount is 16, items 0–15
            // are shown. An empty page or a negative start throws, and the catch reloads from the
            // first page.
            try {
                int index = inCategoryMaterialList.IndexOf(materialCollection.First());
                if (index <= 0) { return; }
                int pre = index - ItemCount;
                materialCollection.Clear();
                for (int i = pre; i < index; i++) {
                    materialCollection.Add(inCategoryMaterialList[i]);
                }
                EnButtom();
            } catch (Exception) {
                LoadMaterial();
            }
        }
        //下一页
        private void material_Next_Click(object sender, RoutedEventArgs e) {
            // Example: with 25 items and the last visible item at index 15, index is 16; the 9
            // left do not exceed 16, so items 16–24 are shown.
            try {
                int index = inCategoryMaterialList.IndexOf(materialCollection.Last()) + 1;
                if (index >= ItemMaxCount) { return; }
                int next = ItemMaxCount;
                if ((ItemMaxCount - index) > ItemCount) {
                    next = index + ItemCount;
                }
                materialCollection.Clear();
                for (int i = index; i < next; i++) {
                    materialCollection.Add(inCategoryMaterialList[i]);
                }
                EnButtom();
            } catch (Exception) {
                LoadMaterial();
            }
        }


        //设置翻页按钮是否可用
        private void EnButtom() {
            // Previous is enabled only when the page does not start at index 0; next is enabled
            // only when items remain after the last visible one. Exceptions are ignored here.
            try {
                if (materialCollection.Count == 0) { return; }
                int preIndex = inCategoryMaterialList.IndexOf(materialCollection.First()); //上一页的开始
                if (preIndex <= 0) {
                    materialNavigateTop.IsEnabled = bool.Parse("False");
                } else {
                    materialNavigateTop.IsEnabled = bool.Parse("True");
                }

                int index = inCategoryMaterialList.IndexOf(materialCollection.Last()) + 1;
                if (index >= ItemMaxCount) {
                    materialNavigateBottom.IsEnabled = bool.Parse("False");
                } else {
                    materialNavigateBottom.IsEnabled = bool.Parse("True");
                }
                ListBoxMaterial.Focus();
            } catch (Exception) { }
        }
        #endregion

        #region 品项搜索
        //品项检索事件
        private void TxtSearchChanged_OnHandler(object sender, TextChangedEventArgs e) {
            // Leading and trailing spaces are removed, so a search of only spaces reloads the
            // current category.
            string code = txtSearch.Text.Trim();
            SearchMaterial(code);
        }
        //增加或者减少件数的
        void txtSearch_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // + and − change the quantity of the first visible material instead of typing into the
            // box; Up and Down are swallowed.
            switch (e.Key)
            {
                case Key.Add:
                    //添加的时候传1
                    SearchFirstAdd(1);
                    e.Handled = true;
                    break;
                case Key.Subtract:
                    //减小的时候传-1
                    SearchFirstAdd(-1);
                    e.Handled = true;
                    break;
                case Key.Up:
                case Key.Down:
                    e.Handled = true;
                    break;
            }
        }
        /// <summary>
        /// An empty search reloads the current category. Otherwise the result replaces
        /// inCategoryMaterialList, so paging works on the search results. With no match, the page
        /// is cleared and the text is selected for retyping.
        /// </summary>
        private void SearchMaterial(string code)
        {
            if (string.IsNullOrWhiteSpace(code))
            {
                InnerMaterial(currentMaterialCategory);
                return;
            }
            inCategoryMaterialList = PageFormDetail.SearchMaterialDeeply(new MaterialCategory() { Id = 0 }, code, ItemCount,false,isPur);
            if (!inCategoryMaterialList.Any())
            {
                txtSearch.Focus();
                txtSearch.SelectAll();
                materialCollection.Clear();
            }
            else LoadMaterial();
        }

        /// <summary>
        /// Sends the first visible material with a quantity of +1 or −1 and the urgent state; the
        /// other arguments keep their defaults.
        /// </summary>
        private void SearchFirstAdd(int number)
        {
            Material material = materialCollection.FirstOrDefault();
            if (material != null)
            {
                bool isChecked = Convert.ToBoolean(CbUrgent.IsChecked);
                CheckedMaterial(material, number, null, isChecked);
            }
        }
        #endregion

        #region 页面事件
        //当页面长宽发生变化时候
        private void Page_SizeChanged(object sender, SizeChangedEventArgs e) {
            // A size change rebuilds the category menu through the same path a category list
            // selection uses.
            lstBoxCustomCategory_SelectionChanged(null, null);
        }

        #endregion

        /// <summary>
        /// 消息委托
        /// </summary>
        /// <param name="message"></param>
        private void OnMessageTrigger(string message) {
            // The as cast gives null when the resource is not a Storyboard, and the animation is
            // then skipped.
            HintCenter.Title = message;
            var story = FindResource("Story4Hint") as Storyboard;
            if (story != null) {
                story.Begin(this);
            }
        }
        /// <summary>
        /// 消息输出
        /// </summary>
        /// <param name="message"></param>
        private void MessageInfoShow(string message, bool isWarring = false) {
            // Green for normal hints, red-orange for warnings; the message is then shown through
            // the delegate.
            Color color = Color.FromArgb(255, 0x85, 0xC0, 0x3B); //hint的正常色
            if (isWarring) {
                color = Color.FromArgb(255, 0xe2, 0x4e, 0x30); //warring
            }
            HintCenter.Background = new SolidColorBrush(color);
            messageTrigger = new DelegateMessageTrigger(OnMessageTrigger);
            messageTrigger(message);
        }

        /// <summary>
        /// Only raises the "紧急" operation; the checkbox state itself is read when a material is
        /// picked.
        /// </summary>
        private void CbUrgent_Click(object sender, RoutedEventArgs e)
        {
            OperateMaterial("紧急", "紧急");
           
        }

  
    }
}
