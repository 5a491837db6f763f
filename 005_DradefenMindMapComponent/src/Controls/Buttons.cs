/*
 * Mirrors MessageBoxButton so values can be cast between the two types; only OK exists.
 */
using System.Windows;

namespace Dradefen.MindMap.Controls
{
    public enum Buttons
    {
        OK = (int)MessageBoxButton.OK
    }
}
