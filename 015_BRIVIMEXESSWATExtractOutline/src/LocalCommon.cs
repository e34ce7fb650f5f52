/*
 * Static geometry helpers for PolyLine and PolyPoint: intersections, turn angles, distances and
 * tolerance tests. GetCrossPoint picks a path from the IsSuihei and IsSuicyoku flags of both
 * lines. Every path that computes a point ends in GetCrossPointOnLine, which rejects non-finite
 * results and range-checks the point. Every range check goes through InRange, which truncates the
 * tested value to 8 decimals and widens the range by capacity only when capacity is nonzero.
 */
using System;

namespace BRIVIMEX.ES.SWAT.ExtractOutline
{
    internal static class LocalCommon
    {

        /// <summary>
        /// Parallel horizontal or vertical pairs return an endpoint of lineA that falls inside
        /// lineB's span, not a true crossing; differing coordinates mean no shared point.
        /// By default both lines are bounded and no tolerance is given.
        /// </summary>
        public static PolyPoint GetCrossPoint(PolyLine lineA, PolyLine lineB, bool isSegment = true, double capacity = 0)
        {
            if (lineA.IsSuihei && lineB.IsSuihei)
            {
                // Coordinates are compared exactly here; capacity only widens the span test below.
                if (lineA.ST._yy != lineB.ST._yy)
                {
                    return null;
                }
                if (InRange(lineA.ST._xx, lineB.ST._xx, lineB.EN._xx, capacity))
                {
                    // Returns lineA's own point object, not a new PolyPoint.
                    return lineA.ST;
                }
                if (InRange(lineA.EN._xx, lineB.ST._xx, lineB.EN._xx, capacity))
                {
                    return lineA.EN;
                }
                return null;
            }
            if (lineA.IsSuicyoku && lineB.IsSuicyoku)
            {
                if (lineA.ST._xx != lineB.ST._xx)
                {
                    return null;
                }
                if (InRange(lineA.ST._yy, lineB.ST._yy, lineB.EN._yy, capacity))
                {
                    return lineA.ST;
                }
                if (InRange(lineA.EN._yy, lineB.ST._yy, lineB.EN._yy, capacity))
                {
                    return lineA.EN;
                }
                return null;
            }
            else if (lineA.IsSuicyoku && lineB.IsSuihei)
            {
                // The point takes its _xx from lineA and its _yy from lineB, and lineA is passed
                // as baseLine.
                return GetCrossPointOnLine(lineA.ST._xx, lineB.ST._yy, lineA, lineB, isSegment, capacity);
            }
            else if (lineA.IsSuihei && lineB.IsSuicyoku)
            {
                return GetCrossPointOnLine(lineB.ST._xx, lineA.ST._yy, lineB, lineA, isSegment, capacity);
            }
            else if (lineA.IsSuicyoku)
            {
                // Only lineA is IsSuicyoku, so lineB is passed first and evaluated at
                // lineA.ST._xx.
                return GetCrossPointSuicyoku(lineB, lineA, isSegment, capacity);
            }
            else if (lineB.IsSuicyoku)
            {
                return GetCrossPointSuicyoku(lineA, lineB, isSegment, capacity);
            }
            else if (lineA.IsSuihei)
            {
                return GetCrossPointSuihei(lineB, lineA, isSegment, capacity);
            }
            else if (lineB.IsSuihei)
            {
                return GetCrossPointSuihei(lineA, lineB, isSegment, capacity);
            }
            else
            {
                // Slope-intercept form: y = a·x + c for lineA and slope b for lineB. For example,
                // A (0,0)-(2,2) gives a=1, c=0, and B (0,2)-(2,0) gives b=-1 with intercept 2, so
                // xx=(2-0)/(1+1)=1 and yy=1. Equal slopes make a-b zero, which yields Infinity or
                // NaN.
                double a = (lineA.ST._yy - lineA.EN._yy) / (lineA.ST._xx - lineA.EN._xx);
                double b = (lineB.ST._yy - lineB.EN._yy) / (lineB.ST._xx - lineB.EN._xx);
                double c = ((lineA.ST._xx * lineA.EN._yy - lineA.ST._yy * lineA.EN._xx) / (lineA.ST._xx - lineA.EN._xx));
                double xx = (((lineB.ST._xx * lineB.EN._yy - lineB.ST._yy * lineB.EN._xx) / (lineB.ST._xx - lineB.EN._xx) - c) / (a - b));
                double yy = (a * xx + c);
                return GetCrossPointOnLine(xx, yy, lineA, lineB, isSegment, capacity);
            }
        }

        public static PolyPoint GetCrossPointSuicyoku(PolyLine line, PolyLine lineXX, bool isSegment, double capacity)
        {
            double gradient = (line.ST._yy - line.EN._yy) / (line.ST._xx - line.EN._xx);
            double crossYY = (line.ST._yy - gradient * line.ST._xx);
            // Evaluates line's equation y = gradient·x + crossYY at lineXX.ST._xx.
            return GetCrossPointOnLine(lineXX.ST._xx, (gradient * lineXX.ST._xx + crossYY), line, lineXX, isSegment, capacity);
        }

        public static PolyPoint GetCrossPointSuihei(PolyLine line, PolyLine lineYY, bool isSegment, double capacity)
        {
            // Treats x as a function of y, x = gradient·y + crossXX, then evaluates it at
            // lineYY.ST._yy.
            double gradient = (line.ST._xx - line.EN._xx) / (line.ST._yy - line.EN._yy);
            double crossXX = (line.ST._xx - gradient * line.ST._yy);
            return GetCrossPointOnLine(gradient * lineYY.ST._yy + crossXX, lineYY.ST._yy, line, lineYY, isSegment, capacity);
        }


        public static PolyPoint GetCrossPointOnLine(double crossXX, double crossYY, PolyLine baseLine, PolyLine checkLine, bool isSegment, double capacity)
        {
            // Catches the zero-denominator results from the slope formulas, such as parallel
            // sloped lines.
            if (Double.IsNaN(crossXX) || Double.IsNaN(crossYY) || Double.IsInfinity(crossXX) || Double.IsInfinity(crossYY))
            {
                return null;
            }
            // With isSegment true the point must lie within both lines' x and y spans; otherwise
            // only baseLine bounds it and checkLine counts as unbounded.
            if (isSegment)
            {
                if (!InRange(crossXX, baseLine.ST._xx, baseLine.EN._xx, capacity)) return null;
                if (!InRange(crossXX, checkLine.ST._xx, checkLine.EN._xx, capacity)) return null;
                if (!InRange(crossYY, baseLine.ST._yy, baseLine.EN._yy, capacity)) return null;
                if (!InRange(crossYY, checkLine.ST._yy, checkLine.EN._yy, capacity)) return null;
            }
            else
            {
                if (!InRange(crossXX, baseLine.ST._xx, baseLine.EN._xx, capacity)) return null;
                if (!InRange(crossYY, baseLine.ST._yy, baseLine.EN._yy, capacity)) return null;
            }
            return new PolyPoint(crossXX, crossYY);
        }

        /// <summary>
        /// Turn from current to next in degrees, 0 to under 360: the angle measured
        /// counter-clockwise from current reversed to next, which starts where current ends.
        /// Going straight on gives 180, a right turn less and a left turn more; doubling back
        /// gives 0.
        /// </summary>
        public static double GetAngle(PolyLine current, PolyLine next)
        {
            // back runs from EN to ST of current and the next vector runs from ST to EN of next.
            // Atan2(cross, dot) gives the signed angle between them. Example: (0,0)-(1,0) then
            // (1,0)-(1,1) gives cross -1 and dot 0, so -90 becomes 270.
            double backXX = current.ST._xx - current.EN._xx;
            double backYY = current.ST._yy - current.EN._yy;
            double nextXX = next.EN._xx - next.ST._xx;
            double nextYY = next.EN._yy - next.ST._yy;
            double deg = System.Math.Atan2(backXX * nextYY - backYY * nextXX, backXX * nextXX + backYY * nextYY) * 180.0 / System.Math.PI;
            return deg < 0 ? deg + 360.0 : deg;
        }

        public static double GetDistance(PolyLine line)
        {
            return GetDistance(line.ST, line.EN);
        }

        public static double GetDistance(PolyPoint pointA, PolyPoint pointB)
        {
            double yy = pointA._yy - pointB._yy;
            double xx = pointA._xx - pointB._xx;
            return System.Math.Sqrt(xx * xx + yy * yy);
        }


        public static bool IsNear(PolyPoint pointA, PolyPoint pointB, double capacity)
        {
            // Equal Token values count as near whatever the coordinates are.
            if (pointA.Token == pointB.Token) return true;
            // The test is strict, so a capacity of 0 never matches on coordinates.
            return InCapacity(pointA._xx, pointB._xx, capacity) && InCapacity(pointA._yy, pointB._yy, capacity);
        }

        public static double Truncate(double value)
        {
            int KETA = 100000000;
            // Multiplies by 1e8, casts toward zero to Int64 and divides back, so 1.234567891
            // becomes 1.23456789 and -0.000000009 becomes 0.
            return (double)((Int64)(value * KETA)) / (double)KETA;
        }

        public static void Swap(ref double valueA, ref double valueB)
        {
            double work = valueA;
            valueA = valueB;
            valueB = work;
        }

        public static bool InRange(double value, double rangeA, double rangeB, double nearCapacity)
        {
            // Only value is truncated, not the bounds: 2.000000005 against the range 0 to 2
            // becomes 2.0 and passes.
            value = Truncate(value);
            if (rangeA > rangeB) Swap(ref rangeA, ref rangeB);
            bool ret = (rangeA <= value && value <= rangeB);
            // The widened test runs only when the exact inclusive test fails, so a capacity of 0
            // leaves the range unchanged.
            if (!ret && !nearCapacity.Equals(0.0))
            {
                ret = (rangeA - nearCapacity <= value && value <= rangeB + nearCapacity);
            }
            return ret;
        }

        public static bool InCapacity(double valueA, double valueB, double capacity)
        {
            return (System.Math.Abs(valueA - valueB) < capacity);
        }
    }
}
