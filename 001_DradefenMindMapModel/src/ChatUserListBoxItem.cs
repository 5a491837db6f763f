/*
 * Holds one chat user's row for a list box: name, id and connection status. The Status setter
 * keeps StatusColor in step by assigning a new solid brush for each of four states: black, yellow,
 * green and red.
 */
using System.Windows.Media;

namespace Dradefen.MindMap.Model
{
    public class ChatUserListBoxItem
    {
        public string UserName { get; set; }
        private UserChatStatus status;

        public Brush StatusColor { get; set; }
        public string UserID { get; set; }
        public UserChatStatus Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
                // A value outside the four listed states falls to the empty default and leaves
                // StatusColor unchanged. On a freshly constructed item that means StatusColor
                // stays null.
                switch (status)
                {
                    case UserChatStatus.Disconnected:
                        StatusColor = new SolidColorBrush(Colors.Black);
                        break;
                    case UserChatStatus.Connecting:
                        StatusColor = new SolidColorBrush(Colors.Yellow);
                        break;
                    case UserChatStatus.Connected:
                        StatusColor = new SolidColorBrush(Colors.Green);
                        break;
                    case UserChatStatus.Faulted:
                        StatusColor = new SolidColorBrush(Colors.Red);
                        break;
                    default:
                        break;
                }
            }
        }
        public ChatUserListBoxItem(string userName, UserChatStatus status, string userId)
        {
            this.UserName = userName;
            // The constructor assigns through the property, not the field, so the initial status
            // also sets the initial colour.
            this.Status = status;
            this.UserID = userId;
        }
    }
}
