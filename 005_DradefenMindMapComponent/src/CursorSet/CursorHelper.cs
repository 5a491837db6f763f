using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Resources;

namespace Dradefen.MindMap.CursorSet
{
    public static class CursorHelper
    {
        /// <summary>
        /// Loads a cursor file that the host application ships as a resource; without it, the system busy cursor.
        /// </summary>
        public static Cursor CreateCursor(string cursorName)
        {
            try
            {
                StreamResourceInfo info = Application.GetResourceStream(new Uri(cursorName, UriKind.RelativeOrAbsolute));
                if (info != null)
                {
                    return new Cursor(info.Stream);
                }
            }
            catch (IOException)
            {
            }
            return Cursors.Wait;
        }
    }
}
