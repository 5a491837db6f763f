/*
 * Holds a rearrange flag and a delta for each of four corner sides plus an inside area. The
 * constructor takes only the four side flags; it explicitly sets every delta to 0 and insideFlag
 * to false, the same values default(WhichSideNeedRearrange) gives.
 */
namespace Dradefen.MindMap.Model
{
    public struct WhichSideNeedRearrange
    {
        public bool leftTop;
        public double leftTopDelta;
        public bool leftBottom;
        public double leftBottomDelta;
        public bool rightTop;
        public double rightTopDelta;
        public bool rightBottom;
        public double rightBottomDelta;
        public bool insideFlag;
        public double insideDelta;

        public WhichSideNeedRearrange(bool leftTop, bool leftBottom, bool rightTop, bool rightBottom)
        {
            this.leftBottom = leftBottom;
            this.leftTop = leftTop;
            this.rightBottom = rightBottom;
            this.rightTop = rightTop;
            this.insideFlag = false;
            this.insideDelta = 0;
            this.leftBottomDelta = 0;
            this.leftTopDelta = 0;
            this.rightTopDelta = 0;
            this.rightBottomDelta = 0;
        }
    }

}
