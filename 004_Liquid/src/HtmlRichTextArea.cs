/*
 * Resizes the rich text box to fit its content unless IsFixedSize is set. Width comes from
 * measuring the document's text with the control's font, and height from the vertical span of the
 * laid-out character rectangles; each is clamped to the control's min and max.
 */
namespace Liquid
{
	using System;
	using System.Globalization;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Documents;
	using System.Windows.Media;

	public partial class HtmlRichTextArea : RichTextBox
	{
		/// <summary>
		/// When true, AdjustSizeByConent returns without touching Width or Height.
		/// </summary>
		public bool IsFixedSize { get; set; }

		private FormattedText GetFormattedText(FlowDocument document)
		{
			string text = new TextRange(document.ContentStart, document.ContentEnd).Text;
			// No maximum width is set, so the text is measured without wrapping.
			return new FormattedText(text, CultureInfo.CurrentCulture, this.FlowDirection, new Typeface(this.FontFamily, this.FontStyle, this.FontWeight, this.FontStretch), this.FontSize, this.Foreground, VisualTreeHelper.GetDpi(this).PixelsPerDip);
		}

		/// <summary>サイズを調整する</summary>
		public void AdjustSizeByConent()
		{
			if (this.IsFixedSize)
			{
				return;
			}

			var formattedText = this.GetFormattedText(this.Document);
			var normalLength = 12;
			var maxLength = this.MaxWidth;
			var minLength = this.MinWidth;
			var totalNormalLength = formattedText.WidthIncludingTrailingWhitespace + normalLength;
			// Example: measured 100 plus 12 gives 112; with MaxWidth 80 the width becomes 80.
			this.Width = Math.Min(maxLength, Math.Max(minLength, totalNormalLength));

			// Start values make the first rectangle set both bounds.
			var xHeight = double.MaxValue;
			var oHeight = double.MinValue;
			var endRect = this.Document.ContentEnd.GetCharacterRect(LogicalDirection.Forward);
			var yChar = this.Document.ContentStart;
			while (yChar != null && yChar != this.Document.ContentEnd)
			{
				var characterRect = yChar.GetCharacterRect(LogicalDirection.Forward);
				if (characterRect.Top < xHeight)
				{
					xHeight = characterRect.Top;
				}
				if (characterRect.Bottom > oHeight)
				{
					oHeight = characterRect.Bottom;
				}

				// Steps by context position (text runs and element edges), not per character.
				yChar = yChar.GetNextContextPosition(LogicalDirection.Forward);
			}

			// Includes the end position so an empty document still gets a height.
			if (endRect.Top < xHeight)
			{
				xHeight = endRect.Top;
			}
			if (endRect.Bottom > oHeight)
			{
				oHeight = endRect.Bottom;
			}

			var heightLength = oHeight - xHeight;
			// Example: top 2, bottom 20 gives 18 plus 1, so 19 before clamping.
			this.Height = Math.Min(this.MaxHeight, Math.Max(this.MinHeight, heightLength + 1.0));
		}
	}
}
