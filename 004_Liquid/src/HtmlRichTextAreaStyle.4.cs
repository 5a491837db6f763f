/*
 * Reads a CSS rule such as ".title{color:red}": the text before the first brace, with every dot
 * removed, becomes the ID, and the text after it goes to FromInlineStyle.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Liquid
{
    public partial class HtmlRichTextAreaStyle
    {
        public void FromHTML(string style)
        {
            string[] array = style.Trim().Split(new char[] { '{' });
            // Input without a brace leaves the style unchanged.
            if (array.Length > 1)
            {
                this.ID = array[0].Trim().Replace(".", "");
                this.FromInlineStyle(array[1]);
            }
        }
    }
}
