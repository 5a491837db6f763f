/*
 * Holds a static helper that writes a given name into a NameValue's name field.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace App.Strings
{
    internal sealed partial class Helpers
    {
        /// <summary>
        /// Private, so no code outside the class can create an instance.
        /// </summary>
        private Helpers()
        {


        }

        internal static void AssignName(string name, NameValue pair)
        {
            pair.name = name;
        }
    }
}
