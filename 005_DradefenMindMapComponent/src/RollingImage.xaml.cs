/*
 * Plays a storyboard taken from the root grid's resources while IsProcessing is true and stops it
 * when IsProcessing is set to false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Dradefen.MindMap.Component
{
    /// <summary>
    /// Interaction logic for RollingImage.xaml
    /// </summary>
    public partial class RollingImage : UserControl
    {
        private Storyboard rollingStoryboard;
        private bool isProcessing;


        public RollingImage()
        {
            this.InitializeComponent();
            // FindResource throws if no resource has this key, so a missing animation fails here
            // rather than at the first IsProcessing change.
            this.rollingStoryboard = (Storyboard)this.rootGrid.FindResource("xamlID_rollingAnimation");
        }

        public bool IsProcessing
        {
            get
            {
                return isProcessing;
            }
            set
            {
                if (value)
                {                  
                        // The repeat runs for one hour, so the animation ends by itself after that
                        // even if IsProcessing stays true. Setting true again calls Begin again
                        // and restarts it.
                        this.rollingStoryboard.RepeatBehavior = new RepeatBehavior(TimeSpan.FromHours(1));
                        this.rollingStoryboard.Begin();                 
                }
                else
                {
                    this.rollingStoryboard.Stop();
                }
                isProcessing = value;
            }
        }
    }
}
