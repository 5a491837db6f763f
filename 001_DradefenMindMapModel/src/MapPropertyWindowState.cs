namespace Dradefen.MindMap.Model
{
    /// <summary> 地图属性窗口的状态 </summary>
    public enum MapPropertyWindowState
    {
        /// <summary> 打开属性按钮出现的地图属性窗口</summary>
        OpenedMapProperty,

        /// <summary> 打开共享按钮出现的地图属性窗口 </summary>
        OpenedMapShare,

        /// <summary> 资源管理器中出现的地图属性窗口 </summary>
        ExplorerMapProperty,

        /// <summary> 资源管理器中共享出现的地图属性窗口 </summary> 
        ExplorerMapShare
    }
}
