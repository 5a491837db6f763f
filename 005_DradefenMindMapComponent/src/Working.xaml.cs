/*
 * A busy overlay that runs one piece of work per opening. Callers load the stream and state
 * properties, optionally set a waiting title, and assign ReadyToWorkAction. They then set IsClosed
 * to false, which shows a busy cursor and a spinning image and hands the action a WorkingEventArgs
 * built from that state. Setting IsClosed to true closes the streams and clears the state, title
 * and action.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;
using System.Windows.Threading;

using Dradefen.MindMap.CursorSet;
using Resources;

namespace Dradefen.MindMap.Component
{
    public partial class Working : UserControl
    {
        /// <summary>
        /// Cleared on close, so it must be assigned again before each opening.
        /// </summary>
        public ReadyToWorkAction ReadyToWorkAction;
        private Stream mReadStream;
        private RollingImage rollingImage;
        private bool bIsClosed = false;
        public Working()
        {  
            InitializeComponent();

            waitingText.Text = Utility.GetResource(StringDecoder6.DecodeString(1970815595));

            this.KeyUp += new KeyEventHandler(Working_KeyUp);
        }

        /// <summary>
        /// Marks every key-up as handled so it does not bubble to parent elements.
        /// </summary>
        void Working_KeyUp(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        public void SetWaitingText(string text)
        {
            this.WaitingTitleText = text;
        }

        public void ClearWaitingText()
        {
            this.WaitingTitleText = string.Empty;
        }

        /// <summary>
        /// Changed only through SetWaitingText and ClearWaitingText and read when the overlay
        /// opens. Because closing clears it, a custom title lasts for one opening only.
        /// </summary>
        private string mWaitingTitleText;
        private string WaitingTitleText
        {
            get { return this.mWaitingTitleText; }
            set { this.mWaitingTitleText = value; }
        }        

        public Stream ReadStream
        {
            get
            {
                // Rewinds on every get, so each reader, including the event arguments built in
                // IsClosed, starts at byte 0.
                if (mReadStream != null)
                {
                    this.mReadStream.Seek(0x0, SeekOrigin.Begin);
                }
                return mReadStream;
            }
            set
            {
                // Copies the whole source into a new MemoryStream in 102400-byte chunks and leaves
                // the source open at its end. For example, a 250000-byte source takes reads of
                // 102400, 102400 and 45200 bytes.
                mReadStream = new MemoryStream();

                int readByteCount = 0;

                readByteCount = 102400;

                byte[] buffer = new byte[readByteCount];

                int readed = 0;

                while ((readed = value.Read(buffer, 0, buffer.Length)) > 0)
                {
                    mReadStream.Write(buffer, 0, readed);
                }
            }
        }
        
        public Stream WriteStream { get; set; }

        public object UserState { get; set; }

        public long UserIntState { get; set; }

        public string UserStrState { get; set; }

        public bool IsClosed
        {
            get { return bIsClosed; }
            set
            {
                bIsClosed = value;

                // The closing path returns early, so the cursor, text and action are handled only
                // when opening.
                if (bIsClosed)
                {
                    if (mReadStream != null)
                    {
                        this.mReadStream.Close();
                        this.mReadStream = null;
                    }

                    if (this.WriteStream != null)
                    {
                        this.WriteStream.Close();
                    }

                    this.UserState = null;

                    UserIntState = 0;
                    UserStrState = string.Empty;

                    this.ReadyToWorkAction = null;

                    ClearWaitingText();

                    if ((object)rollingImage != null)
                    {
                        rollingImage.IsProcessing = false;
                    }

                    return;
                }

                this.Cursor = CursorHelper.CreateCursor(StringDecoder2.GetString(1200287544));

                // The spinning image is created and added to stackPanel on the first opening, then
                // reused.
                if ((object)rollingImage == null)
                {
                    rollingImage = new RollingImage();
                    rollingImage.SetValue(MarginProperty, new Thickness(10, 0, 0, 0));
                    stackPanel.Children.Add(rollingImage);
                }

                rollingImage.IsProcessing = true;

                if (string.IsNullOrEmpty(this.WaitingTitleText))
                {
                    waitingText.Text = Utility.GetResource(StringDecoder.GetString(1970815492));
                }
                else
                {
                    waitingText.Text = this.WaitingTitleText;
                }

                // Without an action, opening only shows the busy state.
                if (this.ReadyToWorkAction != null)
                {
                    WorkingEventArgs workingArgs = new WorkingEventArgs();

                    workingArgs.UserState = this.UserState;
                    workingArgs.ReadStream = ReadStream;
                    workingArgs.WriteStream = this.WriteStream;
                    workingArgs.UserIntState = this.UserIntState;
                    workingArgs.UserStrState = this.UserStrState;

                    this.ReadyToWorkAction.DoAction(this, workingArgs);
                }
            }
        }
    }
}
