namespace Dradefen.MindMap.Model
{
    /// <summary> The enum denotes different paste types </summary>
    public enum PasteType
    {
        /// <summary> The paste as the child topic in the target topic. </summary>
        Inside = 0,

        /// <summary> The hyper link as the child topic in the target topic. </summary>
        HyperLink,

        /// <summary> The topic notes as the child topic in the target topic. </summary>
        Notes,

        /// <summary> The topic unformated text as the child topic in the target topic. </summary>
        UnFormatedText,

        /// <summary> The topic formated text as the child topic in the target topic. </summary>
        FormatedText,

        /// <summary> The topic can be pasted at the level as the next node of the current topic. </summary>
        NextTopic
    }
}
