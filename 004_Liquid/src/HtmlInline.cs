/*
 * Declares an Inline subclass whose constructor adds no state or behavior of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Liquid {
    public class HtmlInline : Inline {
        public HtmlInline() {
        }
    }
}
