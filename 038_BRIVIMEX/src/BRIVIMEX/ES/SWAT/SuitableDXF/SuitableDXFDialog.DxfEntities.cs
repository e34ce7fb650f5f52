/*
 * Turns drawing-view geometry and visible model edges into line, arc and circle records in sheet
 * millimetres, drops those the drawing's own DXF export already holds, and splices the rest into
 * that export's ENTITIES section. GetViewInfo snapshots each view's outline and sketch segments.
 * getSketchSegInfo and getEntityInfo then fill the line, arc and circle lists through GetLineInfo,
 * GetArcInfo and GetCircleInfo. ReadDxfFile loads the export into dxfFiles, GetOrgDxfInfo parses
 * its entities and the Compare methods remove matching records. isInViewEntity sets entiitesRow,
 * the Write methods insert group-code lines from there, and WriteDxfFile saves dxfFiles.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using BRIVIMEX.ES.SWAT.Common;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;


namespace BRIVIMEX.ES.SWAT.SuitableDXF
{
    partial class SuitableDXFDialog : PropertyPageForm
    {
        //エッジ情報取得
        private void getEntityInfo(ArrayList swEdgeList, Sheet swSheet, double scale)
        {
            // Each edge is converted into a sketch segment of the active view. The one new segment
            // is captured as a line or arc record and then deleted again, so the view's sketch
            // ends up with the segments it started with.
            Entity[] swEdge = (Entity[])swEdgeList.ToArray(typeof(Entity));

            // SetAddToDB(true) makes created sketch geometry go straight into the model database
            // without grid snapping or inferencing, so converted coordinates are not shifted; it
            // is switched back off after the loop.
            swModel.SetAddToDB(true);
            int i = 0;
            object[] swOrgSkSeg = null;

            // The try encloses the whole loop, so the first exception ends processing of all
            // remaining edges without a message; records already added stay in the lists, and
            // SetAddToDB(false) below still runs.
            try
            {
                i++;
                foreach (Entity swEdgeEnt in swEdge)
                {
                    // Clearing first leaves only this edge selected, so SketchUseEdge2 converts a
                    // single edge per pass; null entries in the list are skipped.
                    swModel.ClearSelection2(true);
                    if (swEdgeEnt != null)
                    {
                        if (swEdgeEnt.Select4(true, null))
                        {
                            // SketchUseEdge2(false) converts the selected edge into sketch
                            // geometry in the active sketch; when it returns false the edge
                            // contributes no record.
                            if (swModel.SketchUseEdge2(false))
                            {
                                SolidWorks.Interop.sldworks.View swDrawingView = swDraw.ActiveDrawingView;

                                Sketch swSketch = swDrawingView.GetSketch();

                                // With no sketch on the active view the method returns at once,
                                // and the remaining edges are not processed.
                                if (swSketch == null)
                                {
                                    return;
                                }

                                //ビュー内のスケッチセグメント取得
                                object[] swSkSegments = swSketch.GetSketchSegments();
                                // The list now holds the view's original segments plus the one
                                // just converted; a null array means nothing is recorded for this
                                // edge.
                                if (swSkSegments != null)
                                {
                                    for (int j = 0; j < swSkSegments.Length; j++)
                                    {

                                        SketchSegment swSkSeg = (SketchSegment)swSkSegments[j];
                                        SolidWorks.Interop.sldworks.View swActiveView = swDraw.ActiveDrawingView;
                                        //指定したビューだけの時
                                        for (int k = 0; k < ListViewInfo.Count; k++)
                                        {
                                            // ListViewInfo was filled by GetViewInfo before any
                                            // conversion, so the entry whose name matches the
                                            // active view holds that view's segments as they were.
                                            // If no name matches, swOrgSkSeg keeps its previous
                                            // value, which is null on the first edge.
                                            if (swActiveView.Name == ListViewInfo[k].ViewName)
                                            {
                                                swOrgSkSeg = ListViewInfo[k].swSkSegments;
                                            }
                                        }

                                        // Segments present in the snapshot are skipped, so the
                                        // first segment not in it, the converted edge, is the one
                                        // taken.
                                        if (chkOverLapSkSeg(swSkSeg, swOrgSkSeg) == 1)
                                        {
                                            continue;
                                        }

                                        // Only lines and arcs are recorded, and closed arcs go on
                                        // to GetCircleInfo. A new segment of any other type is
                                        // still selected and deleted below.
                                        if (swSkSeg.GetType() == (int)swSketchSegments_e.swSketchLINE)
                                        {
                                            GetLineInfo(swSkSeg, swDrawingView, scale);
                                        }
                                        else if (swSkSeg.GetType() == (int)swSketchSegments_e.swSketchARC)
                                        {
                                            GetArcInfo(swSkSeg, swDrawingView, scale);
                                        }
                                        // Deleting the converted segment puts the sketch back as
                                        // it was. The break stops after it, so each edge yields at
                                        // most one record, taken from the first new segment.
                                        swModel.ClearSelection2(true);
                                        swSkSeg.Select4(true, null);
                                        swModel.EditDelete();

                                        break;
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch
            {
            }
            // Switches normal sketch entry back on once every edge has been handled or an
            // exception has cut the loop short.
            swModel.SetAddToDB(false);
        }

        //シルエットエッジ情報取得
        private void getSilEdgeInfo(ArrayList swSilEdgeList, Sheet swSheet, double scale)
        {

            // Runs the same capture-and-delete cycle as getEntityInfo for silhouette edges, which
            // are selected through a SelectData object. Unlike getEntityInfo there is no try/catch
            // here, so an exception propagates to the caller.
            object[] swOrgSkSeg = null;

            SelectData swSelData = ((SelectionMgr)swModel.SelectionManager).CreateSelectData();

            SilhouetteEdge[] swSilEdge = (SilhouetteEdge[])swSilEdgeList.ToArray(typeof(SilhouetteEdge));

            swModel.ClearSelection2(true);
            foreach (SilhouetteEdge swSilEdgeEnt in swSilEdge)
            {
                swModel.ClearSelection2(true);
                swSilEdgeEnt.Select(true, swSelData);

                // When conversion fails, GetCurve is called but its result is not kept, so the
                // edge adds no record.
                if (swModel.SketchUseEdge2(false) == false)
                {
                    swSilEdgeEnt.GetCurve();
                }
                else
                {
                    SolidWorks.Interop.sldworks.View swDrawingView = swDraw.ActiveDrawingView;

                    Sketch swSketch = swDrawingView.GetSketch();

                    // Returns without handling the remaining silhouette edges when the active view
                    // has no sketch.
                    if (swSketch == null)
                    {
                        return;
                    }

                    //ビュー内のスケッチセグメント取得
                    object[] swSkSegments = swSketch.GetSketchSegments();
                    foreach (SketchSegment swSkSeg in swSkSegments)
                    {
                        SolidWorks.Interop.sldworks.View swActiveView = swDraw.ActiveDrawingView;

                        //指定したビューだけの時
                        for (int k = 0; k < ListViewInfo.Count; k++)
                        {
                            // Picks the pre-conversion segment snapshot of the active view by its
                            // name, so only the newly converted segment is taken.
                            if (swActiveView.Name == ListViewInfo[k].ViewName)
                            {
                                swOrgSkSeg = ListViewInfo[k].swSkSegments;
                            }
                        }

                        if (chkOverLapSkSeg(swSkSeg, swOrgSkSeg) == 1)
                        {
                            continue;
                        }

                        if (swSkSeg.GetType() == (int)swSketchSegments_e.swSketchLINE)
                        {
                            GetLineInfo(swSkSeg, swDrawingView, scale);
                        }
                        else if (swSkSeg.GetType() == (int)swSketchSegments_e.swSketchARC)
                        {
                            GetArcInfo(swSkSeg, swDrawingView, scale);
                        }
                        // As in getEntityInfo, the first new segment is recorded, selected alone
                        // and deleted, and the loop then ends.
                        swModel.ClearSelection2(true);
                        swSkSeg.Select4(true, null);
                        swModel.EditDelete();

                        break;
                    }

                }
            }

            return;
        }

        //スケッチセグメント情報取得
        private void getSketchSegInfo(double scale)
        {
            // Records the lines and arcs that existed in each view when GetViewInfo ran. Each one
            // is converted with its own view's position and scale rather than the active view's.
            // The method returns at once if ListViewInfo is null, and views with a null segment
            // array are skipped.
            if (ListViewInfo == null) return;

            for (int i = 0; i < ListViewInfo.Count; i++)
            {
                if (ListViewInfo[i].swSkSegments != null)
                {
                    for (int j = 0; j < ListViewInfo[i].swSkSegments.Length; j++)
                    {
                        SketchSegment swSkSeg = (SketchSegment)ListViewInfo[i].swSkSegments[j];
                        if (swSkSeg.GetType() == (int)swSketchSegments_e.swSketchLINE)
                        {
                            GetLineInfo(swSkSeg, ListViewInfo[i].swView, scale);
                        }
                        else if (swSkSeg.GetType() == (int)swSketchSegments_e.swSketchARC)
                        {
                            GetArcInfo(swSkSeg, ListViewInfo[i].swView, scale);
                        }
                    }
                }
            }

            return;
        }

        //重複スケッチセグメントチェック
        private int chkOverLapSkSeg(SketchSegment swSkSeg, object[] swOrgSkSegObj)
        {
            // Returns 1 as soon as an element of the snapshot equals swSkSeg by Equals. It returns
            // 0 when the snapshot is null, empty or has no match.
            if (swOrgSkSegObj == null)
            {
                return 0;
            }
            else
            {
                for (int i = 0; i < swOrgSkSegObj.Length; i++)
                {
                    if (swOrgSkSegObj[i].Equals(swSkSeg))
                    {                        
                        return 1;
                    }
                }
            }
            return 0;
        }

        //線情報取得
        private void GetLineInfo(SketchSegment swSkSeg, SolidWorks.Interop.sldworks.View swView, double scale)
        {
            StructLineInfo sli = new StructLineInfo();

            // Maps a sketch point of the view into sheet millimetres. The point is multiplied by
            // scale / (vscale[1] / vscale[0]), the view position times scale is added, and the sum
            // is multiplied by 1000.
            double[] pos = swView.Position;
            double csx = pos[0];
            double csy = pos[1];

            double[] vscale = swView.ScaleRatio;
            double viewScale = vscale[0];

            // After this line vscale[1] holds the second element divided by the first. Example:
            // ScaleRatio {1, 2} and scale 1 give vscale[1] = 2 and a factor of 0.5; a point X of
            // 0.1 with a view position X of 0.2 becomes (0.1 × 0.5 + 0.2 × 1) × 1000 = 250.
            vscale[1] = vscale[1] / viewScale;

            SketchLine skLine = (SketchLine)swSkSeg;

            //始点情報取得
            SketchPoint skPoint = skLine.GetStartPoint2();
            double startX = (skPoint.X * (scale / vscale[1]) + csx * scale) * 1000;
            double startY = (skPoint.Y * (scale / vscale[1]) + csy * scale) * 1000;
            // Z gets no view offset and is multiplied by scale a second time, so with scale 1 it
            // is Z × factor × 1000.
            double startZ = (skPoint.Z * (scale / vscale[1]) * scale) * 1000;

            sli.startX = startX;
            sli.startY = startY;
            sli.startZ = startZ;

            //終点情報取得
            skPoint = (SketchPoint)skLine.GetEndPoint2();
            double endX = (skPoint.X * (scale / vscale[1]) + csx * scale) * 1000;
            double endY = (skPoint.Y * (scale / vscale[1]) + csy * scale) * 1000;
            double endZ = (skPoint.Z * (scale / vscale[1]) * scale) * 1000;

            sli.endX = endX;
            sli.endY = endY;
            sli.endZ = endZ;

            sli.layer = CREATE_LAYER_NAME;
            // Style is stored as its text form and color as given. Neither is written out by
            // WriteLineInfo, which emits only the handle, layer and coordinates.
            sli.style = swSkSeg.Style.ToString();
            sli.color = swSkSeg.Color;

            //重複エッジ削除
            if (IsSameLineInfo(sli) == true) return;

            ListLineInfo.Add(sli);

            return;
        }

        //重複エッジ削除
        private bool IsSameLineInfo(StructLineInfo sli)
        {
            // Compares exact double values, with no tolerance and only in the same direction. A
            // line with start and end swapped is not a duplicate here, while CompareLineInfo does
            // match reversed lines.
            for (int i = 0; i < ListLineInfo.Count; i++)
            {
                if (sli.startX == ListLineInfo[i].startX &&
                    sli.startY == ListLineInfo[i].startY &&
                    sli.startZ == ListLineInfo[i].startZ &&
                    sli.endX == ListLineInfo[i].endX &&
                    sli.endY == ListLineInfo[i].endY &&
                    sli.endZ == ListLineInfo[i].endZ)
                {
                    return true;
                }
            }
            return false;
        }


        //円弧情報取得
        private void GetArcInfo(SketchSegment swSkSeg, SolidWorks.Interop.sldworks.View swView, double scale)
        {
            //円の時はCIRCLEで出力
            SketchArc swArc = (SketchArc)swSkSeg;
            // IsCircle returning 1 marks a closed arc, which is recorded as a CIRCLE by
            // GetCircleInfo instead of as an ARC.
            if (swArc.IsCircle() == 1)
            {
                GetCircleInfo(swSkSeg, swView, scale);
                return;
            }
            StructArcInfo sai = new StructArcInfo();

            double[] pos = swView.Position;
            double csx = pos[0];
            double csy = pos[1];

            double[] vscale = swView.ScaleRatio;
            double viewScale = vscale[0];

            // Uses the same view-to-sheet transform as GetLineInfo, except that centre Z gets only
            // the factor and no second scale.
            vscale[1] = vscale[1] / viewScale;

            //中心情報取得
            SketchPoint skPointArcCenter = swArc.GetCenterPoint2();
            double centerX = (skPointArcCenter.X * (scale / vscale[1]) + csx * scale) * 1000;
            double centerY = (skPointArcCenter.Y * (scale / vscale[1]) + csy * scale) * 1000;
            double centerZ = (skPointArcCenter.Z * (scale / vscale[1])) * 1000;
            // The radius is scaled by the same factor but gets no offset; with a factor of 0.5, a
            // radius of 0.01 becomes 0.01 × 1000 × 0.5 = 5.
            double radius = swArc.GetRadius() * 1000 * (scale / vscale[1]);

            sai.centerX = centerX;
            sai.centerY = centerY;
            sai.centerZ = centerZ;
            sai.radius = radius;

            //開始角情報
            SketchPoint skPointArcS = (SketchPoint)swArc.GetStartPoint2();
            double sPointX = (skPointArcS.X * (scale / vscale[1]) + csx * scale) * 1000;
            double sPointY = (skPointArcS.Y * (scale / vscale[1]) + csy * scale) * 1000;

            // Angles are measured in degrees (flg 0) from the centre to the transformed start
            // point. Rounding to three places turns a result within 0.0005 of 360 into 0. For
            // example, 359.9999 for a point just below the positive X axis is stored as 0.
            sai.sAngle = GetArcAngleValue(centerX, centerY, sPointX, sPointY, 0);
            if (Math.Round(sai.sAngle,3) == 360) sai.sAngle = 0;

            //修了角取得
            SketchPoint skPointArcE = (SketchPoint)swArc.GetEndPoint2();
            double ePointX = (skPointArcE.X * (scale / vscale[1]) + csx * scale) * 1000;
            double ePointY = (skPointArcE.Y * (scale / vscale[1]) + csy * scale) * 1000;

            sai.eAngle = GetArcAngleValue(centerX, centerY, ePointX, ePointY, 0);
            if (Math.Round(sai.eAngle, 3) == 360) sai.eAngle = 0;

            sai.layer = CREATE_LAYER_NAME;

            sai.style = swSkSeg.Style.ToString();
            sai.color = swSkSeg.Color;

            //時計回りの場合
            if (swArc.GetRotationDir() == -1)
            {
                // DXF arcs run counterclockwise from the start angle to the end angle, so a
                // clockwise arc (rotation direction -1) has its two angles swapped; a clockwise
                // arc from 90 to 0 is stored as 0 to 90.
                double TempAngle;
                TempAngle = sai.eAngle;
                sai.eAngle = sai.sAngle;
                sai.sAngle = TempAngle;
            }

            // The swap happens before the duplicate check, so duplicates are judged on the final
            // angle order.
            if (IsSameArcInfo(sai) == true) return;

            ListArcInfo.Add(sai);

        }

        //重複円弧線削除
        private bool IsSameArcInfo(StructArcInfo sai)
        {
            // Requires exact equality on all six fields, so the same arc with its angles in the
            // other order counts as distinct.
            for (int i = 0; i < ListArcInfo.Count; i++)
            {
                if (sai.centerX == ListArcInfo[i].centerX &&
                    sai.centerY == ListArcInfo[i].centerY &&
                    sai.centerZ == ListArcInfo[i].centerZ &&
                    sai.radius == ListArcInfo[i].radius &&
                    sai.sAngle == ListArcInfo[i].sAngle &&
                    sai.eAngle == ListArcInfo[i].eAngle)
                {
                    return true;
                }
            }
            return false;
        }

        //円情報取得
        private void GetCircleInfo(SketchSegment swSkSeg, SolidWorks.Interop.sldworks.View swView, double scale)
        {
            // Works like GetArcInfo for closed arcs, keeping only centre and radius with the same
            // transform, where centre Z gets the factor alone.
            StructCircleInfo sci = new StructCircleInfo();

            double[] pos = swView.Position;
            double csx = pos[0];
            double csy = pos[1];

            double[] vscale = swView.ScaleRatio;
            double viewScale = vscale[0];

            vscale[1] = vscale[1] / viewScale;

            //中心情報取得
            SketchArc skArc = (SketchArc)swSkSeg;
            SketchPoint skPoint = skArc.GetCenterPoint2();
            double centerX = (skPoint.X * (scale / vscale[1]) + csx * scale) * 1000;
            double centerY = (skPoint.Y * (scale / vscale[1]) + csy * scale) * 1000;
            double centerZ = (skPoint.Z * (scale / vscale[1])) * 1000;
            double radius = skArc.GetRadius() * (scale / vscale[1]) * 1000;

            sci.centerX = centerX;
            sci.centerY = centerY;
            sci.centerZ = centerZ;
            sci.radius = radius;
            sci.layer = CREATE_LAYER_NAME;

            sci.style = swSkSeg.Style.ToString();
            sci.color = swSkSeg.Color;

            //重複円削除
            if (IsSameCircleInfo(sci) == true) return;

            ListCircleInfo.Add(sci);

        }

        //重複円削除
        private bool IsSameCircleInfo(StructCircleInfo sci)
        {
            // Matches on exact centre and radius only; layer, style and color play no part.
            for (int i = 0; i < ListCircleInfo.Count; i++)
            {
                if (sci.centerX == ListCircleInfo[i].centerX &&
                    sci.centerY == ListCircleInfo[i].centerY &&
                    sci.centerZ == ListCircleInfo[i].centerZ &&
                    sci.radius == ListCircleInfo[i].radius)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Returns the polar angle of (coordX, coordY) around the centre. Asin gives the reference
        /// angle against the X axis from |dy| / distance. For flg 0, the quadrant of the point
        /// relative to the centre decides how that angle combines with 180 or 360.
        /// </summary>
        private double GetArcAngleValue(double centerX, double centerY, double coordX, double coordY, int flg)
        {
            double distance = Math.Sqrt(Math.Pow(centerX - coordX, 2) + Math.Pow(centerY - coordY, 2));
            double angle = Math.Asin((Math.Abs(centerY - coordY) / distance));

            double tmpAngle;
            // tmpAngle is whatever InputCheck.DataConvertAngle makes of the radian value, and the
            // flg 0 branches combine it with 180 and 360. Example: centre (0, 0) and point (-1, 1)
            // give asin(1 / √2); if tmpAngle comes out as 45, the second-quadrant branch returns
            // 180 − 45 = 135.
            InputCheck.DataConvertAngle(4, angle, 1, out tmpAngle);

            // Points strictly inside a quadrant are handled by the first four branches. Points
            // lying on a horizontal or vertical line through the centre fall to the exact-equality
            // branches below.
            if ((centerX < coordX) && (centerY < coordY))
            {
                if (flg == 0)
                {
                    return tmpAngle;
                }
                else if (flg == 1)
                {
                    return angle;
                }
            }
            else if ((centerX > coordX) && (centerY < coordY))
            {
                if (flg == 0)
                {
                    return 180 - tmpAngle;
                }
                else if (flg == 1)
                {
                    return angle + Math.PI / 2;
                }
            }
            else if ((centerX > coordX) && (centerY > coordY))
            {
                if (flg == 0)
                {
                    return tmpAngle + 180;
                }
                else if (flg == 1)
                {
                    return angle + Math.PI;
                }
            }
            else if ((centerX < coordX) && (centerY > coordY))
            {
                if (flg == 0)
                {
                    return 360 - tmpAngle;
                }
                else if (flg == 1)
                {
                    return angle + Math.PI / 2 * 3;
                }
            }
            //X座標の指示角度が0度
            else if ((centerX < coordX) && (centerY == coordY))
            {
                // A point straight to the right of the centre gives 0; the following branches give
                // 90 for a point straight above, 180 to the left and 270 below.
                if (flg == 0)
                {
                    return 0;
                }
                else if (flg == 1)
                {
                    return 0;
                }
            }
            //Y座標の指示角度が90度
            else if ((centerX == coordX) && (centerY < coordY))
            {
                if (flg == 0)
                {
                    return 90;
                }
                else if (flg == 1)
                {
                    return Math.PI / 4 * 1;
                }
            }
            //X座標の指示角度が180度
            else if ((centerX > coordX) && (centerY == coordY))
            {
                if (flg == 0)
                {
                    return 180;
                }
                else if (flg == 1)
                {
                    return Math.PI / 2 * 1;
                }
            }
            //Y座標の指示角度が270度
            else if ((centerX == coordX) && (centerY > coordY))
            {
                if (flg == 0)
                {
                    return 270;
                }
                else if (flg == 1)
                {
                    return Math.PI / 4 * 3;
                }
            }
            // Reached for flg 0 only when the point equals the centre (distance 0), giving -1. Any
            // flg value other than 0 or 1 also ends here.
            return -1;
        }

        //線書き出し
        private void WriteLineInfo()
        {
            // Inserts one LINE entity per record as alternating group-code and value lines at
            // entiitesRow, advancing the row each time. The entities therefore appear in list
            // order right after the ENTITIES line, and the original entities shift down. Numeric
            // values go in as rounded doubles and become text only in WriteDxfFile.
            for (int i = 0; i < ListLineInfo.Count; i++)
            {
                //初期
                dxfFiles.Insert(entiitesRow++, "  0");
                //指示線
                dxfFiles.Insert(entiitesRow++, "LINE");
                dxfFiles.Insert(entiitesRow++, "  5");
                // Group code 5 is the entity handle, written in hexadecimal from handleNum. Every
                // Write method increments handleNum, so handles stay distinct across lines, arcs
                // and circles; starting from 10000 the first handle is 2710.
                dxfFiles.Insert(entiitesRow++, Convert.ToString(handleNum, 16));

                handleNum++;
                dxfFiles.Insert(entiitesRow++, "330");
                // Group code 330 carries the fixed owner value 1F for every inserted entity. The
                // 100 lines are subclass markers, and 8 is followed by the record's layer.
                dxfFiles.Insert(entiitesRow++, "1F");
                dxfFiles.Insert(entiitesRow++, "100");
                dxfFiles.Insert(entiitesRow++, "AcDbEntity");
                dxfFiles.Insert(entiitesRow++, "  8");
                dxfFiles.Insert(entiitesRow++, ListLineInfo[i].layer);
                dxfFiles.Insert(entiitesRow++, "100");
                dxfFiles.Insert(entiitesRow++, "AcDbLine");
                //始点
                dxfFiles.Insert(entiitesRow++, " 10");
                // Coordinates are rounded to RoundVal decimals as chosen in SetNumberPosition.
                // Codes 10/20/30 carry the start point and 11/21/31 the end point.
                dxfFiles.Insert(entiitesRow++, Math.Round(ListLineInfo[i].startX, RoundVal));
                dxfFiles.Insert(entiitesRow++, " 20");
                dxfFiles.Insert(entiitesRow++, Math.Round(ListLineInfo[i].startY, RoundVal));
                dxfFiles.Insert(entiitesRow++, " 30");
                dxfFiles.Insert(entiitesRow++, Math.Round(ListLineInfo[i].startZ, RoundVal));
                //終点
                dxfFiles.Insert(entiitesRow++, " 11");
                dxfFiles.Insert(entiitesRow++, Math.Round(ListLineInfo[i].endX, RoundVal));
                dxfFiles.Insert(entiitesRow++, " 21");
                dxfFiles.Insert(entiitesRow++, Math.Round(ListLineInfo[i].endY, RoundVal));
                dxfFiles.Insert(entiitesRow++, " 31");
                dxfFiles.Insert(entiitesRow++, Math.Round(ListLineInfo[i].endZ, RoundVal));
            }
        }

        //円弧書き出し
        private void WriteArcInfo()
        {
            // Writes each ARC with the AcDbCircle subclass for centre and radius (10/20/30 and
            // 40), followed by the AcDbArc subclass with start angle 50 and end angle 51 in
            // degrees from GetArcAngleValue. It shares handleNum and entiitesRow with the other
            // writers.
            for (int i = 0; i < ListArcInfo.Count; i++)
            {
                //初期
                dxfFiles.Insert(entiitesRow++, "  0");
                //指示線
                dxfFiles.Insert(entiitesRow++, "ARC");
                dxfFiles.Insert(entiitesRow++, "  5");
                dxfFiles.Insert(entiitesRow++, Convert.ToString(handleNum, 16));

                handleNum++;
                dxfFiles.Insert(entiitesRow++, "330");
                dxfFiles.Insert(entiitesRow++, "1F");
                dxfFiles.Insert(entiitesRow++, "100");
                dxfFiles.Insert(entiitesRow++, "AcDbEntity");
                dxfFiles.Insert(entiitesRow++, "  8");
                dxfFiles.Insert(entiitesRow++, ListArcInfo[i].layer);

                dxfFiles.Insert(entiitesRow++, "100");
                dxfFiles.Insert(entiitesRow++, "AcDbCircle");

                //中心
                dxfFiles.Insert(entiitesRow++, " 10");
                dxfFiles.Insert(entiitesRow++, Math.Round(ListArcInfo[i].centerX, RoundVal));
                dxfFiles.Insert(entiitesRow++, " 20");
                dxfFiles.Insert(entiitesRow++, Math.Round(ListArcInfo[i].centerY, RoundVal));
                dxfFiles.Insert(entiitesRow++, " 30");
                dxfFiles.Insert(entiitesRow++, Math.Round(ListArcInfo[i].centerZ, RoundVal));

                //半径
                dxfFiles.Insert(entiitesRow++, " 40");
                dxfFiles.Insert(entiitesRow++, Math.Round(ListArcInfo[i].radius, RoundVal));

                dxfFiles.Insert(entiitesRow++, "100");
                dxfFiles.Insert(entiitesRow++, "AcDbArc");
                //始点
                dxfFiles.Insert(entiitesRow++, " 50");
                dxfFiles.Insert(entiitesRow++, Math.Round(ListArcInfo[i].sAngle, RoundVal));
                //終点
                dxfFiles.Insert(entiitesRow++, " 51");
                dxfFiles.Insert(entiitesRow++, Math.Round(ListArcInfo[i].eAngle, RoundVal));

            }
        }

        //円書き出し
        private void WriteCircleInfo()
        {
            // Writes each CIRCLE with handle, owner, layer, centre and radius only, continuing at
            // the row where WriteArcInfo stopped.
            for (int i = 0; i < ListCircleInfo.Count; i++)
            {
                //初期
                dxfFiles.Insert(entiitesRow++, "  0");
                //指示線
                dxfFiles.Insert(entiitesRow++, "CIRCLE");
                dxfFiles.Insert(entiitesRow++, "  5");
                dxfFiles.Insert(entiitesRow++, Convert.ToString(handleNum, 16));

                handleNum++;

                dxfFiles.Insert(entiitesRow++, "330");
                dxfFiles.Insert(entiitesRow++, "1F");
                dxfFiles.Insert(entiitesRow++, "100");
                dxfFiles.Insert(entiitesRow++, "AcDbEntity");
                dxfFiles.Insert(entiitesRow++, "  8");
                dxfFiles.Insert(entiitesRow++, ListCircleInfo[i].layer);
                dxfFiles.Insert(entiitesRow++, "100");
                dxfFiles.Insert(entiitesRow++, "AcDbCircle");

                //中心
                dxfFiles.Insert(entiitesRow++, " 10");
                dxfFiles.Insert(entiitesRow++, Math.Round(ListCircleInfo[i].centerX, RoundVal));
                dxfFiles.Insert(entiitesRow++, " 20");
                dxfFiles.Insert(entiitesRow++, Math.Round(ListCircleInfo[i].centerY, RoundVal));
                dxfFiles.Insert(entiitesRow++, " 30");
                dxfFiles.Insert(entiitesRow++, Math.Round(ListCircleInfo[i].centerZ, RoundVal));
                //半径
                dxfFiles.Insert(entiitesRow++, " 40");
                dxfFiles.Insert(entiitesRow++, Math.Round(ListCircleInfo[i].radius, RoundVal));

            }
        }

        //ビュー情報取得
        private void GetViewInfo(Sheet swSheet, double scale)
        {
            StructViewInfo svi = new StructViewInfo();

            // For each view on the sheet, records its position, outline, current sketch segments
            // and focus lock, and then unlocks the view.
            foreach (SolidWorks.Interop.sldworks.View swDrawingView in swSheet.GetViews())
            {

                double[] pos = swDrawingView.Position;
                // The centre is in sheet millimetres, position × scale × 1000; for example,
                // position 0.15 with scale 1 gives 150.
                svi.centerX = pos[0] * scale * 1000;
                svi.centerY = pos[1] * scale * 1000;

                // Views with a negative position are skipped, matching the skip in
                // btnChange_Click. They get no ListViewInfo entry, so they supply neither a
                // segment snapshot nor an outline for isViewLine.
                if (svi.centerX < 0 || svi.centerY < 0)
                {
                    continue;
                }

                // Outline values 0 to 3 become minX, minY, maxX and maxY in millimetres, the
                // ranges isViewLine tests points against.
                double[] outline = swDrawingView.GetOutline();

                svi.minX = outline[0] * scale * 1000;
                svi.minY = outline[1] * scale * 1000;
                svi.maxX = outline[2] * scale * 1000;
                svi.maxY = outline[3] * scale * 1000;

                Sketch swSketch = swDrawingView.GetSketch();
                // This snapshot must be taken before getEntityInfo converts any edges, because
                // chkOverLapSkSeg uses it to tell original segments from converted ones.
                svi.swSkSegments = (object[])swSketch.GetSketchSegments();
                svi.ViewName = swDrawingView.Name;
                svi.swView = swDrawingView;
                // The view's focus lock is saved and then cleared; btnChange_Click writes the
                // saved value back to each view after the file is written.
                svi.lockStatus = swDrawingView.FocusLocked;
                swDrawingView.FocusLocked = false;
                ListViewInfo.Add(svi);

            }
            return;
        }

        //シートスケール取得
        private double GetSheetScale(Sheet swSheet)
        {
            // Returns element 3 of the sheet properties divided by element 2; with 1 and 2 there
            // the result is 2. A zero in element 2 yields an infinite or NaN double rather than an
            // exception.
            double[] swSheetProperty = swSheet.GetProperties();

            return swSheetProperty[3] / swSheetProperty[2];
        }
        //DXFファイル読み込み
        private void ReadDxfFile(string fileName)
        {
            string test = "";
            // Appends every line of the file, read as Shift_JIS, to dxfFiles as strings without
            // clearing it first. A missing file makes the StreamReader throw.
            using (StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding("Shift_JIS")))
            {
                while ((test = sr.ReadLine()) != null)
                {
                    dxfFiles.Add(test);
                }
            }

            return;
        }

        //ビュー枠外エッジ削除
        private void isInViewEntity()
        {
            int trigger = 0;
            double coordX = -1;
            double coordY = -1;
            int i = 0;

            StructRemoveRowInfo srr = new StructRemoveRowInfo();

            bool chkFlg = false;

            for (; i < dxfFiles.Count; i++)
            {

                // Each ENTITIES line sets entiitesRow to the following row, so after the loop it
                // points just past the last such line. The Write methods insert from there, which
                // is why this must run after ReadDxfFile and before them.
                if (dxfFiles[i].ToString() == "ENTITIES")
                {
                    entiitesRow = i + 1;
                    trigger = 1;
                }

                //線書き込み仮始点
                if (trigger != 1)
                {
                    if (trigger == 2)
                    {
                        //X座標
                        if (dxfFiles[i].ToString() == " 10")
                        {
                            coordX = double.Parse(dxfFiles[i + 1].ToString());
                        }
                        //Y座標
                        if (dxfFiles[i].ToString() == " 20")
                        {
                            //指定ビュー枠内に存在するか
                            coordY = double.Parse(dxfFiles[i + 1].ToString());
                            chkFlg = isViewLine(coordX, coordY);
                        }
                        if (dxfFiles[i].ToString() == "  0")
                        {
                            if (chkFlg == true)
                            {
                                srr.end = i - 1;
                                ListRemoveRowInfo.Add(srr);
                            }
                            srr.start = 0;
                            srr.end = 0;

                            chkFlg = false;

                            trigger = 1;
                        }
                    }
                }
            }
        }

        //リストから削除
        private void RemoveDxfList()
        {
            // Removes each stored start-to-end row range, inclusive, walking the list backwards so
            // that earlier ranges keep their row numbers. An out-of-range entry throws, and the
            // catch ends the removal without a message.
            try
            {
                //ビュー枠外線削除
                for (int i = ListRemoveRowInfo.Count - 1; 0 <= i; i--)
                {
                    dxfFiles.RemoveRange(ListRemoveRowInfo[i].start, ListRemoveRowInfo[i].end - ListRemoveRowInfo[i].start + 1);
                }
            }
            catch
            {
            }

        }

        private void WriteDxfFile(string fName)
        {
            StreamWriter fOut;
            // Overwrites any existing file, since append is false, using the same Shift_JIS
            // encoding that ReadDxfFile reads with.
            fOut = new StreamWriter(fName, false, Encoding.GetEncoding("shift_jis"));
            try
            {
                for (int i = 0; i < dxfFiles.Count; i++)
                {
                    // Null entries are left out, and every other entry, whether a string or an
                    // inserted double, is written through ToString. An exception ends the writing
                    // early, and Close still runs after the catch.
                    if (dxfFiles[i] == null)
                    {
                    }
                    else
                    {
                        fOut.WriteLine(dxfFiles[i].ToString());
                    }
                }

            }
            catch
            {
            }
            fOut.Close();
        }

        //DXFオプション設定
        private void SetDxfOption()
        {
            // Overwrites application preferences 0 and 253 before the export. GetDxfOption must
            // run first, because btnChange_Click restores these two from sOrgDxfSetting
            // afterwards.
            swApp.SetUserPreferenceIntegerValue(0, 1);
            swApp.SetUserPreferenceIntegerValue(253, 0);
        }

        //DXFオプション取得
        private void GetDxfOption()
        {
            // Saves four application preferences into sOrgDxfSetting. SetScale later decides in
            // btnChange_Click whether the sheet scale or 1 is used.
            sOrgDxfSetting.version = swApp.GetUserPreferenceIntegerValue(0);
            sOrgDxfSetting.SetScale = swApp.GetUserPreferenceIntegerValue(136);
            sOrgDxfSetting.sheetOpt = swApp.GetUserPreferenceIntegerValue(253);
            sOrgDxfSetting.scale = swApp.GetUserPreferenceDoubleValue(79);
            return;
        }

        //現在ビュー内か
        private bool isViewLine(double coordX, double coordY)
        {
            for (int i = 0; i < ListViewInfo.Count; i++)
            {
                // Returns true when the point lies inside, or on the edge of, any recorded view
                // outline; an empty ListViewInfo gives false.
                if (coordX >= ListViewInfo[i].minX && coordX <= ListViewInfo[i].maxX && coordY >= ListViewInfo[i].minY && coordY <= ListViewInfo[i].maxY)
                {
                    return true;
                }
            }
            return false;
        }
        //座標小数点位置
        private void SetNumberPosition()
        {
            // Maps combo index n (0 to 7) to n + 1 decimal places. With no selection (-1),
            // RoundVal keeps its value, which is 8 from the constructor.
            switch (cmbNumPos.SelectedIndex)
            {
                case 0:
                    RoundVal = 1;
                    break;
                case 1:
                    RoundVal = 2;
                    break;
                case 2:
                    RoundVal = 3;
                    break;
                case 3:
                    RoundVal = 4;
                    break;
                case 4:
                    RoundVal = 5;
                    break;
                case 5:
                    RoundVal = 6;
                    break;
                case 6:
                    RoundVal = 7;
                    break;
                case 7:
                    RoundVal = 8;
                    break;
                default:
                    break;
            }
        }

        //オリジナルのDXFの情報取得
        public void GetOrgDxfInfo()
        {

            StructOrgLineInfo orgLine = new StructOrgLineInfo();
            StructOrgArcInfo orgArc = new StructOrgArcInfo();
            StructOrgCircleInfo orgCircle = new StructOrgCircleInfo();

            // GetTrigger is 0 before ENTITIES, 1 between entities, and 2, 3 or 4 inside a LINE,
            // ARC or CIRCLE.
            int GetTrigger = 0;



            for (int i = 0; i < dxfFiles.Count; i++)
            {

                if (dxfFiles[i].ToString() == "ENTITIES")
                {
                    GetTrigger = 1;
                }

                if (GetTrigger == 1)
                {
                    
                    // Entity type names are recognised only in state 1, right after the previous
                    // entity ended, so a value line reading LINE inside an entity does not change
                    // the state. Entities of other types pass by in state 1.
                    if (dxfFiles[i].ToString() == "LINE")
                    {
                        GetTrigger = 2;
                    }
                    else if (dxfFiles[i].ToString() == "ARC")
                    {
                        GetTrigger = 3;
                    }
                    else if (dxfFiles[i].ToString() == "CIRCLE")
                    {
                        GetTrigger = 4;
                    }
                    else if (dxfFiles[i].ToString() == "ENDSEC")
                    {
                        // ENDSEC stops the scan. The line before it is a 0 code, which has already
                        // added the last entity.
                        break;
                    }
                }


                if (GetTrigger == 2)
                {

                    // A group-code line selects a field, and the line after it is parsed as the
                    // value with Double.Parse, which throws on text it cannot read.
                    if (dxfFiles[i].ToString() == " 10")
                    {
                        orgLine.startX = Double.Parse(dxfFiles[i + 1].ToString());
                    }
                    else if (dxfFiles[i].ToString() == " 11")
                    {
                        orgLine.endX = Double.Parse(dxfFiles[i + 1].ToString());
                    }
                    else if (dxfFiles[i].ToString() == " 20")
                    {
                        orgLine.startY = Double.Parse(dxfFiles[i + 1].ToString());
                    }
                    else if (dxfFiles[i].ToString() == " 21")
                    {
                        orgLine.endY = Double.Parse(dxfFiles[i + 1].ToString());
                    }
                    else if (dxfFiles[i].ToString() == " 30")
                    {
                        orgLine.startZ = Double.Parse(dxfFiles[i + 1].ToString());
                    }
                    else if (dxfFiles[i].ToString() == " 31")
                    {
                        orgLine.endZ = Double.Parse(dxfFiles[i + 1].ToString());
                    }
                    else if (dxfFiles[i].ToString() == "  0")
                    {
                        // A 0 code line begins the next entity, so the finished record is added
                        // and the state returns to 1.
                        ListOrgLineInfo.Add(orgLine);
                        GetTrigger = 1;
                    }
                }

                else if (GetTrigger == 3)
                {

                    if (dxfFiles[i].ToString() == " 10")
                    {
                        orgArc.centerX = Double.Parse(dxfFiles[i + 1].ToString());
                    }
                    else if (dxfFiles[i].ToString() == " 20")
                    {
                        orgArc.centerY = Double.Parse(dxfFiles[i + 1].ToString());
                    }
                    else if (dxfFiles[i].ToString() == " 30")
                    {
                        orgArc.centerZ = Double.Parse(dxfFiles[i + 1].ToString());
                    }
                    else if (dxfFiles[i].ToString() == " 40")
                    {
                        orgArc.radius = Double.Parse(dxfFiles[i + 1].ToString());
                    }
                    else if (dxfFiles[i].ToString() == " 50")
                    {
                        orgArc.sAngle = Double.Parse(dxfFiles[i + 1].ToString());
                    }
                    else if (dxfFiles[i].ToString() == " 51")
                    {
                        orgArc.eAngle = Double.Parse(dxfFiles[i + 1].ToString());
                    }
                    else if (dxfFiles[i].ToString() == "  0")
                    {
                        ListOrgArcInfo.Add(orgArc);
                        GetTrigger = 1;
                    }
                }

                else if (GetTrigger == 4)
                {

                    if (dxfFiles[i].ToString() == " 10")
                    {
                        orgCircle.centerX = Double.Parse(dxfFiles[i + 1].ToString());
                    }
                    else if (dxfFiles[i].ToString() == " 20")
                    {
                        orgCircle.centerY = Double.Parse(dxfFiles[i + 1].ToString());
                    }
                    else if (dxfFiles[i].ToString() == " 30")
                    {
                        orgCircle.centerZ = Double.Parse(dxfFiles[i + 1].ToString());
                    }
                    else if (dxfFiles[i].ToString() == " 40")
                    {
                        orgCircle.radius = Double.Parse(dxfFiles[i + 1].ToString());
                    }
                    else if (dxfFiles[i].ToString() == "  0")
                    {
                        ListOrgCircleInfo.Add(orgCircle);
                        GetTrigger = 1;
                    }

                }
            }
        }

        private void CompareLineInfo()
        {

            ArrayList array;
            array = new ArrayList();

            // Marks every collected line that already exists in the exported DXF, comparing all
            // six coordinates rounded to two decimals. Example: a start X of 10.004 matches an
            // exported 10.00, but 10.007 rounds to 10.01 and does not match.
            for (int i = 0; i < ListLineInfo.Count; i++)
            {

                for (int j = 0; j < ListOrgLineInfo.Count; j++)
                {
                    if (Math.Round(ListLineInfo[i].startX, 2) == Math.Round(ListOrgLineInfo[j].startX, 2)
                        && Math.Round(ListLineInfo[i].startY, 2) == Math.Round(ListOrgLineInfo[j].startY, 2)
                        && Math.Round(ListLineInfo[i].startZ, 2) == Math.Round(ListOrgLineInfo[j].startZ, 2)
                        && Math.Round(ListLineInfo[i].endX, 2) == Math.Round(ListOrgLineInfo[j].endX, 2)
                        && Math.Round(ListLineInfo[i].endY, 2) == Math.Round(ListOrgLineInfo[j].endY, 2)
                        && Math.Round(ListLineInfo[i].endZ, 2) == Math.Round(ListOrgLineInfo[j].endZ, 2)
                        )
                    {

                        array.Add(i);
                        break;

                    }
                    else if (Math.Round(ListLineInfo[i].startX, 2) == Math.Round(ListOrgLineInfo[j].endX, 2)
                        && Math.Round(ListLineInfo[i].startY, 2) == Math.Round(ListOrgLineInfo[j].endY, 2)
                        && Math.Round(ListLineInfo[i].startZ, 2) == Math.Round(ListOrgLineInfo[j].endZ, 2)
                        && Math.Round(ListLineInfo[i].endX, 2) == Math.Round(ListOrgLineInfo[j].startX, 2)
                        && Math.Round(ListLineInfo[i].endY, 2) == Math.Round(ListOrgLineInfo[j].startY, 2)
                        && Math.Round(ListLineInfo[i].endZ, 2) == Math.Round(ListOrgLineInfo[j].startZ, 2)
                        )
                    {
                        // The second test matches the same line stored with its start and end
                        // swapped.
                        array.Add(i);
                        break;

                    }
                }
            }

            // Indices were gathered in ascending order, so removing from the last one backwards
            // keeps the remaining indices valid.
            for (int i = array.Count - 1; 0 <= i; i--)
            {
                ListLineInfo.RemoveAt(((int)array[i]));
            }
        }

        private void CompareArcInfo()
        {

            ArrayList array;
            array = new ArrayList();

            for (int i = 0; i < ListArcInfo.Count; i++)
            {

                for (int j = 0; j < ListOrgArcInfo.Count; j++)
                {
                    // Arcs match only when centre, radius and both angles agree to two decimals.
                    // Angle order matters, so an arc only matches when its order after the
                    // clockwise swap in GetArcInfo equals the exported order.
                    if (Math.Round(ListArcInfo[i].centerX, 2) == Math.Round(ListOrgArcInfo[j].centerX, 2)
                        && Math.Round(ListArcInfo[i].centerY, 2) == Math.Round(ListOrgArcInfo[j].centerY, 2)
                        && Math.Round(ListArcInfo[i].centerZ, 2) == Math.Round(ListOrgArcInfo[j].centerZ, 2)
                        && Math.Round(ListArcInfo[i].sAngle, 2) == Math.Round(ListOrgArcInfo[j].sAngle, 2)
                        && Math.Round(ListArcInfo[i].eAngle, 2) == Math.Round(ListOrgArcInfo[j].eAngle, 2)
                        && Math.Round(ListArcInfo[i].radius, 2) == Math.Round(ListOrgArcInfo[j].radius, 2))
                    {
                        array.Add(i);
                        break;

                    }
                }
            }

            for (int i = array.Count - 1; 0 <= i; i--)
            {
                ListArcInfo.RemoveAt(((int)array[i]));
            }
        }

        private void CompareCircleInfo()
        {

            ArrayList array;
            array = new ArrayList();

            for (int i = 0; i < ListCircleInfo.Count; i++)
            {

                for (int j = 0; j < ListOrgCircleInfo.Count; j++)
                {
                    // Circles match on centre and radius to two decimals and are then removed
                    // backwards, as for lines.
                    if (Math.Round(ListCircleInfo[i].centerX, 2) == Math.Round(ListOrgCircleInfo[j].centerX, 2)
                        && Math.Round(ListCircleInfo[i].centerY, 2) == Math.Round(ListOrgCircleInfo[j].centerY, 2)
                        && Math.Round(ListCircleInfo[i].centerZ, 2) == Math.Round(ListOrgCircleInfo[j].centerZ, 2)
                        && Math.Round(ListCircleInfo[i].radius, 2) == Math.Round(ListOrgCircleInfo[j].radius, 2))
                    {
                        array.Add(i);
                        break;

                    }
                }
            }

            for (int i = array.Count - 1; 0 <= i; i--)
            {
                ListCircleInfo.RemoveAt(((int)array[i]));
            }
        }

    }
}
