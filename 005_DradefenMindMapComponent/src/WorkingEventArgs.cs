/*
 * Event data that carries a caller-chosen object, number and string next to a stream to read and a
 * stream to write.
 */
using System;
using System.IO;

namespace Dradefen.MindMap.Component
{
    public class WorkingEventArgs : EventArgs
    {
        public object UserState { get; set; }

        public Stream ReadStream { get; set; }

        public Stream WriteStream { get; set; }

        public long UserIntState { get; set; }

        public string UserStrState { get; set; }
    }
}
