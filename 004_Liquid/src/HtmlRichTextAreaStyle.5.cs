/*
 * Gives this partial style class a text form: its ID value.
 */
namespace Liquid
{
    public partial class HtmlRichTextAreaStyle
    {
        public override string ToString()
        {
            return ID;
        }
    }
}
