/*
 * Declares a Block subclass whose constructor adds no state or behavior of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Liquid {
    public class HtmlBlock : Block {
        public HtmlBlock() {
        }
    }
}
