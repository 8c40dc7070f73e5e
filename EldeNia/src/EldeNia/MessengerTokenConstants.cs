/*
 * String tokens shared by message senders and receivers to pick out each channel.
 */
namespace EldeNia
{
    class MessengerTokenConstants
    {
        public const string MessageUnread = "MessageUnread";
        public const string NavigationService = "NavigationService";
        public const string TopMenuReLoad = "TopMenuReLoad";
    }
}
