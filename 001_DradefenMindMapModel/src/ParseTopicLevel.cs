namespace Dradefen.MindMap.Model
{
    /// <summary> The enum denotes different topic level about analyzing the map content. For example, paste option in topic menu. </summary>
    public enum ParseTopicLevel
    {
        /// <summary> Topic with hyper link. </summary>
        HyperLink = 0,

        /// <summary> Topic with notes content. </summary>
        Notes,

        /// <summary> The topic doesn't contain any paragraph style content, it means it's a pure text. </summary>
        UnFormatedText,

        /// <summary> Topic in general. </summary>
        FormatedText,

        /// <summary> The end node in the same branch as the current topic. </summary>
        NextTopic,

        /// <summary> The first topic in the contrary direction as the next node. </summary>
        CutRevserse,

        /// <summary> The current topic is very close to the target topic either horizontally or vertially. </summary>
        FacadeTopic,

        /// <summary> The topic has all information. </summary>
        FullLevel
    }
}
