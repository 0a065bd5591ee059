using System.Linq;
using Tulpep.NotificationWindow;

namespace MultiClientTcp
{
    public class Notifications
    {

        // A notification popup handling class, allowing a title and content to be defined from anything within the program.
        // An instance of the popup is then created/encapsulated from this class, to allow for multiple notifications at once without effecting each-other.

        private static PopupNotifier notifications;
        /// <summary>
        /// A new PopupNotifier per call, so showing one popup never changes an earlier one still on
        /// screen; the field only holds the latest.
        /// </summary>
        public static void popup(string title, string content)
        {
            notifications = new PopupNotifier();
            notifications.TitleText = title;
            notifications.ContentText = content;
            notifications.Popup();
        }



    }
}
