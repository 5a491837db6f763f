namespace Dradefen.MindMap.Model
{
    public enum SortType
    {
        /// <summary>
        /// Values 0 to 2 are explicit; Revert is a separate mode from Descending.
        /// </summary>
        Ascending = 0,      //升序排序
        Descending = 1,     //降序排序
        Revert = 2,          //反向排序
    }
}
