/*
 * Parses a flat array of doubles into two-value segments, then drops null and IsDot entries. The
 * array is read as a sequence of typed records, each ending in a run of three-value points. The
 * segments are stored in LstData, which the indexer reads and replaces in place. SetData must run
 * before GetBox, which scans every segment's ST and EN coordinates to fill the four Gdi bounds
 * fields. The out overload of GetBox recomputes the bounds and copies them out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.ExtractOutline
{
    class PolyView
    {
        /// <summary>
        /// Filled only by SetData, which clears it first; it holds one entry per pair of
        /// consecutive points within a record.
        /// </summary>
        public List<PolyLine> LstData = new List<PolyLine>();
        
        /// <summary>
        /// These are sentinels, so an empty LstData leaves each minimum above its maximum after
        /// GetBox.
        /// </summary>
        public double GdiMinXX = double.MaxValue;
        public double GdiMinYY = double.MaxValue;
        public double GdiMaxXX = double.MinValue;
        public double GdiMaxYY = double.MinValue;

        /// <summary>
        /// The values match the type code at the start of each record; NONE and any code outside 0
        /// to 3 make SetData return false.
        /// </summary>
        public enum enmPolyLinesAndCurves
        {
            NONE = -1,
            Polylines = 0,
            ArcsOrCircles = 1,
            Ellipses = 2,
            Splines = 3
        }



        public PolyView()
        {
        }

        public PolyLine this[int intPos]
        {
            get { return LstData[intPos]; }
            set { LstData[intPos] = value; }
        }

        
        /// <summary>
        /// Walks dblArray record by record with i on each record's type code, and intLineCount caps
        /// how many records are read. Because j is checked only after a record is parsed, a cap of
        /// zero or less still reads one record. An unknown type code returns false without calling
        /// RemoveDust, so any segments already added stay in LstData.
        /// </summary>
        public bool SetData(double[] dblArray, int intLineCount)
        {
            LstData.Clear();
            int i = 0;
            int j = 0;

            while (i < dblArray.Length)
            {
                enmPolyLinesAndCurves enmType = (enmPolyLinesAndCurves)dblArray[i];
                switch (enmType)
                {
                    case enmPolyLinesAndCurves.Polylines:
                        j++;

                        // Skips the type code and seven more values to land on the point count.
                        i += 8;
                        double dblPointCount = dblArray[i++];
                        
                        // Moves i past the first triple so that i-3 addresses the previous triple.
                        // With a count of 3, segments go p0 to p1 and then p1 to p2, leaving i
                        // just past p2. A count of 0 or 1 adds no segment.
                        if (dblPointCount > 0)
                            i += 3;
                        
                        for (int n = 1; n < dblPointCount; n++)
                        {
                            // Only the first two values of each triple are passed on; the third is
                            // skipped.
                            LstData.Add(new PolyLine(dblArray[i - 3], dblArray[i - 2],
                                                     dblArray[i + 0], dblArray[i + 1]));
                            i += 3;
                        }
                        break;

                    case enmPolyLinesAndCurves.ArcsOrCircles:
                        j++;

                        // Same walk as the polyline case, with a header of the type code and
                        // nineteen more values.
                        i += 20;
                        double dblPointCount1 = dblArray[i++];

                        if (dblPointCount1 > 0)
                            i += 3;

                        for (int n = 1; n < dblPointCount1; n++)
                        {
                            LstData.Add(new PolyLine(dblArray[i - 3], dblArray[i - 2],
                                                     dblArray[i + 0], dblArray[i + 1]));
                            i += 3;
                        }
                        break;

                    case enmPolyLinesAndCurves.Ellipses:
                        j++;

                        // Same walk again, with a header of the type code and twenty-four more
                        // values.
                        i += 25;
                        double dblPointCount2 = dblArray[i++];

                        if (dblPointCount2 > 0)
                            i += 3;
                        
                        for (int n = 1; n < dblPointCount2; n++)
                        {
                            LstData.Add(new PolyLine(dblArray[i - 3], dblArray[i - 2],
                                                     dblArray[i + 0], dblArray[i + 1]));
                            i += 3;
                        }
                        break;

                    case enmPolyLinesAndCurves.Splines:
                        j++;

                        // Skips the type code and three values, then reads the degree, knot count
                        // and a point count. It jumps over knot count times degree, plus that
                        // point count, plus six values, reaching the second point count that
                        // drives the segments. For example, degree 3 with 8 knots and 5 points
                        // skips 35 values.
                        i += 4;
                        double dblDegree = dblArray[i++];
                        double dblNumKnot = dblArray[i++];
                        double dblPointCount3 = dblArray[i++];
                        i += (int)(dblNumKnot * dblDegree + dblPointCount3 + 6);
                        double dblPointCount3a = dblArray[i++];

                        if (dblPointCount3a > 0)
                            i += 3;

                        for (int n = 1; n < dblPointCount3a; n++)
                        {
                            LstData.Add(new PolyLine(dblArray[i - 3], dblArray[i - 2],
                                                     dblArray[i + 0], dblArray[i + 1]));
                            i += 3;
                        }
                        break;

                    default:
                        return false;
                }

                if (j >= intLineCount) break;
            }

            RemoveDust();
            return true;
        }

        public void GetBox()
        {
            // Resetting first keeps repeated calls from carrying stale extents from an earlier
            // LstData.
            GdiMinXX = Double.MaxValue;
            GdiMinYY = Double.MaxValue;
            GdiMaxXX = Double.MinValue;
            GdiMaxYY = Double.MinValue;

            foreach (PolyLine temp in LstData)
            {
                if (temp.ST._xx < GdiMinXX) GdiMinXX = temp.ST._xx;
                if (temp.ST._xx > GdiMaxXX) GdiMaxXX = temp.ST._xx;
                if (temp.EN._xx < GdiMinXX) GdiMinXX = temp.EN._xx;
                if (temp.EN._xx > GdiMaxXX) GdiMaxXX = temp.EN._xx;

                if (temp.ST._yy < GdiMinYY) GdiMinYY = temp.ST._yy;
                if (temp.ST._yy > GdiMaxYY) GdiMaxYY = temp.ST._yy;
                if (temp.EN._yy < GdiMinYY) GdiMinYY = temp.EN._yy;
                if (temp.EN._yy > GdiMaxYY) GdiMaxYY = temp.EN._yy;
            }
        }

        public void GetBox(out double minimumXX, out double minimumYY,
                           out double maximumXX, out double maximumYY)
        {
            GetBox();

            minimumXX = GdiMinXX;
            minimumYY = GdiMinYY;
            maximumXX = GdiMaxXX;
            maximumYY = GdiMaxYY;
        }

        public void RemoveDust()
        {
            // RemoveAt shifts the next entry into slot i, so i and n both step back to recheck
            // that slot and stay within the shorter list.
            for (int n = LstData.Count, i = 0; i < n; i++)
                if ((LstData[i] == null) || LstData[i].IsDot)
                {
                    LstData.RemoveAt(i);
                    i--;
                    n--;
                }
        }
    }
}
