/*
 * Checks that sorting chat messages follows the order in which they were created, not their
 * timestamps.
 */
namespace Tests
{
    using System;
    using System.Collections.Generic;
    using Dradefen.MindMap.FileManager;
    using Xunit;

    public class FileManagerTests
    {
        [Fact]
        public void ChatMessagesSortInCreationOrder()
        {
            DateTime now = DateTime.Now;
            ChatMessageDetail first = new ChatMessageDetail("ann", "hello", now, "map1");
            ChatMessageDetail second = new ChatMessageDetail("bob", "hi", now.AddMinutes(-5), "map1");
            ChatMessageDetail third = new ChatMessageDetail("ann", "bye", now, "map1");
            List<ChatMessageDetail> list = new List<ChatMessageDetail> { third, first, second };

            list.Sort();

            // The second message is five minutes older yet sorts after the first, and the third
            // has the same time as the first yet comes last.
            Assert.Equal(new[] { first, second, third }, list);
        }
    }
}
