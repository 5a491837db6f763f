/*
 * Walks a text element's logical tree depth first, yielding each child before that child's own
 * descendants.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections.Generic;

namespace Liquid
{
	public partial class HtmlRichTextArea : RichTextBox
	{
		IEnumerable<TextElement> EnumVisualChildren(TextElement el)
		{
				foreach (var i in LogicalTreeHelper.GetChildren (el)) {
					// Children that are not TextElements are yielded as null and not descended
					// into.
					yield return i as TextElement;
					if (i is TextElement) {
						foreach (var j in EnumVisualChildren (i as TextElement)) {
							yield return j;
						}
					}
				}
		}
	}
}
