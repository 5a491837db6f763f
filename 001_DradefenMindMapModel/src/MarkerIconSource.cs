namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// 主题标记对象
    /// </summary>
    public class MarkerIconSource : System.IComparable
    {
        /// <summary>
        /// Initializes a new instance of the MarkerIconSource class.
        /// </summary>
        public MarkerIconSource()
        { }

        /// <summary>
        /// Initializes a new instance of the MarkerIconSource class.
        /// </summary>
        /// <param name="filename">图标名称</param>
        /// <param name="groupid">图标组ID</param>
        /// <param name="isToggle">是否为开关</param>
        public MarkerIconSource(string filename, int groupid, bool isToggle)
        {
            ImageFileName = filename;
            GroupID = groupid;
            // The property and the parameter share a name, so this. is needed to reach the
            // property.
            this.isToggle = isToggle;
        }

        /// <summary>
        /// 图标名称
        /// </summary>
        public string ImageFileName { get; set; }

        /// <summary>
        /// IconGroupID
        /// </summary>
        public int GroupID { get; set; }

        /// <summary>
        /// 是否为开关
        /// </summary>
        public bool isToggle { get; set; }

        public string IconType { get; set; }

        #region ICompare<MarkerIconSource>

        //默认升序
        public int CompareTo(object obj)
        {
            MarkerIconSource lSource = obj as MarkerIconSource;
            if (lSource != null)
            {
                // Culture-sensitive string comparison. A null ImageFileName on this instance
                // throws.
                return this.ImageFileName.CompareTo(lSource.ImageFileName);
            }
            else
            {
                // A null or non-MarkerIconSource argument makes this instance sort first.
                return -1;
            }

        }
        #endregion
    }
}
