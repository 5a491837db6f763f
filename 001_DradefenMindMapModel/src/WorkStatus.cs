namespace Dradefen.MindMap.Model
{
    /// <summary> The enum denotes different work status in map </summary>
    public enum WorkStatus
    { 
        /// <summary> Nothing action in map. </summary>
        None = 0,

        /// <summary> Waiting for selecting the first item to add relationship action. </summary>
        AddRelationFirst = 1,

        /// <summary> Waiting for selecting the second item to add relationship action. </summary>
        AddRelationSecond = 2,

        /// <summary> Waiting for selecting the first item to add dual relationship action. </summary>
        AddDuplexFirst = 3,

        /// <summary> Waiting for selecting the second item to add dual relationship action. </summary>
        AddDuplexSecond = 4,

        /// <summary> Waiting for clicking in the canvas to add thought action. </summary>
        AddThought = 5,

        /// <summary> Waiting for clicking the thought to add subthought action. </summary>
        AddSubThought = 6,

        /// <summary> Waiting for selecting the first item to add float thought action. </summary>
        AddFloatThoughtFirst = 7,

        /// <summary> Waiting for selecting the second item to add float thought action. </summary>
        AddFloatThoughtSecond = 8,

        /// <summary> Copy the control style information when double clicking on one control. </summary>
        FormatPainter = 9,

        /// <summary> Copy the control style information when ctrl single clicking one control. </summary>
        CtrlFormatPainter = 10,

        /// <summary> Working on backstage for background images in map. </summary>
        BackgroundWorking = 11,
        
        /// <summary>当鼠标按下，拖动时状态 </summary> 
        TryToMoveMap = 12,

        /// <summary>当状态是TryToMoveMap时，鼠标移动超过阈值，开始移动画布 </summary>
        MovingMap = 13
    }
}
