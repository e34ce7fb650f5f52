using SldWorks = SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.Convert2Dto3D
{
    partial class DrawSketchSegment
    {
        #region " METHODS "

        /// <summary>
        /// Draws an ellipse (or a partial ellipse) Sketch Segment on target Relative Sketch.
        /// Every point is shifted by BasePt, as in DrawLine.
        /// </summary>
        private SldWorks.SketchSegment DrawEllipse()
        {
            SldWorks.SketchEllipse feature = this.swSktchSgmnt as SldWorks.SketchEllipse;
            double[] center = Relative(feature.GetCenterPoint2());
            double[] major = Relative(feature.GetMajorPoint2());
            double[] minor = Relative(feature.GetMinorPoint2());
            double[] start = Relative(feature.GetStartPoint2());
            double[] end = Relative(feature.GetEndPoint2());

            SldWorks.SketchSegment sketchSegment = null;

            // A closed ellipse has the same start and end point.
            if (NearlyEqual(start[0], end[0]) && NearlyEqual(start[1], end[1]) && NearlyEqual(start[2], end[2]))
            {
                sketchSegment = this.swModel.SketchManager.CreateEllipse(center[0], center[1], center[2]
                                                                       , major[0], major[1], major[2]
                                                                       , minor[0], minor[1], minor[2]) as SldWorks.SketchSegment;
            }
            else
            {
                sketchSegment = this.swModel.SketchManager.CreateEllipticalArc(center[0], center[1], center[2]
                                                                             , major[0], major[1], major[2]
                                                                             , minor[0], minor[1], minor[2]
                                                                             , start[0], start[1], start[2]
                                                                             , end[0], end[1], end[2], 1) as SldWorks.SketchSegment;
            }

            if (sketchSegment != null)
                ((SldWorks.Sketch)sketchSegment.GetSketch()).MergePoints(DrawSketchSegment.MARGE_DISTANCE);

            return sketchSegment;
        }

        /// <summary>
        /// Draws a parabola Sketch Segment on target Relative Sketch.
        /// Every point is shifted by BasePt, as in DrawLine.
        /// </summary>
        private SldWorks.SketchSegment DrawParabola()
        {
            SldWorks.SketchParabola feature = this.swSktchSgmnt as SldWorks.SketchParabola;
            double[] focal = Relative(feature.GetFocalPoint2());
            double[] apex = Relative(feature.GetApexPoint2());
            double[] start = Relative(feature.GetStartPoint2());
            double[] end = Relative(feature.GetEndPoint2());

            SldWorks.SketchSegment sketchSegment
                = this.swModel.SketchManager.CreateParabola(focal[0], focal[1], focal[2]
                                                          , apex[0], apex[1], apex[2]
                                                          , start[0], start[1], start[2]
                                                          , end[0], end[1], end[2]) as SldWorks.SketchSegment;

            if (sketchSegment != null)
                ((SldWorks.Sketch)sketchSegment.GetSketch()).MergePoints(DrawSketchSegment.MARGE_DISTANCE);

            return sketchSegment;
        }

        /// <summary>
        /// Sketch point coordinates shifted by BasePt.
        /// </summary>
        private double[] Relative(object point)
        {
            SldWorks.SketchPoint swPt = point as SldWorks.SketchPoint;
            return new double[] { swPt.X - this.BasePt[0], swPt.Y - this.BasePt[1], swPt.Z - this.BasePt[2] };
        }

        #endregion
    }
}
