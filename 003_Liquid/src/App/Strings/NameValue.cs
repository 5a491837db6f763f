/*
 * A name field that is set directly, plus a value set only through SetValue.
 */
namespace App.Strings
{
    internal sealed class NameValue
    {
        internal string name;
        private string value;

        public void SetValue(string value)
        {
            this.value = value;
        }
    }
}
