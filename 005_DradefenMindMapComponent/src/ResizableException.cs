using System;

namespace Dradefen.MindMap.Component
{
    /// <summary>
    /// A exception used to the resizable service.
    /// </summary>
    public class ResizableException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResizableException"/> class.
        /// </summary>
        public ResizableException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResizableException"/> class.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public ResizableException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResizableException"/> class.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner  exception.</param>
        public ResizableException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
