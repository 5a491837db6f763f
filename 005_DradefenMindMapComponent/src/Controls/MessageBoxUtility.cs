/*
 * Thin helpers over MessageBox.
 */
using System.Windows;

namespace Dradefen.MindMap.Controls
{
    public static class MessageBoxUtility
    {
        /// <summary>
        /// Takes the caption before the message, the reverse order of MessageBox.Show, and casts
        /// Buttons straight to MessageBoxButton.
        /// </summary>
        public static MessageBoxResult Show(string caption, string message, Buttons buttons)
        {
            return MessageBox.Show(message, caption, (MessageBoxButton)buttons);
        }

        /// <summary>
        /// The information and error boxes both use an empty caption and an OK button only.
        /// </summary>
        public static void ShowInformation(string message)
        {
            MessageBox.Show(message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public static void ShowError(string message)
        {
            MessageBox.Show(message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
