namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// 打开存储于服务器文件的不同动作
    /// </summary>
    public enum UploadFileType
    {
        /// <summary>
        /// 保存为服务器文件
        /// </summary>
        SaveMap = 0,

        /// <summary>
        /// 另存为服务器文件
        /// </summary>
        SaveAsMap,

        /// <summary>
        /// 另存为服务器样式库
        /// </summary>
        SaveAsMapStyle,

        /// <summary>
        /// 上传服务器文件
        /// </summary>
        UploadFile
    }
}
