namespace EldeNia
{
    /// <summary>
    /// The sections MainWindow.MainWindow_MainFrame switches between; the names are also the texts
    /// sent on the "NavigationService" token.
    /// </summary>
    public enum EnumMainPage
    {
        Home,
        TableMall,
        OrderDefault,
        Member,
        SoldOut,
        Transfer,
        Setting,
        Book,
        Report,
        Inventory,
        MBill,
        Payment,
        Mine
    }
}
