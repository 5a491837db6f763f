/*
 * Event data pairing a new double value with the old one it replaces. The constructor takes the
 * new value first, then the old, and both remain writable.
 */
using System;

namespace Dradefen.MindMap.Component
{
    public class StatusBarEventArgs : EventArgs
    {
        private double newValue;
        private double oldValue;

        public StatusBarEventArgs(double newValue,double oldValue)
        {
            this.NewValue = newValue;
            this.OldValue = oldValue;
        }

        public double NewValue
        {
            get { return this.newValue; }
            set { this.newValue = value; }
        }

        public double OldValue
        {
            get { return this.oldValue; }
            set { this.oldValue = value; }
        }
    }
}
