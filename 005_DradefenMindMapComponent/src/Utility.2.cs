/*
 * Provides static helpers: two e-mail checks (a strict regular expression and a simple
 * character-rule test) and geometry on WPF Rect values. UserControlBounds turns an element's
 * Canvas.Left/Top and actual size into a Rect. IsTwoElmentCollision and TwoRectCollapsedDepth test
 * such rectangles for overlap and for vertical overlap depth. CalculatePosibleXY is the shared
 * core of both FindIntertSectPoint methods: from a slope and a rectangle's half-size it gives the
 * unsigned offset from the center where a ray leaves the rectangle. The callers then apply signs
 * to pick the quadrant. All methods are static and keep no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace Dradefen.MindMap.Component
{
    public partial class Utility
    {
        /// <summary>
        /// Returns false for null or empty input; otherwise the whole string must match the
        /// pattern. The while loop never repeats, since its body always returns.
        /// </summary>
        public static bool validEmailHARD(string email)
        {
            string regexPattern = "^[a-zA-Z0-9][a-zA-Z0-9._%+-]{0,63}@(?:[a-zA-Z0-9](?:[a-zA-Z0-9-]{0,253}[a-zA-Z0-9])?\\.){1,8}[a-zA-Z]{2,63}$";

            while (!string.IsNullOrEmpty(email))
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(email, regexPattern))
                {
                    return true;
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// A string passes when it is non-empty, contains no ';', apostrophe or space, neither
        /// starts nor ends with '.', and contains at least one '@' and one '.'. Positions are not
        /// compared, so the '.' may come before the '@'.
        /// </summary>
        public static bool validEmail(string email)
        {
            bool validMail = true;
            // The body always returns on its first pass, so the loop acts as an if that sends null
            // or empty input to the final false.
            while (!string.IsNullOrEmpty(email))
            {
                if (email.StartsWith("."))
                {
                    return false;
                }
                if (Enumerable.Contains(email, ';'))
                {
                    return false;
                }
                if (Enumerable.Contains(email, '\''))
                {
                    return false;
                }
                if (Enumerable.Contains(email, ' '))
                {
                    return false;
                }
                if (email.EndsWith("."))
                {
                    return false;
                }
                if (!Enumerable.Contains(email, '@'))
                {
                    return false;
                }
                if (!Enumerable.Contains(email, '.'))
                {
                    return false;
                }
                // validMail is never changed, so reaching this line means true.
                return validMail;
            }
            return false;
        }

        /// <summary>
        /// Builds the element's rectangle from its attached Canvas.Left/Top, read through
        /// ConverToDouble, and its ActualWidth/ActualHeight. The height is raised to at least 24,
        /// so a zero-height element still gets a box. Example: Left 10, Top 20, width 100, height 0
        /// gives (10,20)–(110,44).
        /// </summary>
        public static Rect UserControlBounds(FrameworkElement control)
        {
            Point topLeft = new Point(ConverToDouble(control.GetValue(Canvas.LeftProperty)), ConverToDouble(control.GetValue(Canvas.TopProperty)));
            Point bottomRight = new Point(ConverToDouble(control.GetValue(Canvas.LeftProperty)) + control.ActualWidth, ConverToDouble(control.GetValue(Canvas.TopProperty)) + Math.Max(control.ActualHeight, 24d));
            return new Rect(topLeft, bottomRight);
        }

        /// <summary>
        /// Rect is a struct, so Intersect changes only the local copy of first; the caller's value
        /// is untouched. Any result other than Rect.Empty counts as a collision.
        /// </summary>
        public static bool IsTwoElmentCollision(Rect first, Rect Second)
        {
            first.Intersect(Second);
            if (first != Rect.Empty)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// With no intersection, this returns 0 and both flags stay false. When the tops or the
        /// bottoms line up, it returns the plain overlap height. When one rectangle's full height
        /// lies inside the other, that rectangle's flag is set, and depth runs from its top to the
        /// outer rectangle's bottom. Example: first 10–30 and second 0–50 give an overlap of 20,
        /// equal to first's height, so depth = 50 - 10 = 40. Any other partial overlap keeps its
        /// height: 0–30 against 20–50 gives 10.
        /// </summary>
        public static double TwoRectCollapsedDepth(Rect first, Rect second, double centerPointY, out bool isFirstInside, out bool isSecondInside)
        {
            double depth = 0;
            // A separate copy, so first keeps its original Top and Height for the comparisons
            // below.
            Rect realOverlap = new Rect(first.X, first.Y, first.Width, first.Height);
            realOverlap.Intersect(second);
            isFirstInside = false;
            isSecondInside = false;
            if (realOverlap == Rect.Empty)
            {
                return 0;
            }
            else
            {
                depth = realOverlap.Height;

                if (first.Top == second.Top)
                {
                    return depth;
                }
                else if ((first.Top + first.Height) == (second.Top + second.Height))
                {
                    return depth;
                }
                else if (realOverlap.Height == first.Height)
                {
                    depth = second.Top + second.Height - realOverlap.Top;
                    isFirstInside = true;
                }
                else if (realOverlap.Height == second.Height)
                {
                    depth = first.Top + first.Height - realOverlap.Top;
                    isSecondInside = true;
                }
            }
            return depth;
        }

        /// <summary>
        /// Takes slope yratex (a vertical-to-horizontal ratio) and a rectangle's half-sizes. It
        /// first assumes the ray leaves through the top or bottom edge (y = halfH, x = halfH /
        /// slope). If that x lies beyond halfW, the ray leaves through a side instead (x = halfW, y
        /// = slope * halfW). Example with halfW 50 and halfH 20: slope 0.5 gives (40, 20); slope
        /// 0.2 gives x = 100 &gt; 50, so (50, 10). A slope of 0 with halfH &gt; 0 divides to
        /// infinity and takes the side branch, giving (50, 0).
        /// </summary>
        public static void CalculatePosibleXY(double yratex, double halfW, double halfH, out double posibleX, out double posibleY)
        {
            posibleX = halfH / yratex;
            if (posibleX > halfW)
            {
                posibleX = halfW;
                posibleY = yratex * halfW;
            }
            else
            {
                posibleY = halfH;
            }
        }

        /// <summary>
        /// Returns the point where the line from the rectangle's center toward refPoint crosses the
        /// border. The incoming centerPoint value is ignored, because it is overwritten with the
        /// center of targetRect.
        /// </summary>
        public static Point FindIntertSectPoint(Rect targetRect, Point centerPoint, Point refPoint)
        {
            Point resultPoint = new Point();
            double halfWidth;
            double halfHeight;
            double deltaX;
            double deltaY;
            double yRatex;
            double possibleX;
            double possibleY;

            halfWidth = targetRect.Width / 2;
            halfHeight = targetRect.Height / 2;
            centerPoint.X = (targetRect.Left) + halfWidth;
            centerPoint.Y = (targetRect.Top) + halfHeight;
            deltaX = (refPoint.X) - centerPoint.X;
            // deltaY is center minus ref, so a positive value means refPoint is above the center,
            // since Y grows downward.
            deltaY = centerPoint.Y - (refPoint.Y);
            // If refPoint equals the center, this is 0/0 = NaN, and the result gets a NaN X.
            yRatex = Math.Abs(deltaY / deltaX);
            possibleX = 0;
            possibleY = 0;
            CalculatePosibleXY(yRatex, halfWidth, halfHeight, out possibleX, out possibleY);

            // The offsets are non-negative for a rectangle of non-negative size, so the signs of
            // deltaX and deltaY choose the quadrant. Example: rect (0,0,100,40) and refPoint
            // (150,70) give center (50,20), deltaX 100, deltaY -50, slope 0.5 and offsets (40,20),
            // so the result is (90,40) on the bottom edge.
            if (deltaX >= 0)
            {
                if (deltaY >= 0)
                {
                    resultPoint = new Point((centerPoint.X) + possibleX, (centerPoint.Y) - possibleY);
                }
                else
                {
                    resultPoint = new Point((centerPoint.X) + possibleX, (centerPoint.Y) + possibleY);
                }
            }
            else
            {
                if (deltaY >= 0)
                {
                    resultPoint = new Point((centerPoint.X) - possibleX, (centerPoint.Y) - possibleY);
                }
                else
                {
                    resultPoint = new Point((centerPoint.X) - possibleX, (centerPoint.Y) + possibleY);
                }
            }
            return resultPoint;
        }

        /// <summary>
        /// Returns four points in order: point1 on firstRect's border, point2 on a ring 120 units
        /// outside it, point3 on the same kind of ring around secondRect, and point4 on
        /// secondRect's border. One slope and one pair of signs serve all four points.
        /// </summary>
        public static List<Point> FindIntertSectPoint2(Rect firstRect, Rect secondRect, Point centerPoint)
        {
            List<Point> result = new List<Point>();
            double halfWidth;
            double halfHeight;
            Point centerPointFirst;
            double firstraidusposibleX;
            double firstradiusposibleY;
            Point CenterPointSecond;
            double secondraidusposibleX;
            double secondradiusposibleY;
            double deltaY;
            double deltaX;
            double yRatex;
            double posibleX1;
            double posibleY1;
            double posibleX2;
            double posibleY2;
            double signX;
            double signY;
            bool oppositeSides = false;
            Point point1;
            Point point2;
            Point point3;
            Point point4;

            halfWidth = firstRect.Width / 2;
            halfHeight = firstRect.Height / 2;
            centerPointFirst = new Point(firstRect.X + halfWidth, firstRect.Y + halfHeight);
            // The deltas come from the top-left corners, not the centers, and the ratio is
            // |dx/dy|, the reverse of FindIntertSectPoint's |dy/dx|. Equal Y values make the ratio
            // infinite, which gives offsets (0, halfH).
            deltaX = firstRect.X - secondRect.X;
            deltaY = firstRect.Y - secondRect.Y;
            yRatex = Math.Abs((deltaX / deltaY));
            firstraidusposibleX = 0;
            firstradiusposibleY = 0;
            posibleX1 = 0;
            posibleY1 = 0;
            CalculatePosibleXY(yRatex, halfWidth, halfHeight, out firstraidusposibleX, out firstradiusposibleY);
            // Example: a 100×40 first rectangle gives half-sizes 50 and 20 for the border point
            // and 170 and 140 for the ring point.
            CalculatePosibleXY(yRatex, halfWidth + 120, halfHeight + 120, out posibleX1, out posibleY1);
            halfWidth = secondRect.Width / 2;
            halfHeight = secondRect.Height / 2;
            CenterPointSecond = new Point(secondRect.X + halfWidth, secondRect.Y + halfHeight);
            secondraidusposibleX = 0;
            secondradiusposibleY = 0;
            posibleX2 = 0;
            posibleY2 = 0;
            CalculatePosibleXY(yRatex, halfWidth, halfHeight, out secondraidusposibleX, out secondradiusposibleY);
            CalculatePosibleXY(yRatex, halfWidth + 120, halfHeight + 120, out posibleX2, out posibleY2);
            point1 = new Point();
            point2 = new Point();
            point3 = new Point();
            point4 = new Point();
            signX = 1;
            signY = 1;

            // Both centers are compared with centerPoint, where greater Y means lower on screen.
            // When both are below it, signY is +1 and signX is -1 if the first center is higher,
            // otherwise +1. When both are at or above it, signY is -1 and signX is +1 if the first
            // center is higher, otherwise -1.
            if (centerPointFirst.Y > centerPoint.Y)
            {
                if (CenterPointSecond.Y > centerPoint.Y)
                {
                    if (centerPointFirst.Y < CenterPointSecond.Y)
                    {
                        signX = -1;
                        signY = 1;
                    }
                    else
                    {
                        signX = 1;
                        signY = 1;
                    }
                }
                else
                {
                    oppositeSides = true;
                }
            }
            else
            {
                if (CenterPointSecond.Y <= centerPoint.Y)
                {
                    if (centerPointFirst.Y < CenterPointSecond.Y)
                    {
                        signX = 1;
                        signY = -1;
                    }
                    else
                    {
                        signX = -1;
                        signY = -1;
                    }
                }
                else
                {
                    oppositeSides = true;
                }
            }

            // The centers lie on opposite sides of centerPoint in Y. If both are on one side in X,
            // signX points to that side and signY is +1 when the first center is higher. Otherwise
            // the signs of the corner deltas pick the quadrant; for example, deltaX ≥ 0 with
            // deltaY < 0 gives (-1, +1).
            if (oppositeSides)
            {
                if (centerPointFirst.X < centerPoint.X && CenterPointSecond.X < centerPoint.X)
                {
                    signX = -1;
                    signY = (centerPointFirst.Y < CenterPointSecond.Y) ? 1 : -1;
                }
                else if (centerPointFirst.X > centerPoint.X && CenterPointSecond.X > centerPoint.X)
                {
                    signX = 1;
                    signY = (centerPointFirst.Y < CenterPointSecond.Y) ? 1 : -1;
                }
                else if (deltaX >= 0)
                {
                    if (deltaY >= 0d)
                    {
                        signX = 1;
                        signY = 1;
                    }
                    else
                    {
                        signX = -1;
                        signY = 1;
                    }
                }
                else
                {
                    if (deltaY >= 0d)
                    {
                        signX = 1;
                        signY = -1;
                    }
                    else
                    {
                        signX = -1;
                        signY = -1;
                    }
                }
            }

            // Each point is its own center plus the signed offsets, so all four lie in the same
            // direction from their centers.
            point1 = new Point(centerPointFirst.X + signX * firstraidusposibleX, centerPointFirst.Y + signY * firstradiusposibleY);
            point2 = new Point(centerPointFirst.X + signX * posibleX1, centerPointFirst.Y + signY * posibleY1);
            point3 = new Point(CenterPointSecond.X + signX * posibleX2, CenterPointSecond.Y + signY * posibleY2);
            point4 = new Point(CenterPointSecond.X + signX * secondraidusposibleX, CenterPointSecond.Y + signY * secondradiusposibleY);

            result.Add(point1);
            result.Add(point2);
            result.Add(point3);
            result.Add(point4);
            return result;
        }
    }
}
