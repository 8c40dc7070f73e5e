namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 格式化菜品分类
    /// </summary>
    public class FormatedDishCategory
    {
        /// <summary>
        /// Plain fields only; copy them into a view object before binding in WPF.
        /// </summary>
        public int id;
        public string title;
        /// <summary>
        /// 菜品分类名的拼音
        /// </summary>
        public string name1;
    }
}
