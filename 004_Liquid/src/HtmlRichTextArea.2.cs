/*
 * Adds text as a styled run to the end of the editor's last paragraph.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Liquid
{
	/// <summary>
	/// 基于 WPF 的 HTML 富文本编辑控件。
	/// </summary>
	public partial class HtmlRichTextArea : RichTextBox
	{
		private void AppendStyledText(string text, HtmlRichTextAreaStyle style)
		{
			Run run = new Run();
			run.Text = text;
			style.ApplyToElement(run);
			// An empty document has no block, so the run is discarded.
			if (this.Document.Blocks.Count > 0)
			{
				((Paragraph)this.Document.Blocks.LastBlock).Inlines.Add(run);
			}
		}
	}
}
