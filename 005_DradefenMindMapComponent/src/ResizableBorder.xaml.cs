/*
 * A templated control that draws a border rectangle on a canvas with eight small handle
 * rectangles, and keeps the handles at the corners and edge midpoints whenever the control's size
 * changes. OnApplyTemplate fetches the named template parts into fields and then subscribes to
 * SizeChanged. The size handler reads those fields, stretches the border to the new size and moves
 * the handles through the Canvas.Left and Canvas.Top attached properties. rectTop1 is never
 * repositioned, and the handler sets only the vertical position of rectLeftMiddle and rectBottom1
 * and only the horizontal position of rectTop2 and rectTop3, so those coordinates stay wherever
 * the template puts them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Shapes;

namespace Dradefen.MindMap.Component
{
    /// <summary>
    /// 边框
    /// </summary>
    [TemplatePart(Name = ResizableBorder.RectRightMiddle,      Type = typeof(Rectangle))]
    [TemplatePart(Name = ResizableBorder.RectBottom1,          Type = typeof(Rectangle))]
    [TemplatePart(Name = ResizableBorder.RectLeftMiddle,       Type = typeof(Rectangle))]
    [TemplatePart(Name = ResizableBorder.RectTop2,             Type = typeof(Rectangle))]
    [TemplatePart(Name = ResizableBorder.RectBottom3,          Type = typeof(Rectangle))]
    [TemplatePart(Name = ResizableBorder.RectBorder,           Type = typeof(Rectangle))]
    [TemplatePart(Name = ResizableBorder.RectBottom2,          Type = typeof(Rectangle))]
    [TemplatePart(Name = ResizableBorder.RectTop3,             Type = typeof(Rectangle))]
    [TemplatePart(Name = ResizableBorder.RectTop1,             Type = typeof(Rectangle))]
    [TemplatePart(Name = ResizableBorder.CavasRoot,            Type = typeof(Canvas))]
    public class ResizableBorder : Control
    {
        #region Const Define
        
        /// <summary>
        /// These names must match the x:Name values in the control template, because
        /// OnApplyTemplate looks the parts up by these strings.
        /// </summary>
        public const string CavasRoot = "cavasRoot";
        public const string RectBorder = "rectBorder";

        public const string RectTop1 = "rectTop1";
        public const string RectTop2 = "rectTop2";
        public const string RectTop3 = "rectTop3";

        public const string RectBottom1 = "rectBottom1";
        public const string RectBottom2 = "rectBottom2";
        public const string RectBottom3 = "rectBottom3";

        public const string RectLeftMiddle = "rectLeftMiddle";
        public const string RectRightMiddle = "rectRightMiddle";

        #endregion

        #region  变量、属性

        private Canvas canvasRoot;
        private Rectangle rectBorder;

        private Rectangle rectTop1;
        private Rectangle rectTop2;
        private Rectangle rectTop3;

        private Rectangle rectBottom1;
        private Rectangle rectBottom2;
        private Rectangle rectBottom3;

        private Rectangle rectLeftMiddle;
        private Rectangle rectRightMiddle;
        
        bool IsEditingText = false;

        /// <summary>
        /// Offset subtracted from the width or height so that a handle placed at the right or
        /// bottom edge still fits inside the control.
        /// </summary>
        private const int VisiableExcess= 7;

        #endregion

        #region 构造、初始化

        /// <summary>
        /// 初始化 <see cref="ResizableBorder"/> 类的新实例
        /// </summary>
        public ResizableBorder()
        {
            //更改默认样式的指定加载程序
            this.DefaultStyleKey = typeof(ResizableBorder);
        }

        #endregion


        #region 重写方法

        /// <summary>
        /// 模板加载时调用模板样式Apply Template 加载控件样式
        /// </summary>
        public override void OnApplyTemplate()
        {
            // When IsEditingText is true the method returns here, so no parts are fetched and no
            // size handler is attached.
            base.OnApplyTemplate();

            //如果编辑文本退出
            if (IsEditingText) return;

            // The casts pass a null through if a part is missing, and the size handler then
            // dereferences every field except canvasRoot, so the template must supply all nine
            // rectangles.
            canvasRoot = (Canvas)GetTemplateChild(CavasRoot);

            //边框
            rectBorder = (Rectangle)GetTemplateChild(RectBorder);

            //边框四周
            rectTop1 = (Rectangle)GetTemplateChild(RectTop1);
            rectTop2 = (Rectangle)GetTemplateChild(RectTop2);
            rectTop3 = (Rectangle)GetTemplateChild(RectTop3);

            rectBottom1 = (Rectangle)GetTemplateChild(RectBottom1);
            rectBottom2 = (Rectangle)GetTemplateChild(RectBottom2);
            rectBottom3 = (Rectangle)GetTemplateChild(RectBottom3);

            rectLeftMiddle = (Rectangle)GetTemplateChild(RectLeftMiddle);
            rectRightMiddle = (Rectangle)GetTemplateChild(RectRightMiddle);

            // Subscribing only after all fields are assigned ensures the handler never runs before
            // the parts have been looked up.
            SizeChanged += new SizeChangedEventHandler(ResizableBorder_SizeChanged);
        }

        /// <summary>
        /// 大小改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ResizableBorder_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Size newsize = e.NewSize;

            rectBorder.Width = newsize.Width;
            rectBorder.Height = newsize.Height;
            
            // Example: width 107 gives midLeft (107 - 7) / 2 + 1 = 51 and right 100. Width 5 gives
            // midLeft max(0, 0) = 0 and right max(0, -2) = 0, so a control narrower than the
            // offset keeps its handles at 0 instead of negative positions.
            double midLeft = Math.Max(0, (newsize.Width - VisiableExcess) / 2 + 1);
            double right =  Math.Max(0, newsize.Width - VisiableExcess);

            rectTop2.SetValue(Canvas.LeftProperty, midLeft);
            rectTop3.SetValue(Canvas.LeftProperty, right);

            rectBottom2.SetValue(Canvas.LeftProperty, midLeft);
            rectBottom3.SetValue(Canvas.LeftProperty, right);

            rectRightMiddle.SetValue(Canvas.LeftProperty, right);

            // The vertical positions use the same formula: height 47 gives midTop 21 and bottom
            // 40.
            double midTop = Math.Max(0, (newsize.Height - VisiableExcess) / 2 + 1);
            double bottom = Math.Max(0, newsize.Height - VisiableExcess);

            rectBottom1.SetValue(Canvas.TopProperty, bottom);
            rectBottom2.SetValue(Canvas.TopProperty, bottom);
            rectBottom3.SetValue(Canvas.TopProperty, bottom);

            rectLeftMiddle.SetValue(Canvas.TopProperty, midTop);
            rectRightMiddle.SetValue(Canvas.TopProperty, midTop);

        }

        #endregion
    }
}
