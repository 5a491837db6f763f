/*
 * Event data that carries the new double value; the value is read-only once the object is built.
 */
using System;

namespace Infusion.Silverlight.Controls.Input
{
	public class ValueChangedEventArgs : EventArgs
	{
		public ValueChangedEventArgs(double value)
		{
			Value = value;
		}

		public double Value { get; private set; }
	}
}
