/*
 * Samples a cubic Bezier curve at evenly spaced parameter values. ComputeBezier puts the start
 * point, both control points and the end point in that order and calls InterpBezier once per
 * sample. InterpBezier reads the points by index 0 to 3, so the order matters.
 */
using System.Collections.Generic;
using System.Windows;

namespace Dradefen.MindMap.Component
{
    public class BeiserHelp
    {
        public BeiserHelp()
        {
            
        }

        public static List<Point> ComputeBezier(Point point1, Point controlPoint1, Point controlPoint2, Point point2, int numberOfPoints)
        {
            List<Point> BezierPoint = new List<Point>();
            BezierPoint.Add(point1);
            BezierPoint.Add(controlPoint1);
            BezierPoint.Add(controlPoint2);
            BezierPoint.Add(point2);

            List<Point> pointList = new List<Point>();
            // The step is 1/(n-1), so the first sample is at t=0 and the last at t=1, which land
            // exactly on point1 and point2; for example, n=5 gives t = 0, 0.25, 0.5, 0.75 and 1.
            double t = 1.0 / (numberOfPoints - 1);
            for (int i = 0; i < numberOfPoints; i++)
            {
                pointList.Add(InterpBezier(BezierPoint, i * t));
            }
            return pointList;
        }

        private static Point InterpBezier(List<Point> points, double t)
        {
            double ax, bx, cx, ay, by, cy, tSquared, tCubed;
            Point result=new Point();

            // Uses the polynomial form a·t³ + b·t² + c·t + P0, with c=3(P1−P0), b=3(P2−P1)−c and
            // a=P3−P0−c−b. For P0=(0,0), P1=(0,1), P2=(1,1), P3=(1,0) at t=0.5 this gives x =
            // −2·0.125 + 3·0.25 = 0.5 and y = −3·0.25 + 3·0.5 = 0.75.
            cx = 3.0 * (points[1].X - points[0].X);
            bx = 3.0 * (points[2].X - points[1].X) - cx;
            ax = (points[3].X) - points[0].X - cx - bx;

            cy = 3.0 * (points[1].Y - points[0].Y);
            by = 3.0 * (points[2].Y - points[1].Y) - cy;
            ay = (points[3].Y) - points[0].Y - cy - by;

            tSquared = t * t;
            tCubed = tSquared * t;

            result.X = (ax * tCubed) + (bx * tSquared) + (cx * t) + (points[0].X);
            result.Y = (ay * tCubed) + (by * tSquared) + (cy * t) + (points[0].Y);

            return result;
        }
    }
}
