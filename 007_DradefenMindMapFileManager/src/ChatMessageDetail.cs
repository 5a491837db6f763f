/*
 * Holds one chat message with its sender, text, time and map id, and gives each new instance an ID
 * from a shared static counter so messages can be ordered by creation.
 */
namespace Dradefen.MindMap.FileManager
{
    using System;

    public class ChatMessageDetail : IComparable
    {
        private static long Index;

        public long ID { get; set; }

        public string LoginName { get; set; }

        public string Message { get; set; }

        public DateTime Time { get; set; }

        public string MapOID { get; set; }

        public ChatMessageDetail(string loginName, string message, DateTime time, string mapOID)
        {
            // Pre-increment of the shared counter, so the first message gets ID 1, the next 2, and
            // so on.
            ID = ++Index;
            LoginName = loginName;
            Message = message;
            Time = time;
            MapOID = mapOID;
        }

        /// <summary>
        /// Orders by ID: message 3 against message 5 gives -2, so it sorts first. Any object that
        /// is not a ChatMessageDetail compares as -1.
        /// </summary>
        public int CompareTo(object obj)
        {
            ChatMessageDetail detail = obj as ChatMessageDetail;
            if (detail != null)
            {
                return (int)(this.ID - detail.ID);
            }
            else
            {
                return -1;
            }
        }
    }
}
