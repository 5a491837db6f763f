namespace Dradefen.MindMap.Model
{
    /// <summary>
    ///  The repeat type for the numbering transformation continuous branch overflow
    /// </summary> 
    public enum RepeatPolicy
    {
        /// <summary>
        /// Repeats connection branch numbering of all characters.
        /// </summary>
        RepeatSchema = 0,

        /// <summary>
        /// When the development of a branch of the level layers after the transformation level beyond the scheme of a given symbol series, using the last one symbol transformation tag.
        /// </summary>
        RepeatLastStyle = 1,

        /// <summary>
        /// When the development of a branch of the level layers after the transformation level beyond the scheme of a given symbol series, the use of the last two symbols to the tag transformation.
        /// </summary>
        RepeatLastTwoStyle = 2,

        /// <summary>
        /// Always repeat ignore map of all characters.
        /// </summary>
        RepeatNone = 3
    }
}
