using System;
using System.Linq;
using SolidWorks.Interop.swconst;
using SldWorks = SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.Convert2Dto3D
{
    partial class DrawSketchSegment
    {
        /// <summary>
        /// This is the tolerance in model units used when merging coincident sketch points after
        /// each segment is drawn.
        /// </summary>
        private const double MARGE_DISTANCE = 0.00000001; // 1E-08

        #region " PROPERTIES / FIELDS "

        SldWorks.ModelDoc2 swModel = null;
        double[] BasePt = null;
        SldWorks.SketchSegment swSktchSgmnt = null;

        double detailingObjectToDimOffset;

        #endregion

        #region " CONSTRUCTORS "

        public DrawSketchSegment() { }

        public DrawSketchSegment(SldWorks.ModelDoc2 _swModel, SldWorks.SketchPoint _swBasePt, SldWorks.SketchSegment _swSktchSgmnt)
        {
            this.swModel = _swModel;
            // The base point is copied as values, so moving the sketch point later does not change
            // the offset used here.
            this.BasePt = new double[3];
            BasePt[0] = _swBasePt.X;
            BasePt[1] = _swBasePt.Y;
            BasePt[2] = _swBasePt.Z;
            this.swSktchSgmnt = _swSktchSgmnt;

            // The offset is read once at construction. A later change to the document preference
            // does not affect this instance.
            detailingObjectToDimOffset = swModel.GetUserPreferenceDoubleValue((int)swUserPreferenceDoubleValue_e.swDetailingObjectToDimOffset);
        }
        public DrawSketchSegment(SldWorks.ModelDoc2 _swModel, double[] _BasePt, SldWorks.SketchSegment _swSktchSgmnt)
        {
            this.swModel = _swModel;
            // The array is stored by reference, so changes the caller makes to it later alter
            // every later Draw.
            this.BasePt = _BasePt;
            this.swSktchSgmnt = _swSktchSgmnt;

            detailingObjectToDimOffset = swModel.GetUserPreferenceDoubleValue((int)swUserPreferenceDoubleValue_e.swDetailingObjectToDimOffset);
        }

        #endregion

        #region " METHODS "

        /// <summary>
        /// Draw Sketch Segment on target Sketch
        /// </summary>
        public SldWorks.SketchSegment Draw()
        {
            SldWorks.SketchSegment sketchSegment = null;

            // Only lines and arcs or circles receive automatic dimensions. Ellipses and parabolas
            // are drawn without them, and any other type shows a warning and returns null.
            switch (this.swSktchSgmnt.GetType())
            {
                case (int)swSketchSegments_e.swSketchLINE:
                    sketchSegment = DrawLine();
                    AddDimension2Line(sketchSegment);
                    break;
                case (int)swSketchSegments_e.swSketchARC:
                    sketchSegment = DrawArc();
                    AddDimension2Arc(sketchSegment);
                    break;
                case (int)swSketchSegments_e.swSketchELLIPSE:
                    sketchSegment = DrawEllipse();
                    break;
                case (int)swSketchSegments_e.swSketchPARABOLA:
                    sketchSegment = DrawParabola();
                    break;
                default: // swSketchSPLINE case include here
                    Message.ShowWarningMessage(Convert2Dto3D.APP_NAME, Properties.Resources.MSG_024);
                    break;
            }

            return sketchSegment;
        }

        /// <summary>
        /// Draws a line Sketch Segment on target Relative Sketch.
        ///
        /// this.swSktchSgmnt object is in relation to the boot source.
        /// Therefore, the coordinate changes from existing Sketch segment
        /// should be considered as the base of 2-folding after sketches 
        /// are created based on the reference coordinate system
        /// </summary>
        private SldWorks.SketchSegment DrawLine()
        {
            SldWorks.SketchLine feature = this.swSktchSgmnt as SldWorks.SketchLine;
            SldWorks.SketchPoint swPtStart = feature.GetStartPoint2() as SldWorks.SketchPoint;
            SldWorks.SketchPoint swPtEnd = feature.GetEndPoint2() as SldWorks.SketchPoint;

            // Every coordinate is shifted by BasePt, so the base point becomes the origin of the
            // target sketch.
            SldWorks.SketchSegment sketchSegment
                = this.swModel.CreateLine2(swPtStart.X - this.BasePt[0], swPtStart.Y - this.BasePt[1], swPtStart.Z - this.BasePt[2]
                                         , swPtEnd.X - this.BasePt[0], swPtEnd.Y - this.BasePt[1], swPtEnd.Z - this.BasePt[2]) as SldWorks.SketchSegment;
            // Endpoints within MARGE_DISTANCE of existing sketch points are merged, so the new
            // line joins coincident geometry instead of leaving duplicate points.
            if (sketchSegment != null)
                ((SldWorks.Sketch)sketchSegment.GetSketch()).MergePoints(DrawSketchSegment.MARGE_DISTANCE);

            return sketchSegment;
        }

        /// <summary>
        /// Draws a arc Sketch Segment on target Relative Sketch.
        ///
        /// this.swSktchSgmnt object is in relation to the boot source.
        /// Therefore, the coordinate changes from existing Sketch segment
        /// should be considered as the base of 2-folding after sketches 
        /// are created based on the reference coordinate system.
        ///
        /// This method should be run after identifying Sketch Segment as swSketchARC
        /// </summary>
        private SldWorks.SketchSegment DrawArc()
        {
            SldWorks.SketchArc feature = this.swSktchSgmnt as SldWorks.SketchArc;
            SldWorks.SketchPoint swPtStart = feature.GetStartPoint2() as SldWorks.SketchPoint;
            SldWorks.SketchPoint swPtEnd = feature.GetEndPoint2() as SldWorks.SketchPoint;
            SldWorks.SketchPoint swPtCenter = feature.GetCenterPoint2() as SldWorks.SketchPoint;

            SldWorks.SketchSegment sketchSegment = null;

            // For a full circle the start point lies on the rim, so it supplies the radius for
            // CreateCircle2. The end point is not used here.
            if (feature.IsCircle() == 1)
            {
                sketchSegment
                    = this.swModel.CreateCircle2(swPtCenter.X - this.BasePt[0], swPtCenter.Y - this.BasePt[1], swPtCenter.Z - this.BasePt[2]
                                              , swPtStart.X  - this.BasePt[0], swPtStart.Y  - this.BasePt[1], swPtStart.Z  - this.BasePt[2]) as SldWorks.SketchSegment;
            }
            else  // There is no paremeters of end control point(2015/06/17).
            {
                sketchSegment
                    = this.swModel.CreateArc2(swPtCenter.X - this.BasePt[0], swPtCenter.Y - this.BasePt[1], swPtCenter.Z - this.BasePt[2]
                                            , swPtStart.X  - this.BasePt[0], swPtStart.Y  - this.BasePt[1], swPtStart.Z  - this.BasePt[2]
                                            , swPtEnd.X    - this.BasePt[0], swPtEnd.Y    - this.BasePt[1], swPtEnd.Z    - this.BasePt[2]
                                            , (short)feature.GetRotationDir()) as SldWorks.SketchSegment;

            }

            if (sketchSegment != null)
                ((SldWorks.Sketch)sketchSegment.GetSketch()).MergePoints(DrawSketchSegment.MARGE_DISTANCE);

            return sketchSegment;
        }

        /// <summary>
        /// Add dimension to Line Sketch Entity.
        ///
        /// * When Line entity is Horizontal,
        ///    y dimension is added.
        /// * When Line entity is vertical,
        ///    x dimension is added.
        /// </summary>
        /// <param name="swSktchSgmnt"></param>
        private void AddDimension2Line(SldWorks.SketchSegment swSktchSgmnt)
        {
            if (swSktchSgmnt == null) return;

            SldWorks.SketchLine line = swSktchSgmnt as SldWorks.SketchLine;
            SldWorks.SketchPoint start = line.GetStartPoint2() as SldWorks.SketchPoint;
            SldWorks.SketchPoint end = line.GetEndPoint2() as SldWorks.SketchPoint;

            var relations = (object[])start.GetRelations();

            if (relations != null)
            {
                for (int i = 0; i < relations.Length; i++)
                {
                    var relation = (SldWorks.SketchRelation)relations[i];

                    // Only distance relations on the start point are inspected. A line whose
                    // length is held some other way still receives a new dimension.
                    if (relation.GetRelationType() == (int)swConstraintType_e.swConstraintType_DISTANCE)
                    {
                        // Check Start-Point is equals to a other Line's End-Point
                        var targets = (object[])relation.GetEntities();
                        var targetTypes = (int[])relation.GetEntitiesType();

                        for (int s = 0; s < targets.Length; s++)
                        {
                            if (targetTypes[s] == (int)swSketchRelationEntityTypes_e.swSketchRelationEntityType_Point)
                            {
                                SldWorks.SketchPoint target = targets[s] as SldWorks.SketchPoint;

                                // Only X and Y are compared. A distance relation from the start
                                // point to a point at this line's own end means the length is
                                // already driven, so no second dimension is added.
                                if (NearlyEqual(target.X, end.X) && NearlyEqual(target.Y, end.Y))
                                    return; // "Break" is not applicable on this case because it's nested 2nd Loop on "for" statement
                            }
                        }
                    }
                }
            }

            // Create axis lines for use in multi-dimenstion
            double line_x = Math.Abs((start.X - end.X) / 2);
            double line_y = Math.Abs((start.Y - end.Y) / 2);

            // 2D drawing X-Offset
            double draw2dOffsetX = 0.0;

            // A vertical line has no X extent, so the dimension text is placed to the right of the
            // line by the detailing offset.
            if (line_x == 0)
            {
                draw2dOffsetX = start.X + this.detailingObjectToDimOffset;
            }
            else
            {
                if (start.X > end.X) { draw2dOffsetX = end.X + line_x; }
                else { draw2dOffsetX = start.X + line_x; }

                if (line_y != 0)
                {
                    // For a sloped line the text point is pushed off the midpoint along the normal
                    // by the detailing offset. Example: Angle = PI/4 and offset 0.01 adds about
                    // 0.00707 to X.
                    draw2dOffsetX = draw2dOffsetX + (Math.Sin(System.Math.PI - line.Angle) * this.detailingObjectToDimOffset);
                }
            }

            // 2D drawing Y-Offset
            double draw2dOffsetY = 0.0;

            // A horizontal line has no Y extent, so the dimension text is placed above the line by
            // the detailing offset.
            if (line_y == 0)
            {
                draw2dOffsetY = start.Y + this.detailingObjectToDimOffset;
            }
            else
            {
                if (start.Y > end.Y) { draw2dOffsetY = end.Y + line_y; }
                else { draw2dOffsetY = start.Y + line_y; }

                if (line_x != 0)
                {
                    // This is the Y part of the same normal push. Cos(PI - Angle) is negative for
                    // 0 < Angle < PI/2, so the point moves down while X moves right.
                    draw2dOffsetY = draw2dOffsetY + (Math.Cos(System.Math.PI - line.Angle) * this.detailingObjectToDimOffset);
                }
            }

            // AddDimension2 dimensions the current selection, so the new segment must be the only
            // selected item, which the false append flag ensures.
            swSktchSgmnt.Select4(false, null);
            swModel.AddDimension2(draw2dOffsetX, draw2dOffsetY, 0.0);
        }

        /// <summary>
        /// Add dimension to Arc Sketch Entity.
        /// </summary>
        /// <param name="swSktchSgmnt"></param>
        private void AddDimension2Arc(SldWorks.SketchSegment swSktchSgmnt)
        {
            if (swSktchSgmnt == null) return;

            SldWorks.SketchArc arc = swSktchSgmnt as SldWorks.SketchArc;
            var relations = (object[])swSktchSgmnt.GetRelations();

            if (relations != null)
            {
                for (int i = 0; i < relations.Length; i++)
                {
                    var relation = (SldWorks.SketchRelation)relations[i];

                    // Any existing diameter relation on a circle, or radius relation on an arc,
                    // means its size is already driven, so no duplicate dimension is added.
                    if (arc.IsCircle() == 1
                        && relation.GetRelationType() == (int)swConstraintType_e.swConstraintType_DIAMETER)
                        return;

                    if (arc.IsCircle() != 1
                        && relation.GetRelationType() == (int)swConstraintType_e.swConstraintType_RADIUS)
                        return;
                }
            }

            if (arc.IsCircle() == 1)
            {
                SldWorks.SketchPoint center = arc.GetCenterPoint2() as SldWorks.SketchPoint;

                swSktchSgmnt.Select4(false, null);
                // The diameter text is placed at the circle center. The selected circle decides
                // what is dimensioned.
                swModel.AddDiameterDimension2(center.X, center.Y, 0.0);
            }
            else
            {
                SldWorks.SketchPoint start = arc.GetStartPoint2() as SldWorks.SketchPoint;
                SldWorks.SketchPoint end = arc.GetEndPoint2() as SldWorks.SketchPoint;
                SldWorks.SketchPoint center = arc.GetCenterPoint2() as SldWorks.SketchPoint;

                var midpointX = end.X + ((start.X - end.X) / 2.0);
                var midpointY = end.Y + ((start.Y - end.Y) / 2.0);

                // calculate the vector from Mid-Point to center point
                var vectorX = midpointX - center.X;
                var vectorY = midpointY - center.Y;

                // calculate the vector scale
                var vectorScale = Math.Sqrt((vectorX * vectorX) + (vectorY * vectorY));

                // For a half circle the chord midpoint is the center, so the chord normal on the
                // side the arc turns to is used instead.
                if (vectorScale == 0)
                {
                    var turn = arc.GetRotationDir() < 0 ? -1.0 : 1.0;
                    vectorX = -(start.Y - end.Y) * turn;
                    vectorY = (start.X - end.X) * turn;
                    vectorScale = Math.Sqrt((vectorX * vectorX) + (vectorY * vectorY));
                }

                // Newly creates a relative offset to record the offset origin
                var radius = arc.GetRadius() + this.detailingObjectToDimOffset;

                // meeting vector part calculated
                var vectorOffsetX = (vectorX / vectorScale) * radius;
                var vectorOffsetY = (vectorY / vectorScale) * radius;

                // Calculate new 2D Drawing View offset
                var draw2dOffsetX = center.X + vectorOffsetX;
                var draw2dOffsetY = center.Y + vectorOffsetY;

                swSktchSgmnt.Select4(false, null);

                swModel.AddRadialDimension2(draw2dOffsetX, draw2dOffsetY, 0.0);
            }
        }

        private bool NearlyEqual(double val1, double val2)
        {
            // Both values are rounded to 8 decimals through culture-formatted text, so equality
            // holds when they match to 1E-08. "N8" inserts group separators, which double.Parse
            // accepts under the same current culture.
            double v1 = double.Parse(val1.ToString("N8"));
            double v2 = double.Parse(val2.ToString("N8"));

            if (v1 == v2) return true;
            return false;
        }

        #endregion

        #region " ACCESSOR "

        public SldWorks.ModelDoc2 ModelDoc
        {
            get { return this.swModel; }
            set { this.swModel = value; }
        }

        /// <summary>
        /// Base Point (X, Y, Z)
        /// </summary>
        public double[] BasePoint
        {
            get { return this.BasePt; }
            set { this.BasePt = value; }
        }

        /// <summary>
        /// sketchSegment to be redrawed
        /// </summary>
        public SldWorks.SketchSegment SketchSegment
        {
            get { return this.swSktchSgmnt; }
            set { this.swSktchSgmnt = value; }
        }

        #endregion
    }
}
