/*
 * Holds the dialog's smaller handlers and helpers: closing the dialog, walking spline data of a
 * selected sketch, copying COM arrays into typed arrays, splitting a double's bits into two
 * integers, and rounding numeric lines of the DXF text. AdjDecimal works on dxfFiles after the
 * entity lines are inserted and uses RoundVal from SetNumberPosition.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;


namespace BRIVIMEX.ES.SWAT.SuitableDXF
{
    partial class SuitableDXFDialog : PropertyPageForm
    {
        private void btnEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Works on the first selected object of the active document, which must be a sketch
            // feature; each missing piece ends the handler without a message.
            ModelDoc2 swModel = swApp.ActiveDoc;
            if (swModel == null) return;
            SelectionMgr swSelMgr = swModel.SelectionManager;
            Feature swFeat = swSelMgr.GetSelectedObject5(1) as Feature;
            if (swFeat == null) return;
            Sketch swSketch = swFeat.GetSpecificFeature2() as Sketch;
            if (swSketch == null) return;

            double[] splineArray = null;
            double X_coordinate = 0, Y_coordinate = 0;
            int startIndex_X = 0, lenght_X = 0;
            int lenght_Y = 0;
            int secondDegree_Index = 0;

            double inTanX = 0, outTanX = 0;

            double outTanY = 0;

            int utilValX = 0, utilValY = 0;
            int lowOutTanX = 0, utilOutTanX = 0, lowOutTanY = 0, utilOutTanY = 0, lowInTanX = 0, utilInTanX = 0;

            object splineParams = swSketch.GetSplineParams2();
            if (splineParams == null) return;
            ConvertObjectToList(splineParams, ref splineArray);

            for (int i = 0; i < splineArray.Length; i++)
            {
                startIndex_X = i;

                X_coordinate = splineArray[startIndex_X];
                i++;
                Y_coordinate = splineArray[startIndex_X + 1];
                i++;

                // Each of the two leading doubles carries two 32-bit integers. The lower halves
                // give lenght_X and lenght_Y, and the upper half of the Y value picks how
                // secondDegree_Index is formed: with utilValY 1 and lenght_Y 4 it is 5, otherwise
                // lenght_Y + lenght_X.
                ExtractFields(X_coordinate, ref lenght_X, ref utilValX);
                ExtractFields(Y_coordinate, ref lenght_Y, ref utilValY);
                if (utilValY == 1)
                {
                    secondDegree_Index = lenght_Y + 1;
                }
                else
                {
                    secondDegree_Index = lenght_Y + lenght_X;
                }
                for (int j = (2 + startIndex_X); j <= ((2 + startIndex_X) + (lenght_Y * lenght_X) - 3); j = (j + lenght_X))
                {
                    var arrayText = "  CtrlPt[" + j + "] = (" + (splineArray[j] * 1000).ToString() + ", " + (splineArray[j + 1] * 1000).ToString() + ", " + (splineArray[i + 2] * 1000).ToString() + ") mm";
                    i = i + lenght_X;
                }
                for (int k = ((2 + startIndex_X) + (lenght_Y * lenght_X)); k <= ((2 + startIndex_X) + (lenght_Y * lenght_X) + secondDegree_Index) - 1; k++)
                {
                    i = i + 1;
                }
                outTanX = splineArray[((2 + startIndex_X) + secondDegree_Index + (lenght_Y * lenght_X))];
                i = i + 1;
                outTanY = splineArray[((2 + startIndex_X) + secondDegree_Index + (lenght_Y * lenght_X)) + 1];
                i = i + 1;
                inTanX = splineArray[((2 + startIndex_X) + secondDegree_Index + (lenght_Y * lenght_X)) + 2];
                i = i + 1;

                ExtractFields(outTanX, ref lowOutTanX, ref utilOutTanX);
                ExtractFields(outTanY, ref lowOutTanY, ref utilOutTanY);
                ExtractFields(inTanX, ref lowInTanX, ref utilInTanX);
                i = i + 1;
            }
            SketchSegment[] segment = null;
            ConvertObjectToList(swSketch.GetSketchSegments(), ref segment);

            foreach (SketchSegment swSkSegment in segment)
            {
                if (swSkSegment.GetType() == (int)swSketchSegments_e.swSketchSPLINE)
                {
                    SketchSpline skSketchSpline = (SketchSpline)swSkSegment;
                    SketchPoint[] skSketchPoint = null;
                    ConvertObjectToList(skSketchSpline.GetPoints2(), ref skSketchPoint);
                    for (int i = 0; i < skSketchPoint.Length; i++)
                    {
                    }
                }
            }
        }
        private void ConvertObjectToList<T>(Object oVal, ref T[] resultVal)
        {
            // Casts the COM result to Array and copies it into a new T[]. An element that cannot
            // be stored as T makes Array.Copy throw, and a null argument fails at arrayVal.Length.
            var arrayVal = (Array)oVal;
            resultVal = new T[arrayVal.Length];
            Array.Copy(arrayVal, resultVal, arrayVal.Length);
        }

        private void ExtractFields(double dValue, ref int iLower, ref int iUpper)
        {
            // Reinterprets the 8 bytes of the double as two Int32 values, bytes 0–3 and bytes 4–7
            // in the machine's byte order. On a little-endian machine, bits 0x0000000300000002
            // give iLower 2 and iUpper 3.
            var doubleBytes = BitConverter.GetBytes(dValue);

            iLower = BitConverter.ToInt32(doubleBytes, 0);
            iUpper = BitConverter.ToInt32(doubleBytes, 4);
        }

        //少数点丸め
        public void AdjDecimal()
        {
            // From the ENTITIES line to the end of dxfFiles, replaces each line that parses as an
            // invariant-culture number and has a dot after its first character with that value
            // rounded to RoundVal places. For example, 12.3456 with RoundVal 2 becomes 12.35.
            int trigger = 0;

            double val = 0;

            for (int i = 0; i < dxfFiles.Count; i++)
            {
                if (dxfFiles[i].ToString() == "ENTITIES")
                {

                    trigger = 1;
                }

                if (trigger == 1)
                {
                    
                    if (double.TryParse(dxfFiles[i].ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out val) == true)
                    {
                        // IndexOf > 0 leaves group codes and hexadecimal handles untouched, even
                        // ones such as 1E5 that parse as numbers, and also a value starting with
                        // the dot, such as .5.
                        if (dxfFiles[i].ToString().IndexOf(".") > 0)
                        {
                            dxfFiles[i] = (Math.Round(Double.Parse(dxfFiles[i].ToString(), CultureInfo.InvariantCulture), RoundVal));
                        }
                    }
                }
            }
        }
    }
}
