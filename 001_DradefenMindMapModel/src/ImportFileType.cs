namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// The file type imported to MindMV
    /// </summary>
    public enum ImportFileType
    { 
        /// <summary>
        /// vmap file type.
        /// </summary>
        VMap,

        /// <summary>
        /// MindJet file type.
        /// </summary>
        MindJet ,

        /// <summary>
        /// FreeMind file type, also named .mm file.
        /// </summary>
        FreeMind
    }
}
