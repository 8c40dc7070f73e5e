/*
 * Declares the routed UI commands for member-card actions such as searching records, opening,
 * freezing or recharging a card, transferring, setting a password and printing. Each command is
 * created once as a static field when the type is first used. Views refer to these shared
 * instances, and handlers can then be attached to them.
 */
using System.Windows.Input;

namespace EldeNia.UIL.Custom
{
    /// <summary>
    /// Serves only as a holder and owner type for the commands, so no instance is needed.
    /// </summary>
    public class MemberCardCommands
    {
        /// <summary>
        /// The RoutedUICommand arguments are text, name and owner type. Text and name are both the
        /// field's identifier, so any UI that displays the command's Text shows that identifier.
        /// </summary>
        public static RoutedUICommand CommandSearchRecord = new RoutedUICommand("CommandSearchRecord", "CommandSearchRecord", typeof(MemberCardCommands));
        public static RoutedUICommand CommandAddInvoice = new RoutedUICommand("CommandAddInvoice", "CommandAddInvoice", typeof(MemberCardCommands));
        public static RoutedUICommand CommandOpenCard = new RoutedUICommand("CommandOpenCard", "CommandOpenCard", typeof(MemberCardCommands));
        public static RoutedUICommand CommandFreeze = new RoutedUICommand("CommandFreeze", "CommandFreeze", typeof(MemberCardCommands));
        public static RoutedUICommand CommandLost = new RoutedUICommand("CommandLost", "CommandLost", typeof(MemberCardCommands));
        public static RoutedUICommand CommandUnsubscribe = new RoutedUICommand("CommandUnsubscribe", "CommandUnsubscribe", typeof(MemberCardCommands));
        public static RoutedUICommand CommandRecharge = new RoutedUICommand("CommandRecharge", "CommandRecharge", typeof(MemberCardCommands));
        public static RoutedUICommand CommandEdit = new RoutedUICommand("CommandEdit", "CommandEdit", typeof(MemberCardCommands));
        public static RoutedUICommand CommandTransferAccount = new RoutedUICommand("CommandTransferAccount", "CommandTransferAccount", typeof(MemberCardCommands));
        public static RoutedUICommand CommandTransferOwner = new RoutedUICommand("CommandTransferOwner", "CommandTransferOwner", typeof(MemberCardCommands));
        public static RoutedUICommand CommandSetPassword = new RoutedUICommand("CommandSetPassword", "CommandSetPassword", typeof(MemberCardCommands));
        public static RoutedUICommand CommandPrint = new RoutedUICommand("CommandPrint", "CommandPrint", typeof(MemberCardCommands));
        public static RoutedUICommand CommandExchange = new RoutedUICommand("CommandExchange", "CommandExchange", typeof(MemberCardCommands));


    }
}
