/*
 * Keeps a breadcrumb-style path of topics inside TopicPanel. Three parallel lists hold one
 * separator text block, one arrow image and one button per level, all at the same index, and each
 * button's Tag stores that index. SetTopicInfo appends a level; on the first call it also turns
 * the root elements declared in XAML into level 0, and it re-enables the level that was last until
 * then. Clicking a button trims every level after it, dims it as the current level and then raises
 * ButtonClicked. The public UpOneLevel trims back one level without raising the event.
 */
namespace Dradefen.MindMap.Component
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Media;

    public partial class NavViewPath : UserControl
    {
        /// <summary>
        /// Entry i of each of these three lists belongs to the same level, so any addition or
        /// removal must touch all three together.
        /// </summary>
        private List<Image> images = new List<Image>();
        private List<MyTransparentButton> buttons = new List<MyTransparentButton>();
        private List<TextBlock> textBlocks = new List<TextBlock>();
        public NavViewPath()
        {
            this.InitializeComponent();
        }
        public void SetTopicInfo(string parentText, string topicText)
        {
            ImageSource imageSource = null;
            int nums = this.images.Count;
            Image myImage;
            MyTransparentButton myButton;
            TextBlock myTextBlock;
            // On the first call the lists are empty, so the XAML root elements become level 0
            // labelled with parentText, and nums is set to 1 so the new topic lands at index 1.
            if (nums == 0)
            {
                this.images.Add(this.RootIcon);
                this.buttons.Add(this.RootButton);
                this.textBlocks.Add(this.RootText);
                imageSource = Utility.GetImageSourceFromImageFolder("NavigationArrow.png");
                this.images[nums].Source = imageSource;
                this.buttons[nums].Text = parentText;
                this.buttons[nums].Tag = nums;
                this.buttons[nums].ButtonClick += NavViewPath_ButtonClick;
                nums = 1;
            }
            // The level that was last until now becomes a clickable ancestor, so it is enabled and
            // shown at full opacity.
            this.images[nums - 1].IsEnabled = true;
            this.images[nums - 1].Opacity = 1;
            this.buttons[nums - 1].IsEnabled = true;
            this.buttons[nums - 1].Opacity = 1;
            myImage = new Image();
            // The arrow for level 1 comes from a different image than deeper levels, which use
            // SelectArrow.png.
            if (nums != 1)
            {
                imageSource = Utility.GetImageSourceFromImageFolder("SelectArrow.png");
            }
            else
            {
                imageSource = Utility.GetImageSourceFromImageFolder(global::Resources.StringDecoder3.DecodeString(1970815686));
            }

            myImage.Source = imageSource;
            myImage.IsEnabled = false;
            // The newly added level is the current one, so it is disabled and half transparent
            // until a deeper level is added.
            myImage.Opacity = 0.5;
            myImage.Margin = new Thickness(5, 0, 0, 0);
            myImage.Stretch = Stretch.Fill;
            myImage.Height = 16;
            myImage.Width = 16;
            images.Add(myImage);

            myButton = new MyTransparentButton();
            myButton.IsEnabled = false;
            myButton.Opacity = 0.5;
            myButton.Margin = new Thickness(5, 0, 5, 0);
            myButton.Text = topicText;
            myButton.ButtonClick += NavViewPath_ButtonClick;
            buttons.Add(myButton);

            myTextBlock = new TextBlock();
            myTextBlock.Text = "/";
            this.textBlocks.Add(myTextBlock);
            this.TopicPanel.Children.Add(myTextBlock);
            this.TopicPanel.Children.Add(myImage);
            this.TopicPanel.Children.Add(myButton);
            // nums equals the index the new entries took in the three lists. For example, with
            // only the root present the topic gets Tag 1, which the click handler uses to trim
            // back to it.
            myButton.Tag = nums;
        }

        public void UpOneLevel()
        {
            // Targets the level before the last one. With only the root level, or none, n is below
            // 0 and nothing changes.
            int n = this.images.Count - 2;
            if(n >= 0)
                UpOneLevel(n);
        }

        /// <summary>
        /// Removes levels from the end until index is the last one. For example, with four levels
        /// and index 1, levels 3 and then 2 leave both the panel and the lists. Level 0 is never
        /// removed because the loop stops once the count reaches index + 1.
        /// </summary>
        private void UpOneLevel(int index)
        {
            int nums = this.textBlocks.Count;
            while (nums > index + 1)
            {
                if(nums - 1 > 0)
                {
                    this.TopicPanel.Children.Remove(this.textBlocks[nums-1]);
                    this.textBlocks.Remove(this.textBlocks[nums - 1]);

                    this.TopicPanel.Children.Remove(this.images[nums - 1]);
                    this.images.Remove(this.images[nums - 1]);

                    this.TopicPanel.Children.Remove(this.buttons[nums - 1]);
                    this.buttons.Remove(this.buttons[nums - 1]);
                }
                nums--;
            }
            // The level left at index is now current, so it is disabled and dimmed like a freshly
            // added level.
            this.buttons[index].IsEnabled = false;
            this.buttons[index].Opacity = 0.5;
            this.images[index].IsEnabled = false;
            this.images[index].Opacity = 0.5;
        }

        private void NavViewPath_ButtonClick(object sender, EventArgs e)
        {
            MyTransparentButton on = sender as MyTransparentButton;
            if (on != null)
            {
                // Tag holds the boxed int set in SetTopicInfo. The path is trimmed before
                // subscribers are notified, so they see the shortened path.
                int n = (int)on.Tag;
                UpOneLevel(n);
                if (this.ButtonClicked != null)
                    this.ButtonClicked(sender, e);
            }
        }

        /// <summary>
        /// Raised with the clicked button as sender, after the path has been trimmed back to that
        /// button's level.
        /// </summary>
        public event EventHandler ButtonClicked;
    }
}
