using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Liquid.Components
{
    /// <summary>
    /// Spell checker implementation using Levenshtein distance algorithm:
    /// http://en.wikipedia.org/wiki/Levenshtein_distance
    /// </summary>
    public partial class SpellChecker
    {
        /// <summary>
        /// Calcula la distancia entre 2 textos basándonos en el algoritmo de Levenshtein Distance.
        /// </summary>
        private int CheckSpelling(string first, string second)
        {
            // Passes true as the third argument to EditDistance; with the same two strings, the
            // method returns whatever distance that call computes, unchanged.
            return EditDistance(first, second, true);
        }
    }
}
