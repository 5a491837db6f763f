/*
 * Decides whether two WPF brushes paint alike: the same instance matches, two solid color brushes
 * match when their colors are equal, and any other pair does not.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Liquid
{
    public partial class Utility
    {
        #region Helper Functions

        public static bool CompareBrush( Brush a, Brush b )
        {
            bool result;
            // Two nulls also match here, while a single null fails both type checks and gives
            // false.
            if ( a == b )
                result = true;
            else if ( ( a is SolidColorBrush ) && ( b is SolidColorBrush ) )
                result = ( ((SolidColorBrush)a).Color == ((SolidColorBrush)b).Color );
            else
                result = false;

            return result;

        }
        #endregion

    }
}
