namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// 关系图连接线箭头类型枚举
    /// </summary>
    public enum RelationLineHeadType
    {
        /// <summary>
        /// 关系线的源端无箭头，目标端为实心三角形箭头。(Left:Point,Right:Triangle)        
        /// </summary>
        LeftPointRightTriangle = 0,

        /// <summary>
        /// 关系线的源端和目标端均为箭头。(Left:Arrow,Right:Arrow)
        /// </summary>
        TwoArrow = 1,

        /// <summary>
        /// 关系线的源端和目标端均为矩形。(Left:Rectangle,Right:Rectangle)
        /// </summary>
        TwoRectangle = 2,

        /// <summary>
        /// 关系线的源端和目标端均为空心圆圈。(Left:Point,Right:Point)
        /// </summary>
        TwoPoint = 3,

        /// <summary>
        /// 关系线的源端和目标端均为实心三角形。(Left:Triangle,Right:Triangle)
        /// </summary>
        TwoTriangle = 4,

        /// <summary>
        /// 关系线的源端为实心菱形，目标端为圆圈。(Left:Triangle,Right:Point)
        /// </summary>
        LeftTriangle = 5,

        /// <summary>
        /// 关系线的源端为矩形，目标端为箭头。(Left:Rectangle,Right:Arrow)
        /// </summary>
        LeftRectangleRightArrow = 6,

        /// <summary>
        /// 关系线的源端为图标主题，目标端为实心三角形。(Left:ImageTopic,Right:Triangle)
        /// </summary>
        RightTriangle = 7,

        /// <summary>
        /// 无起始端箭头，目标端为普通箭头。(Left:Point,Right:Arrow)
        /// </summary>
        RightArrow = 8,

        /// <summary>
        /// 关系线的源端和目标端均无箭头。(Left:None,Right:None)
        /// </summary>
        None = 9
    }
}
