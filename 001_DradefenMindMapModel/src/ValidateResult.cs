/*
 * Carries a check's outcome as a pass flag and a message, defaulting to passed with an empty
 * message until changed.
 */
namespace Dradefen.MindMap.Model
{
    public class ValidateResult
    {
        private bool isPass = true;
        public bool IsPass
        {
            get { return isPass; }
            set { isPass = value; }
        }
        private string message = "";
        public string Message
        {
            get { return message; }
            set { message = value; }
        }
    }
}
