/*
 * Holds the default styling of one topic group level in a mind map. The color, text, sub-topic
 * shape, layout and sub-topics shape settings each start as a fresh default object, so none of
 * them is null after construction.
 */
namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// Topic group in mind map; ChartTopicGroup.ToTopicGroup copies a chart group's style into it.
    /// </summary>
    public class TopicGroup
    {
        public int Level { get; set; }

        public DefaultShapeColor DefaultColor { get; set; }

        public DefaultText DefaultText { get; set; }

        public DefaultSubTopicShape DefaultSubTopicShape { get; set; }

        public DefaultTopicLayout DefaultTopicLayout { get; set; }

        public DefaultSubTopicsShape DefaultSubTopicsShape { get; set; }

        public bool Hidden { get; set; }

        /// <summary>
        /// Any int is accepted as the level. Hidden is not set here, so it starts false.
        /// </summary>
        public TopicGroup(int level)
        {
            Level = level;
            DefaultColor = new DefaultShapeColor();
            DefaultText = new DefaultText();
            DefaultSubTopicShape = new DefaultSubTopicShape();
            DefaultTopicLayout = new DefaultTopicLayout();
            DefaultSubTopicsShape = new DefaultSubTopicsShape();
        }
    }
}
