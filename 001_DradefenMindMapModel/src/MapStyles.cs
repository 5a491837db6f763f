namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// 地图样式列表
    /// </summary>
    public enum MapStyles
    {
        /// <summary>
        /// 默认样式
        /// </summary>
        defaultStyle=0,

        /// <summary>
        /// 冷色调
        /// </summary>
        colorCool=1,

        /// <summary>
        /// 暖色调
        /// </summary>
        colorWarming=2,

        /// <summary>
        /// 灰白色调
        /// </summary>
        colorGray=3,

        /// <summary>
        /// 绿色调
        /// </summary>
        colorGreen=4,

        /// <summary>
        /// 红色调
        /// </summary>
        colorRed=5,

        /// <summary>
        /// 黑色调
        /// </summary>
        colorBlack=6,

        /// <summary>
        /// 右弧形
        /// </summary>
        curvedRight=7,

        /// <summary>
        /// 笔记本
        /// </summary>
        noteBook=8,

        /// <summary>
        /// 自定义
        /// </summary>
        custom=9,

        /// <summary>
        /// Values run contiguously from 0 to 15. These entries follow custom, so custom (9) is not
        /// the highest value.
        /// </summary>
        dark_blue=10,

        dark_green=11,

        dark_red=12,

        green_obtuse_angle=13,

        office_blue=14,

        soft_dark=15
        
    }
}
