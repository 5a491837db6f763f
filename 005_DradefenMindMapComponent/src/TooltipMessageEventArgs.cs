/*
 * Event data carrying one tooltip message, stored as given, null included.
 */
using System;

namespace Dradefen.MindMap.Component
{
    public class TooltipMessageEventArgs : EventArgs
    {
        private string message;

        public TooltipMessageEventArgs(string message)
        {
            this.message = message;
        }

        public string Message
        {
            get { return message; }
            set { message = value; }
        }
    }
}
